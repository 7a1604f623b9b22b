/*
 * Holds an Entity Framework context for the ReportDBModel model that InitDataEntity opens on
 * demand or a caller supplies through the four-argument constructor. With no ownership flag,
 * SaveChanges commits whichever context DataEntity holds and rethrows EF update and validation
 * failures as a plain Exception with the collected messages. The static
 * BaseClass.ConnectionStringInfo supplies the provider code and store connection string.
 */
using System;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using System.Text;
using RenneLia.DAL.ReportData;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.DAL.SystemData;
using RenneLia.DAL;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Hides back end database context class
    /// </summary>
    public class ReportBaseClass : IDisposable
    {

        #region fields

        string strCononnectionString;

        /// <summary>
        /// Extension paired with the last context opened here; once it reports IsDisposed,
        /// InitDataEntity opens a new one.
        /// </summary>
        ReportDataExtension gistDataParentExtension;
        #endregion

        #region properties

        public Guid BusinessId { get; set; }

        public Guid UserId { get; set; }

        public Guid YearId { get; set; }

        public GistDBReportEntities DataEntity { get; private set; }

        #endregion

        #region functionalitymethods

        /// <summary>
        /// Create's a new data entity object for the ReportDB
        /// </summary>
        /// <returns>Initliazied data entity object</returns>
        public ReportDataExtension InitDataEntity()
        {
            ReportDataExtension gistData = new ReportDataExtension();
            // Opens a context when DataEntity is null or the recorded extension is disposed; a
            // context given to the constructor is kept because no extension is recorded for it.
            // Every call returns a new extension, which receives a context only in this branch.
            if (DataEntity == null || (gistDataParentExtension != null && gistDataParentExtension.IsDisposed))
            {
                // SqlServer selects System.Data.SqlClient with multiple active result sets; every
                // other provider code selects SQL Server Compact 4.0.
                if (BaseClass.ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer)
                {
                    strCononnectionString = string.Format("metadata=res://*/ReportEntities.ReportDBModel.csdl|res://*/ReportEntities.ReportDBModel.ssdl|res://*/ReportEntities.ReportDBModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                }
                else
                {
                    strCononnectionString = string.Format("metadata=res://*/ReportEntities.ReportDBModel.csdl|res://*/ReportEntities.ReportDBModel.ssdl|res://*/ReportEntities.ReportDBModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                }

                gistData.GistEntities = new GistDBReportEntities(strCononnectionString);
                DataEntity = gistData.GistEntities;
                this.gistDataParentExtension = gistData;
            }
            return gistData;
        }

        public ReportBaseClass()
        {

        }

        public ReportBaseClass(Guid userId, Guid businessId, Guid yearId)
            : this()
        {
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
        }

        /// <summary>
        /// The supplied context is used as DataEntity, and SaveChanges below commits it as well.
        /// </summary>
        public ReportBaseClass(GistDBReportEntities gistEntities, Guid userId, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.UserId = userId;
            this.YearId = yearId;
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
                // Commits whatever context DataEntity holds, whether opened here or supplied by a
                // caller, and returns true. DataEntity is null until InitDataEntity runs or a
                // context is supplied.
                DataEntity.SaveChanges();
                return true;
            }
            catch (DbUpdateException ex)
            {
                StringBuilder errMessage = new StringBuilder();
                // Records the outer update message and up to two inner messages, one per line.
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
                // Builds one line per validation error across all failing entities.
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

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Returns at once, leaving DataEntity as it is.
        /// </summary>
        public void Dispose()
        {
            return;
        }

        #endregion
    }
}
