using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A reference to a library file outside the repositories, by its path.</summary>
	public class UnmanagedLibManItem : AbstractLibManItem, IUnmanagedLibManItem
	{
		private UnmanagedLibManItem()
		{
		}

		public UnmanagedLibManItem(long nId, string stPath) : base(nId, stPath)
		{
		}

		public string Path => Name;

		protected override string DefaultNamespace => Common.MakeValidIdentifier(System.IO.Path.GetFileNameWithoutExtension(Path));

		internal override string GetPath(ILibraryResolutionContext ctx) => System.IO.File.Exists(Path) ? Path : null;
	}
}
