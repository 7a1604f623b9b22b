/*
 * Holds a GistDBSystemEntities context and disposes it through IDisposable.
 */
using System;
using RenneLia.DAL.SystemData.SystemEntities;

namespace RenneLia.DAL.SystemData
{
    public class GistSystemDataExtension: IDisposable
	{
		public bool IsDisposed { get; set; }

		public GistDBSystemEntities GistEntities { get; set; }

		public void Dispose()
		{
			try
			{
				// With no context, nothing happens and IsDisposed stays false; nulling the
				// reference afterwards makes repeat calls do nothing.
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
