/*
 * Wraps a GistDBAccMasterEntities context so callers can release it through IDisposable. Calling
 * Dispose again does nothing, because the context reference is cleared the first time.
 */
using System;
using System.Data.Entity.Validation;

using RenneLia.DAL.AccMasterData.AccMasterEntities;

namespace RenneLia.DAL.SystemData
{
    public class GistAccountMasterDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }

        public GistDBAccMasterEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                // IsDisposed is set only when a context was held, so disposing a wrapper with no
                // context leaves it false. Any exception during disposal is discarded.
                if (GistEntities != null)
                {
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch (Exception) { }
        }
    }
}
