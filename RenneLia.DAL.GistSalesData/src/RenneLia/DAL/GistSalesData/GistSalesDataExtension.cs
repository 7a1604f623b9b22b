/*
 * Wraps a GistDBSaleEntities context so callers can dispose it through this object, and records
 * that disposal happened.
 */
using RenneLia.DAL.GistSalesData.SalesEntities;
using System;

namespace RenneLia.DAL.GistSalesData
{
    public class GistSalesDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }

        public GistDBSaleEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                // IsDisposed becomes true only when a context is present. Clearing the property
                // makes a second call do nothing, and any exception thrown by the context's
                // Dispose is swallowed.
                if (GistEntities != null)
                {
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch
            {
            }
        }
    }
}
