/*
 * References a library file of another format by its path and keeps the GUID of the project
 * converter factory that opens it, stored under the "ConverterFactory" serialization name. Loading
 * skips the managed-library lookup and hands the path and that GUID to the library loader.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A reference to a library of another format, opened through the project converter of that factory.</summary>
	public class ConvertedLibManItem : UnmanagedLibManItem
	{
		[DefaultSerialization("ConverterFactory")]
		private Guid _converterFactoryGuid;

		/// <summary>
		/// Used where an instance is made without arguments: id -1 and no path.
		/// </summary>
		private ConvertedLibManItem() : base(-1, null)
		{
		}

		public ConvertedLibManItem(long nId, string stPath, Guid projectConverterFactoryGuid) : base(nId, stPath)
		{
			_converterFactoryGuid = projectConverterFactoryGuid;
		}

		public Guid ConverterFactoryGuid => _converterFactoryGuid;

		public override Exception TryLoad(ILibraryResolutionContext ctx)
		{
			string stPath = GetPath(ctx);
			// A path that cannot be resolved is returned as a not-installed exception instead of
			// being thrown, and the loader's own result is returned the same way.
			if (stPath == null)
				return new ManagedLibraryNotInstalledException(Name);
			return APEnvironment.LibraryLoader.TryLoadLibrary(stPath, _converterFactoryGuid);
		}
	}
}
