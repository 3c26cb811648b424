using System;
using System.Globalization;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The repositories of installed libraries and the look-up of a library in them
	/// (UnderlyingManagedLibraryManager implements it; 082, 123 and the core call it).
	/// </summary>
	public interface IManagedLibraryManager
	{
		/// <summary>The enabled repositories, in the order in which they are searched.</summary>
		IManagedLibraryRepository[] GetAllRepositories();

		/// <summary>The libraries of every enabled repository; a version shadowed by an earlier repository once only where <paramref name="bExcludeShadowedLibs"/>.</summary>
		IManagedLibrary[] GetAllLibraries(bool bExcludeShadowedLibs);

		IManagedLibrary[] GetAllLibraries(IManagedLibraryRepository repos);

		/// <summary>The library of that display name ("Title, Version (Company)", a version "*" for the newest), or null.</summary>
		IManagedLibrary FindLibrary(string stDisplayName, out IManagedLibraryRepository repos);

		IManagedLibrary FindLibrary(ILibraryResolutionContext ctx, string displayName, out IManagedLibraryRepository repos);

		/// <summary>The file of an installed library.</summary>
		string GetFilePath(IManagedLibrary managedLibrary);

		/// <summary>The library's compiled file (true) or its plain library file (false) in its folder, or null.</summary>
		string GetFilePath(IManagedLibrary managedLibrary, bool compiledLibrary);

		ILibraryCategory GetLibraryCategory(Guid categoryId);
	}

	public interface IManagedLibraryManager2 : IManagedLibraryManager
	{
		IManagedLibrary InstallLibrary(IManagedLibraryRepository repos, string stPath, bool bOverwrite);

		void UninstallLibrary(IManagedLibraryRepository repos, IManagedLibrary library);

		/// <summary>Starts a series of changes of the repository (an installation of several libraries), ended by EndCompoundOperation.</summary>
		void BeginCompoundOperation(IManagedLibraryRepository repos);

		void EndCompoundOperation(IManagedLibraryRepository repos);

		bool IsInCompoundOperation(IManagedLibraryRepository repos);
	}

	public interface IManagedLibraryManager3 : IManagedLibraryManager2
	{
		ILibraryResolutionContext CreateResolutionContext();

		/// <summary>Saves the primary project as a compiled library, signed with the certificate of that thumbprint (null: the user's).</summary>
		void SavePrimaryProjectAsCompiledLibrary(string stPath, string stSignatureThumbprint, string stTimestampingServerUrl);
	}

	public interface IManagedLibraryManager4 : IManagedLibraryManager3
	{
	}

	public interface IManagedLibraryManager5 : IManagedLibraryManager4
	{
		ILibraryProfileManager LibraryProfileMgr { get; }

		ILibraryDocumentationProvider DocumentationProvider { get; }
	}

	public interface IManagedLibraryManager6 : IManagedLibraryManager5
	{
		/// <summary>The installed libraries with their objects, for the full-text search; the callback (may be null) sees them read.</summary>
		ILibraryBrowser GetLibraryBrowser(PELTELOR.ElreVia.Core.IProgressCallback callback);
	}

	public interface IManagedLibraryManager7 : IManagedLibraryManager6
	{
	}

	public interface IManagedLibraryManager8 : IManagedLibraryManager7
	{
		/// <summary>A library was installed into one of the repositories (also by another instance of the program).</summary>
		event EventHandler<GlobalManagedLibraryEventArgs> Installed;

		event EventHandler<GlobalManagedLibraryEventArgs> Uninstalled;
	}

	public interface IManagedLibraryManager9 : IManagedLibraryManager8
	{
		IRepositoryList AllRepositoriesIncludingDisabled { get; }
	}

	public interface IManagedLibraryManager10 : IManagedLibraryManager9
	{
	}

	public interface IManagedLibraryManager11 : IManagedLibraryManager10
	{
	}

	public interface IManagedLibraryManager12 : IManagedLibraryManager11
	{
	}

	public interface IManagedLibraryManager13 : IManagedLibraryManager12
	{
	}

	public interface IManagedLibraryManager14 : IManagedLibraryManager13
	{
	}

	public interface IManagedLibraryManager15 : IManagedLibraryManager14
	{
	}

	/// <summary>A library category that the repositories' libraries name, in a tree of categories.</summary>
	public interface ILibraryCategory
	{
		Guid Id { get; }

		PELTELOR.ElreVia.Core.IVersion Version { get; }

		/// <summary>Guid.Empty for a top-level category.</summary>
		Guid ParentCategoryId { get; }

		string GetLocalizedName(CultureInfo culture, bool bFallbackToDefault);
	}

	/// <summary>A library was installed or uninstalled: its display name and its repository (null where none holds its file).</summary>
	public class GlobalManagedLibraryEventArgs : EventArgs
	{
		public GlobalManagedLibraryEventArgs(string stDisplayName, IManagedLibraryRepository repository)
		{
			DisplayName = stDisplayName;
			Repository = repository;
		}

		public string DisplayName { get; }

		public IManagedLibraryRepository Repository { get; }
	}
}
