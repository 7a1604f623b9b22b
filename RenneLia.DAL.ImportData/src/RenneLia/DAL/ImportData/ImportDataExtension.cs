/*
 * Owns a GistDBImportEntities context that the caller assigns, and disposes it once.
 */
using RenneLia.DAL.ImportData.ImportEntities;
using System;

namespace RenneLia.DAL.ImportData
{
    public class ImportDataExtension:IDisposable
    {
        public bool IsDisposed { get; set; }
        public GistDBImportEntities GistEntities { get; set; }


        /// <summary>
        /// Sets IsDisposed before disposing, then nulls the context, so a second call does nothing;
        /// any exception is caught and dropped.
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
