using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A library reference in a library manager.</summary>
	public interface ILibManItem
	{
		/// <summary>The display name of the referenced library ("Title, Version (Company)").</summary>
		string Name { get; }
	}

	/// <summary>A reference to a library placeholder, resolved to a library by the device or the project.</summary>
	public interface IPlaceholderLibManItem : ILibManItem
	{
		string PlaceholderName { get; }
	}

	public class LibManItemEventArgs : EventArgs
	{
		public LibManItemEventArgs(ILibManItem item)
		{
			Item = item;
		}

		public ILibManItem Item { get; }
	}

	public class LoadLibrariesEventArgs : EventArgs
	{
		public LoadLibrariesEventArgs(int nProjectHandle)
		{
			ProjectHandle = nProjectHandle;
		}

		public int ProjectHandle { get; }
	}
}
