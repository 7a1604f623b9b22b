/*
 * Wraps a GistDBConfigEntities instance and disposes it on Dispose, then clears the reference so
 * later calls return early.
 */
using System;
using RenneLia.DAL.GistConfigData.ConfigEntities;

namespace RenneLia.DAL.GistConfigData
{
    public class GistConfigDataExtension:IDisposable
	{
        public bool IsDisposed { get; set; }
        public GistDBConfigEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                // With no instance, IsDisposed is left as it was. Any exception inside the try is
                // caught and dropped.
                if (GistEntities == null) return;
                IsDisposed = true;
                GistEntities.Dispose();
                GistEntities = null;

            }
            catch { }
        }
    }
}
