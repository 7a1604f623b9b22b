/*
 * Opens or accepts an Entity Framework context for the QuickPayDBModel model, keyed to a business
 * and year. With no ownership flag, InitDataEntity opens a context whenever DataEntity is null or
 * the extension that received the last opened context reports IsDisposed, using the static
 * BaseClass.ConnectionStringInfo.
 */
using System;
using RenneLia.DAL.SyncPayData.QuickPayDBEntities;
using RenneLia.DAL.SystemData;
using RenneLia.DAL;

namespace RenneLia.BusinessLayer
{
    /// <summary>
    /// Hides back end database context class
    /// </summary>
    public class QuickPayBaseClass : IDisposable
    {

        #region fields

        string strCononnectionString;

        /// <summary>
        /// Set only when InitDataEntity opens a context, so it stays null for a context passed to
        /// the constructor.
        /// </summary>
        QuickPayDataExtension gistDataParentExtension;
        #endregion

        #region properties

        public Guid BusinessId { get; set; }

        public Guid YearId { get; set; }

        public QuickPayDBEntities DataEntity { get; private set; }

        #endregion

        #region functionalitymethods

        /// <summary>
        /// Create's a new data entity object for the QuickPayDB
        /// </summary>
        /// <returns>Initliazied data entity object</returns>
        public QuickPayDataExtension InitDataEntity()
        {
            QuickPayDataExtension gistData = new QuickPayDataExtension();
            // A context passed to the constructor is kept, since DataEntity is non-null and no
            // extension has been recorded; the context is replaced only if DataEntity is null or
            // the recorded extension is disposed. Each call still returns a new extension.
            if (DataEntity == null || (gistDataParentExtension!=null && gistDataParentExtension.IsDisposed))
            {
                // SqlServer selects System.Data.SqlClient with multiple active result sets; other
                // provider codes select SQL Server Compact 4.0.
                if (BaseClass.ConnectionStringInfo.DatabaseProvider == (int)DatabaseProvider.SqlServer)
                {
                    strCononnectionString = string.Format("metadata=res://*/QuickPayDBEntities.QuickPayDBModel.csdl|res://*/QuickPayDBEntities.QuickPayDBModel.ssdl|res://*/QuickPayDBEntities.QuickPayDBModel.msl;provider=System.Data.SqlClient;provider connection string=\"{0};multipleactiveresultsets=True;application name=EntityFramework\"", BaseClass.ConnectionStringInfo.ConnectionString);
                }
                else
                {
                    strCononnectionString = string.Format("metadata=res://*/QuickPayDBEntities.QuickPayDBModel.csdl|res://*/QuickPayDBEntities.QuickPayDBModel.ssdl|res://*/QuickPayDBEntities.QuickPayDBModel.msl;provider=System.Data.SqlServerCe.4.0;provider connection string=\"{0};\"", BaseClass.ConnectionStringInfo.ConnectionString);
                }

                gistData.GistEntities = new QuickPayDBEntities(strCononnectionString);
                DataEntity = gistData.GistEntities;
                this.gistDataParentExtension = gistData;
            }
            return gistData;
        }

        public QuickPayBaseClass()
        {

        }



        public QuickPayBaseClass(Guid businessId, Guid yearId)
            : this()
        {
            this.BusinessId = businessId;
            this.YearId = yearId;
        }

        /// <summary>
        /// The supplied context becomes DataEntity and stays in use until InitDataEntity finds
        /// DataEntity null.
        /// </summary>
        public QuickPayBaseClass(QuickPayDBEntities gistEntities, Guid businessId, Guid yearId)
        {
            this.DataEntity = gistEntities;
            this.BusinessId = businessId;
            this.YearId = yearId;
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
