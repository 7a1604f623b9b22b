/*
 * Wraps one GistDBYearEntities context so it can be released by Dispose: the first call marks the
 * object disposed, disposes the context and clears it, later calls find it null and do nothing,
 * and any exception is caught, so Dispose never throws.
 */
using System;
using RenneLia.DAL.FinancialYearData.YearEntities;

namespace RenneLia.DAL.SystemData
{
    /// <summary>
    /// Owns one GistDBYearEntities context and disposes it at most once.
    /// </summary>
    public class GistYearDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }

        public GistDBYearEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                if (this.GistEntities != null)
                {
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch
            { }
        }
    }
}
