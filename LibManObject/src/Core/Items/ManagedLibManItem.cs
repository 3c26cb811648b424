/*
 * References an installed library by its display name and looks it up again on every access
 * through the process's managed library manager. Nothing is cached, so installing or removing
 * libraries changes what the path, the library to load and the default namespace return.
 */
using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A reference to an installed library by its display name ("Title, Version (Company)", version "*" for the newest).</summary>
	public class ManagedLibManItem : AbstractLibManItem, IManagedLibManItem2
	{
		private ManagedLibManItem()
		{
		}

		public ManagedLibManItem(long nId, string stName) : base(nId, stName)
		{
		}

		/// <summary>
		/// Looks the library up with no resolution context.
		/// </summary>
		public IManagedLibrary ManagedLibrary => GetManagedLibrary(null);

		public IManagedLibrary GetManagedLibrary(ILibraryResolutionContext ctx)
		{
			// The repository the library was found in is discarded.
			return APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, Name, out IManagedLibraryRepository _);
		}

		protected override string DefaultNamespace
		{
			get
			{
				IManagedLibrary library = ManagedLibrary;
				// Falls back to the base namespace when the name matches no installed library.
				return library != null ? Common.GetDefaultNamespace(library) : base.DefaultNamespace;
			}
		}

		internal override IManagedLibrary GetLibraryToLoad(ILibraryResolutionContext ctx) => GetManagedLibrary(ctx);

		internal override string GetPath(ILibraryResolutionContext ctx)
		{
			IManagedLibrary library = GetManagedLibrary(ctx);
			// Gives a null path when the name matches no installed library.
			return library == null ? null : APEnvironment.ManagedLibraryMgr.GetFilePath(library);
		}
	}
}
