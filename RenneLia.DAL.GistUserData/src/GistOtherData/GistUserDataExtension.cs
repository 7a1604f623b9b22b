/*
 * Wraps a GistDBUserEntities context so callers can release it through IDisposable, ignoring any
 * exception from that release.
 */
using System;
using System.Data.Entity.ModelConfiguration.Conventions;
using RenneLia.DAL.GistUserData.UserEntities;

namespace RenneLia.DAL.GistOtherData
{
    public class GistUserDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }
        public GistDBUserEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                if (GistEntities != null)
                {
                    // Set before the context's Dispose runs, so it reads true even if that call
                    // throws; with no context assigned, Dispose leaves it unchanged.
                    IsDisposed = true;
                    GistEntities.Dispose();
                    GistEntities = null;
                }
            }
            catch { }
        }
        
    }    
}
