/*
 * Gives business classes an Entity Framework context for the GistOtherDataModel model, either
 * opened by InitDataEntity or supplied by a caller. Construction decides ownership through
 * saveChanges: owned contexts are opened lazily from the static BaseClass.ConnectionStringInfo and
 * committed by SaveChanges, while a borrowed context is never replaced or committed here. Update
 * and validation failures during saving are rethrown as a plain Exception whose message lists the
 * gathered error texts.
 */
using System;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.Text;
using RenneLia.DAL.GistOtherData;
using RenneLia.DAL.GistOtherData.OtherEntities;
using RenneLia.DAL.SystemData;
using RenneLia.DAL;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Hides back end database context class
    /// </summary>
    public class OtherBaseClass : IDisposable
    {

        #region fields

        string strCononnectionString;

        /// <summary>
        /// True for an owned context, which this class may open and commit; false for one handed in
        /// by a caller.
        /// </summary>
        bool saveChanges;

        /// <summary>
        /// Holds the extension created alongside the current owned context; its IsDisposed state
        /// tells InitDataEntity when to open a replacement.
        /// </summary>
        GistOtherDataExtension gistDataParentExtension;
        #endregion

        #region properties

        public Guid BusinessId { get; set; }

        public Guid UserId { get; set; }

        public Guid YearId { get; set; }

        public GistDBOtherEntities DataEntity { get; private set; }

        #endregion

        #region functionalitymethods

        /// <summary>
        /// Create's a new data entity object for the OtherDB
        /// </summary>
        /// <returns>Initliazied data entity object</returns>
        public GistOtherDataExtension InitDataEntity()
        {
            // Each call hands back a new extension. A context is attached to it only when the
            // instance owns its context and DataEntity is null or the previous extension is
            // disposed; otherwise the extension is returned without a context set here. Example:
            // E1 opens context A; a call while E1 is undisposed yields bare E2; after E1 is
            // disposed the next call opens context B.
            GistOtherDataExtension gistData = new GistOtherDataExtension();
            if (saveChanges)
            {
                if (DataEntity == null || (gistDataParentExtension != null && gistDataParentExtension.IsDisposed))
                {

                    // Provider code SqlServer yields a System.Data.SqlClient connection with
                    // multiple active result sets; anything else yields SQL Server Compact 4.0.
                    // ConnectionStringInfo must be set before this point.
                    if (BaseClass.ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer)
                    {
                        strCononnectionString = string.Format("metadata=res://*/OtherEntities.GistOtherDataModel.csdl|res://*/OtherEntities.GistOtherDataModel.ssdl|res://*/OtherEntities.GistOtherDataModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }
                    else
                    {
                        strCononnectionString = string.Format("metadata=res://*/OtherEntities.GistOtherDataModel.csdl|res://*/OtherEntities.GistOtherDataModel.ssdl|res://*/OtherEntities.GistOtherDataModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                    }

                    gistData.GistEntities = new GistDBOtherEntities(strCononnectionString);
                    DataEntity = gistData.GistEntities;
                    this.gistDataParentExtension = gistData;
                }
            }
            return gistData;
        }

        public OtherBaseClass()
        {
            saveChanges = true;
        }

        public OtherBaseClass(Guid userId, Guid businessId, Guid yearId)
            : this()
        {
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
        }

        public OtherBaseClass(GistDBOtherEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
            // Borrowed: InitDataEntity will not swap this context out, and SaveChanges returns
            // false instead of committing.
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
                // Only an owning instance writes; a borrowing one reports false so the context's
                // owner commits once.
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
                // Up to three lines, one from the update exception and one from each of its first
                // two inner exceptions.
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
                // Collects the message of each validation error across all failing entities, one
                // per line.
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
            // Null and "" are rejected; any other string, even whitespace, passes.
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

        public void Dispose()
        {
            return;
        }

        #endregion
    }
}
