/*
 * Manages the Entity Framework context for the GistInvMasterDataModel model on behalf of business
 * classes. A context is either owned, opened lazily by InitDataEntity from the static
 * BaseClass.ConnectionStringInfo, or borrowed through the four-argument constructor from a caller
 * that keeps responsibility for committing it. SaveChanges writes only owned contexts and rethrows
 * EF update and validation failures as a plain Exception carrying the collected messages.
 */
using System;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.Text;
using RenneLia.DAL.GistInvMasterData;
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using RenneLia.DAL.SystemData;
using RenneLia.DAL;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Hides back end database context class
    /// </summary>
    public class InvMasterBaseClass : IDisposable
    {

        #region fields

        string strCononnectionString;

        /// <summary>
        /// Set true by the parameterless and three-Guid constructors and false by the borrowing
        /// one; InitDataEntity and SaveChanges both test it.
        /// </summary>
        bool saveChanges;

        /// <summary>
        /// The extension paired with the current owned context; when it reports IsDisposed,
        /// InitDataEntity treats the context as finished and opens another.
        /// </summary>
        GistInvMasterDataExtension gistDataParentExtension;
        #endregion

        #region properties

        public Guid BusinessId { get; set; }

        public Guid UserId { get; set; }

        public Guid YearId { get; set; }

        public GistDBInvmasterEntities DataEntity { get; private set; }

        #endregion

        #region functionalitymethods

        /// <summary>
        /// Create's a new data entity object for the InvMasterDB
        /// </summary>
        /// <returns>Initliazied data entity object</returns>
        public GistInvMasterDataExtension InitDataEntity()
        {
            // A new context is opened only for an owning instance whose DataEntity is null or
            // whose last extension is disposed; in every other case the fresh extension is
            // returned with no context attached here, and DataEntity keeps its current value.
            GistInvMasterDataExtension gistData = new GistInvMasterDataExtension();
            if (saveChanges)
            {
                if (DataEntity == null || (gistDataParentExtension != null && gistDataParentExtension.IsDisposed))
                {

                    // The provider code decides the store: SqlServer selects System.Data.SqlClient
                    // with multiple active result sets; any other value selects SQL Server Compact
                    // 4.0. A null ConnectionStringInfo throws here.
                    if (BaseClass.ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer)
                    {
                        strCononnectionString = string.Format("metadata=res://*/ProductEntities.GistInvMasterDataModel.csdl|res://*/ProductEntities.GistInvMasterDataModel.ssdl|res://*/ProductEntities.GistInvMasterDataModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }
                    else
                    {
                        strCononnectionString = string.Format("metadata=res://*/ProductEntities.GistInvMasterDataModel.csdl|res://*/ProductEntities.GistInvMasterDataModel.ssdl|res://*/ProductEntities.GistInvMasterDataModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }

                    // The same context goes to the extension and to DataEntity, and recording the
                    // extension lets the next call check IsDisposed to know when to rebuild.
                    gistData.GistEntities = new GistDBInvmasterEntities(strCononnectionString);
                    DataEntity = gistData.GistEntities;

                    this.gistDataParentExtension = gistData;
                }
            }
            return gistData;
        }

        public InvMasterBaseClass()
        {
            saveChanges = true;
        }

        public InvMasterBaseClass(Guid userId, Guid businessId, Guid yearId)
            : this()
        {
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
        }

        public InvMasterBaseClass(GistDBInvmasterEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
            // Marks the context as borrowed so this class neither replaces nor commits it.
            saveChanges = false;
        }

        /// <summary>
        /// Used to save context changes
        /// </summary>
        /// <param name="callingMethod"></param>
        /// <returns></returns>
        public bool SaveChanges(MethodBase callingMethod)
        {
            try
            {
                // Returns true after writing an owned context, false at once for a borrowed one.
                if (saveChanges)
                {
                    DataEntity.SaveChanges();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (DbUpdateException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                // The thrown text holds the outer message and, when present, the first and second
                // inner messages, one per line; messages nested deeper are not included.
                errMessage.AppendLine(ex.Message);
                if (ex.InnerException != null)
                {
                    errMessage.AppendLine(ex.InnerException.Message);
                    if (ex.InnerException.InnerException != null)
                    {
                        errMessage.AppendLine(ex.InnerException.InnerException.Message);
                    }
                }

                throw new Exception(errMessage.ToString());

            }
            catch (DbEntityValidationException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                // Every validation error of every entity becomes its own line in the thrown
                // message.
                foreach (var items in ex.EntityValidationErrors)
                {
                    foreach (var item in items.ValidationErrors)
                    {
                        errMessage.AppendLine(item.ErrorMessage);
                    }
                }
                throw new Exception(errMessage.ToString());
            }
        }

        /// <summary>
        /// Checsk any null or empty input
        /// </summary>
        /// <param name="input"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public bool ValidateInputEmpty(string input, string fieldName)
        {
            // Only null and "" return false; a string of spaces returns true.
            if (string.IsNullOrEmpty(input))
            {

                return false;

            }
            else
            {
                return true;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Returns at once and leaves DataEntity and its extension untouched.
        /// </summary>
        public void Dispose()
        {
            return;
        }

        #endregion
    }
}
