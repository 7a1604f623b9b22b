/*
 * Disposable holder for a QuickPayDBEntities context. Dispose releases the context, clears the
 * reference, sets IsDisposed and ignores any exception.
 */
using RenneLia.DAL.SyncPayData.QuickPayDBEntities;
using System;

namespace RenneLia.DAL.SystemData
{
    public class QuickPayDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }

        public QuickPayDBEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                // Because of the null check, a second Dispose call does nothing, and IsDisposed
                // stays false if no context was ever assigned.
                if (GistEntities != null)
                {
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
