/*
 * Forwards every member of the managed library manager interface to one static underlying manager,
 * which is created on first access and then shared by every instance in the process. Instances
 * hold no state of their own, so any number of them can be created by type GUID and all see the
 * same repositories, libraries and compound-operation state. Event subscriptions go straight to
 * the underlying events, so a handler added through one instance can be removed through another.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The managed library manager as the plug-ins create it by its type GUID: every instance works
	/// on the one underlying manager of the process (its repositories, events and caches).
	/// </summary>
	[TypeGuid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}")]
	public class ManagedLibraryManager : IManagedLibraryManager15
	{
		/// <summary>The file extensions of compiled libraries, the newest format first.</summary>
		public static readonly string[] COMPILED_LIB_EXTENSIONS = { "compiled-library-v3", "compiled-library" };

		/// <summary>
		/// Null until Underlying is first read; after that every instance uses this one object.
		/// </summary>
		private static UnderlyingManagedLibraryManager s_underlying;

		/// <summary>The manager of the process, made at the first ask.</summary>
		internal static UnderlyingManagedLibraryManager Underlying => s_underlying ?? (s_underlying = new UnderlyingManagedLibraryManager());

		public IManagedLibraryRepository[] GetAllRepositories() => Underlying.GetAllRepositories();

		public IManagedLibrary[] GetAllLibraries(bool bExcludeShadowedLibs) => Underlying.GetAllLibraries(bExcludeShadowedLibs);

		public IManagedLibrary[] GetAllLibraries(IManagedLibraryRepository repos) => Underlying.GetAllLibraries(repos);

		/// <summary>
		/// The overload without a context and the one with it go to different underlying lookups;
		/// ManagedLibManItem uses the context form and passes null when it has no context.
		/// </summary>
		public IManagedLibrary FindLibrary(string stDisplayName, out IManagedLibraryRepository repos) => Underlying.FindLibrary(stDisplayName, out repos);

		public IManagedLibrary FindLibrary(ILibraryResolutionContext ctx, string displayName, out IManagedLibraryRepository repos) => Underlying.FindLibrary(ctx, displayName, out repos);

		public string GetFilePath(IManagedLibrary managedLibrary) => Underlying.GetFilePath(managedLibrary);

		public string GetFilePath(IManagedLibrary managedLibrary, bool compiledLibrary) => Underlying.GetFilePath(managedLibrary, compiledLibrary);

		public ILibraryCategory GetLibraryCategory(Guid categoryId) => Underlying.GetLibraryCategory(categoryId);

		public IManagedLibrary InstallLibrary(IManagedLibraryRepository repos, string stPath, bool bOverwrite) => Underlying.InstallLibrary(repos, stPath, bOverwrite);

		public void UninstallLibrary(IManagedLibraryRepository repos, IManagedLibrary library) => Underlying.UninstallLibrary(repos, library);

		/// <summary>
		/// Forwarded as is; this class keeps no count of open compound operations.
		/// </summary>
		public void BeginCompoundOperation(IManagedLibraryRepository repos) => Underlying.BeginCompoundOperation(repos);

		public void EndCompoundOperation(IManagedLibraryRepository repos) => Underlying.EndCompoundOperation(repos);

		public bool IsInCompoundOperation(IManagedLibraryRepository repos) => Underlying.IsInCompoundOperation(repos);

		public ILibraryResolutionContext CreateResolutionContext() => Underlying.CreateResolutionContext();

		/// <summary>
		/// The thumbprint and the timestamping server URL are passed straight through and are
		/// neither checked nor stored here.
		/// </summary>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath, string stSignatureThumbprint, string stTimestampingServerUrl) =>
			Underlying.SavePrimaryProjectAsCompiledLibrary(stPath, stSignatureThumbprint, stTimestampingServerUrl);

		public ILibraryProfileManager LibraryProfileMgr => Underlying.LibraryProfileMgr;

		public ILibraryDocumentationProvider DocumentationProvider => Underlying.DocumentationProvider;

		public ILibraryBrowser GetLibraryBrowser(PELTELOR.ElreVia.Core.IProgressCallback callback) => Underlying.GetLibraryBrowser(callback);

		public IRepositoryList AllRepositoriesIncludingDisabled => Underlying.AllRepositoriesIncludingDisabled;

		/// <summary>
		/// The explicit add and remove forward subscriptions to the shared manager, so this
		/// instance keeps no handler list and can be dropped without unsubscribing.
		/// </summary>
		public event EventHandler<GlobalManagedLibraryEventArgs> Installed
		{
			add { Underlying.Installed += value; }
			remove { Underlying.Installed -= value; }
		}

		public event EventHandler<GlobalManagedLibraryEventArgs> Uninstalled
		{
			add { Underlying.Uninstalled += value; }
			remove { Underlying.Uninstalled -= value; }
		}
	}
}
