/*
 * Wraps a GistDBInvmasterEntities context so it can be released through IDisposable.
 */
using RenneLia.DAL.GistInvMasterData.ProductEntities;
using System;

namespace RenneLia.DAL.GistInvMasterData
{
    public class GistInvMasterDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }
        public GistDBInvmasterEntities GistEntities { get; set; }

        /// <summary>
        /// Acts only when a context is set: it marks IsDisposed, disposes the context and clears
        /// it, so a later call does nothing. Errors are ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (GistEntities != null)
                {
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch { }
        }

    }

}
