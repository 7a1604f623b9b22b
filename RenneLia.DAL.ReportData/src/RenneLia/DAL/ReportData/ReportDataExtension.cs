/*
 * Owns a GistDBReportEntities instance and releases it on Dispose.
 */
namespace RenneLia.DAL.ReportData
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using RenneLia.DAL.ReportData.ReportEntities;

    public class ReportDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }
        public GistDBReportEntities GistEntities { get; set; }


        /// <summary>
        /// Acts only when GistEntities is not null: it sets IsDisposed, disposes GistEntities and
        /// clears it, so a second call does nothing. Exceptions are swallowed, so if Dispose
        /// throws, IsDisposed stays true and GistEntities keeps its value.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (GistEntities != null)
                {
                    this.IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch { }
        }
    }
}
