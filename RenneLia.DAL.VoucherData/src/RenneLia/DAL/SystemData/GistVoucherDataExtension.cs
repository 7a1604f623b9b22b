/*
 * Wraps a GistDBVoucherEntities instance and releases it on Dispose, recording that in IsDisposed.
 * Dispose acts only while GistEntities is non-null. A second call, or a call when no instance was
 * ever set, does nothing and leaves IsDisposed as it was, which is false in the latter case.
 */
using RenneLia.DAL.VoucherData.VoucherEntities;
using System;

namespace RenneLia.DAL.SystemData
{
    public class GistVoucherDataExtension : IDisposable
    {
        
        #region Required Implementation for IDisposable pattern
        public bool IsDisposed
        {
            get;
            set;
        }
        #endregion
    
        #region Gist Entities

        public GistDBVoucherEntities GistEntities
        {
            get;
        set;
        }
        #endregion

        #region Required Implementation for IDisposable pattern
        /// <summary>
        /// Dispose the Gist Entity instance.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.GistEntities != null)
                {
                    // IsDisposed is set before the inner Dispose runs. If that call throws, the
                    // catch discards the exception and GistEntities stays set, so IsDisposed is
                    // true and a later Dispose tries again.
                    this.IsDisposed = true;
                    this.GistEntities.Dispose();
                    // Clearing the property is what makes a repeat Dispose skip this block.
                    this.GistEntities = null;
                }
            }
            catch
            { }
        }
        #endregion
    }
}
