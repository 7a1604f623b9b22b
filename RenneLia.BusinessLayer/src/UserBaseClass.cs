/*
 * Forms the base for business classes over the user data model, storing the user, business and
 * year identifiers with an Entity Framework user context. An instance from the parameterless or
 * identifier constructor owns its context: InitDataEntity builds it from
 * BaseClass.ConnectionStringInfo and must be called before queries or SaveChanges. An instance
 * given a context reuses it and leaves its saving to the code that made it. SaveChanges converts
 * Entity Framework update and validation errors into a plain exception whose message gathers their
 * text.
 */
using System;
using System.Text;
using RenneLia.DAL.GistUserData.UserEntities;
using RenneLia.DAL.GistOtherData;
using System.Reflection;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// The base class for all the GIST User layer related classes.
    /// </summary>
    public class UserBaseClass : System.IDisposable
    {
        #region Private Variables

        private string strCononnectionString;
        /// <summary>
        /// The ownership flag, true when constructed without a context and false when one is passed
        /// in; InitDataEntity and SaveChanges act only when it is true.
        /// </summary>
        private bool saveChanges;
        /// <summary>
        /// The extension through which the current context was created; when it reports IsDisposed,
        /// the next InitDataEntity call replaces the context.
        /// </summary>
        private GistUserDataExtension gistDataParentExtension;

        #endregion

        #region Properties

        /// <summary>
        /// The entity internal ID as a global unique identifier.
        /// </summary>
        public Guid BusinessId { get; set; }

        /// <summary>
        /// The current user identifier used with the current date and time of the 
        /// server when creating new records.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// The current year identifier.
        /// </summary>
        public Guid YearId { get; set; }

        /// <summary>
        /// The data entity for the logic layer.
        /// </summary>
        public GistDBUserEntities DataEntity
        {
            get;
            private set;
        }
        /// <summary>
        /// Creates and returns a new extension each time. When this instance owns its context and
        /// has none, or the last extension has been disposed, a new user context is built and
        /// stored both there and in DataEntity; otherwise nothing is rebuilt.
        /// </summary>
        public GistUserDataExtension InitDataEntity()
        {
            GistUserDataExtension returnValue = new GistUserDataExtension();

            if (this.saveChanges)
            {
                if (this.DataEntity == null ||
                    (gistDataParentExtension != null && gistDataParentExtension.IsDisposed))
                {
                    // With provider 1, "Data Source=db" is wrapped as "Data
                    // Source=db;multipleactiveresultsets=True;application name=EntityFramework"
                    // for SqlClient; any other provider value wraps it as "Data Source=db;" for
                    // SQL Server Compact 4.0.
                    if (BaseClass.ConnectionStringInfo.DatabaseProvider == 1)
                    {
                        this.strCononnectionString = String.Format("metadata=res://*/UserEntities.GistDBUserModel.csdl|res://*/UserEntities.GistDBUserModel.ssdl|res://*/UserEntities.GistDBUserModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }
                    else
                    {
                        this.strCononnectionString = String.Format("metadata=res://*/UserEntities.GistDBUserModel.csdl|res://*/UserEntities.GistDBUserModel.ssdl|res://*/UserEntities.GistDBUserModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }

                    // The extension and DataEntity receive the same context, so changes made
                    // through either are committed together by SaveChanges.
                    returnValue.GistEntities = new GistDBUserEntities(this.strCononnectionString);
                    this.DataEntity = returnValue.GistEntities;

                    gistDataParentExtension = returnValue;
                }
            }
            return returnValue;
        }

        #endregion

        #region Constructors
        public UserBaseClass()
        {
            this.saveChanges = true;
        }

        /// <summary>
        /// Initialize the base object and set the user and business identifier.
        /// </summary>
        /// <param name="userId">A global unique identifier that is associated with the User instance.</param>
        /// <param name="businessId">A global unique identifier that is associated with the User's Business instance.</param>
        public UserBaseClass(Guid userId, Guid businessId, Guid yearId) : this()
        {
            // Saving has been switched on by the chained constructor, so InitDataEntity is needed
            // before this instance touches data.
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
        }

        /// <summary>
        /// Initialize the base object and set the user and business identifier.
        /// </summary>
        /// <param name="gistEntities">The data object to use for this entity.</param>
        /// <param name="userId">A global unique identifier that is associated with the User instance.</param>
        /// <param name="businessId">A global unique identifier that is associated with the User's Business instance.</param>
        public UserBaseClass(GistDBUserEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
            // Saving stays off for a passed-in context: InitDataEntity will not replace it, and
            // SaveChanges returns false without writing.
            this.saveChanges = false;
        }

        #endregion

        #region  Public Methods

        /// <summary>
        /// Save any changes made in the database.
        /// </summary>
        /// <returns>If the save was successful then it will return true.</returns>
        public bool SaveChanges(MethodBase callingMethod)
        {
            // DataEntity must be set first; the result is true when an owned context was committed
            // and false when a shared context was left unsaved.
            try
            {
                if (this.saveChanges)
                {
                    this.DataEntity.SaveChanges();
                    return true;
                }
                return false;

            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException mException)
            {
                // Gathers the update message plus the messages of up to two nested inner
                // exceptions, one per line.
                StringBuilder sbMessage = new StringBuilder();
                sbMessage.AppendLine(mException.Message);

                if (mException.InnerException != null)
                {
                    sbMessage.AppendLine(mException.InnerException.Message);
                    if (mException.InnerException.InnerException != null)
                    {
                        sbMessage.AppendLine(mException.InnerException.InnerException.Message);
                    }
                }

                // Only the collected text is passed on; failures of any other type are not caught
                // here and reach the caller unchanged.
                throw new Exception(sbMessage.ToString());
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                StringBuilder sbMessage = new StringBuilder();

                // Lists each property error of each invalid entity on its own line; when no errors
                // are present, the message is empty.
                foreach (System.Data.Entity.Validation.DbEntityValidationResult mResult in ex.EntityValidationErrors)
                {
                    foreach (System.Data.Entity.Validation.DbValidationError mSubResult in mResult.ValidationErrors)
                    {
                        sbMessage.AppendLine(mSubResult.ErrorMessage);
                    }
                }

                throw new Exception(sbMessage.ToString());
            }

        }

        /// <summary>
        /// Validate the input string was not null or empty.
        /// </summary>
        /// <param name="input">The value to test if null or empty.</param>
        /// <returns>If the value is null or empty it will result false.</returns>
        public bool ValidateInputEmpty(String input, String fieldName)
        {
            // Checks only for null or an empty string, so "  " is treated as valid input.
            if (String.IsNullOrEmpty(input))
            {
                return false;
            }
            return true;
        }

        #endregion


        #region  IDisposable Implementations

        public void Dispose()
        {
        }

        #endregion
    }
}
