/*
 * Holds a GistDBOtherEntities instance and, on Dispose, disposes it once, drops the reference and
 * sets IsDisposed.
 */
using RenneLia.DAL.GistOtherData.OtherEntities;

namespace RenneLia.DAL.GistOtherData
{
    using System;

    public class GistOtherDataExtension : IDisposable
    {
        public bool IsDisposed { get; set; }
        public GistDBOtherEntities GistEntities { get; set; }

        public void Dispose()
        {
            try
            {
                // After the reference is cleared, repeat calls skip this; IsDisposed stays false
                // if no entities were set.
                if (this.GistEntities != null)
                {
                    this.IsDisposed = true;
                    this.GistEntities.Dispose();
                    this.GistEntities = null;
                }
            }
            catch
            {
            }
        }
    }
}
