using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A library installed in a repository.</summary>
	public interface IManagedLibrary
	{
		/// <summary>"Title, Version (Company)".</summary>
		string DisplayName { get; }
	}

	/// <summary>A folder of installed libraries.</summary>
	public interface IManagedLibraryRepository
	{
		string Name { get; }

		/// <summary>The folder that holds the repository's library files.</summary>
		string RootFolder { get; }
	}

	public class ManagedLibraryEventArgs : EventArgs
	{
		public ManagedLibraryEventArgs(IManagedLibrary library)
		{
			Library = library;
		}

		public IManagedLibrary Library { get; }
	}

	/// <summary>An entry of a library profile: which library version a placeholder of a profile resolves to.</summary>
	public interface ILibraryProfileEntry
	{
		string PlaceholderName { get; }
	}

	/// <summary>A section of a library's documentation (from its manifest).</summary>
	public interface ILibDocExtension
	{
		string Name { get; }

		string Description { get; }
	}

	public enum DocumentationCreationStatus
	{
		Successful,
		Error,
		Canceled
	}
}
