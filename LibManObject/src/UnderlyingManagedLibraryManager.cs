using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.LibManObject {
	class UnderlyingManagedLibraryManager : IManagedLibraryManager15 {
		/// <summary>
		/// List of repositories.
		/// </summary>
		private readonly LibraryRepositoryList _repositories;
		/// <summary>
		/// Cache of library categories. Maps UUID to ILibraryCategory.
		/// </summary>
		private LDictionary<Guid, ILibraryCategory> _categories;
		/// <summary>
		/// The library profile manager.
		/// </summary>
		private readonly LibraryProfileManager _libraryProfileMgr = new LibraryProfileManager();
		/// <summary>
		/// The library documentation provider
		/// </summary>
		private ILibraryDocumentationProvider _libDocProvider;
		/// <summary>
		/// True if the consistency of all repositories has been checked.
		/// </summary>
		private static bool s_bConsistencyChecked;
		/// <summary>
		/// Setter of the meta-object's object property (resolved by reflection).
		/// </summary>
		private static MethodInfo s_objectSetAccessor;
		/// <summary>
		/// SetObject(IObject, bool) method of the meta-object (resolved by reflection).
		/// </summary>
		private static MethodInfo s_setObjectMethod;
		/// <summary>
		/// SetObject(IObject, bool, long) method of the meta-object (resolved by reflection).
		/// </summary>
		private static MethodInfo s_setObjectMethod2;


		/// <summary>
		/// Initializes a new instance of the <see cref="UnderlyingManagedLibraryManager"/> class.
		/// </summary>
		public UnderlyingManagedLibraryManager() {
			// Prepare repository list.
			this._repositories = new LibraryRepositoryList(from IManagedLibraryRepository6 x in OptionsHelper.Repositories select x);
			// A system repository always exists afterwards. A default one is appended when the
			// stored options contain none.
			bool bSystemPresent = false;
			foreach (IManagedLibraryRepository6 current in this._repositories) {
				if (current is SystemManagedLibraryRepository) {
					bSystemPresent = true;
					break;
				}
			}
			if (!bSystemPresent) {
				// Add the default system repository
				this._repositories.Add(new SystemManagedLibraryRepository());
			}

			// Check repositories' consistency
			if (!s_bConsistencyChecked) {
				// The flag is static and set before the loop. The check and its warnings therefore
				// run at most once per process, even if a check throws or several managers are
				// created.
				s_bConsistencyChecked = true;
				foreach (AbstractManagedLibraryRepository current in this._repositories) {
					string[] astMessages = null;
					EConsistencyResult consistencyResult = current.CheckConsistency(out astMessages);
					// Results that the repository class marks as ignorable only drop the cache.
					// Other inconsistencies are reported only when there are messages.
					if (AbstractFileBasedManagedLibraryRepository.IsConsistencyResultToIgnoreSilently(consistencyResult)) {
						current.DeleteCache();
					} else if (consistencyResult != EConsistencyResult.Consistent && astMessages != null && astMessages.Length > 0) {
						string stHeader = string.Format(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ConsistencyCheckFailed1"), current.Name, current.RootFolder);
						string stFooter = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ConsistencyCheckFailed2");

						LStringBuilder warning = new LStringBuilder();
						warning.Append(stHeader);
						warning.Append(Environment.NewLine);
						warning.Append(Environment.NewLine);
						// At most 10 messages are listed. With 12 messages, the first 10 appear,
						// followed by "<...>".
						for (int li = 0; li < Math.Min(astMessages.Length, 10); li++) {
							warning.Append("• ");
							warning.Append(astMessages[li]);
							warning.Append(Environment.NewLine);
						}
						if (astMessages.Length > 10) {
							warning.Append("<...>");
							warning.Append(Environment.NewLine);
						}
						warning.Append(Environment.NewLine);
						warning.Append(stFooter);

						// The warning is shown only when a main frame exists, so runs without a UI
						// check silently.
						if (APEnvironment.Engine.Frame != null) {
							// show consistency check warning
							APEnvironment.MessageService.Warning(warning.ToString(), "ConsistencyCheckFailed");
						}
					}
				}
			}

			// This is assigned after the system repository has been added, so that addition cannot
			// reach SaveRepositoryListToOptions through OnChange. Later changes to the list are
			// persisted.
			this._repositories.OnChange = SaveRepositoryListToOptions;

			// Hook events.
			Common.InterprocessReliableRepositoryEvents.Installed += HandleInstalled;
			Common.InterprocessReliableRepositoryEvents.Uninstalled += HandleUninstalled;
			Common.DongleWatcher.Changed += HandleDongleChanged;
		}


		#region IManagedLibraryManager Members

		/// <summary>
		/// Index-based members (GetRepository, FindRepository, InsertRepository, MoveRepository)
		/// count only enabled repositories. Disabled ones stay in _repositories but are not visible
		/// here.
		/// </summary>
		public IEnumerable<IManagedLibraryRepository> EnabledRepositories {
			get {
				return from x in this._repositories where x.Enabled select x;
			}
		}

		/// <summary>
		/// Gets the number of managed repositories.
		/// </summary>
		/// <value>
		/// The number of managed repositories.
		/// </value>
		public int RepositoryCount {
			get {
				return this.EnabledRepositories.Count();
			}
		}


		/// <summary>
		/// Gets a repository.
		/// </summary>
		/// <param name="nIndex">Index of the repository to retrieve (0 .. <see cref="ManagedLibraryRepositoryCount" />-1).	</param>
		/// <returns>
		/// The desired repository object.
		/// </returns>
		/// <exception cref="System.ArgumentOutOfRangeException">If the repository index is invalid.</exception>
		public IManagedLibraryRepository GetRepository(int nIndex) {
			return this.EnabledRepositories.ElementAt(nIndex);
		}


		/// <summary>
		/// Gets all repositories (enumeration support).
		/// </summary>
		/// <returns></returns>
		public IManagedLibraryRepository[] GetAllRepositories() {
			return this.EnabledRepositories.ToArray();
		}


		/// <summary>
		/// Finds the index of an repository.
		/// </summary>
		/// <param name="repos"></param>
		/// <returns>
		/// The index of the repository in the list or -1, if the repository is not part of the manager.
		/// </returns>
		public int FindRepository(IManagedLibraryRepository repos) {
			int i = 0;
			foreach (IManagedLibraryRepository current in this.EnabledRepositories) {
				// This is a reference comparison. A disabled or foreign repository yields -1.
				if (current == repos) {
					return i;
				}
				i++;
			}
			return -1;
		}


		/// <summary>
		/// Maps repository index in the enabled-only list to its real index.
		/// </summary>
		int MapEnabledToRealIndex(int nIndex) {
			// Example: for the list [A enabled, B disabled, C enabled], nIndex 1 gives 1 (before
			// B) and nIndex 2 gives 3 (after C). An index past the enabled count yields the list
			// length.
			int realIndex = 0;
			foreach (IManagedLibraryRepository6 current in this._repositories) {
				if (nIndex == 0) {
					break;
				}
				if (current.Enabled) {
					nIndex--;
				}
				realIndex++;
			}
			return realIndex;
		}


		/// <summary>
		/// Inserts a repository into the list.
		/// </summary>
		/// <param name="nIndex">Index of the position, where the new repository will be inserted (0 .. <see cref="ManagedLibraryRepositoryCount" />).</param>
		/// <param name="repos">The new repository object.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">If the repository index is invalid.</exception>
		/// <exception cref="System.ArgumentNullException">If the repository is <c>null</c>.</exception>
		public void InsertRepository(int nIndex, IManagedLibraryRepository repos) {
			if (repos == null) {
				throw new ArgumentNullException("repos");
			}
			// The position is translated to the full list, so disabled repositories keep their
			// places.
			this._repositories.Insert(MapEnabledToRealIndex(nIndex), (IManagedLibraryRepository6)repos);
		}


		/// <summary>
		/// Inserts a user-defined repository.
		/// </summary>
		/// <param name="nIndex">Index of the position, where the new repository will be inserted (0 .. <see cref="ManagedLibraryRepositoryCount" />).</param>
		/// <param name="stRootFolder">The root folder of the repository.</param>
		/// <param name="stName">The display name of the repository.</param>
		/// <returns>The new repository.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the repository index is invalid.</exception>
		public IManagedLibraryRepository InsertRepository(int nIndex, string stRootFolder, string stName) {
			return this._repositories.Insert(MapEnabledToRealIndex(nIndex), stRootFolder, stName);
		}


		/// <summary>
		/// Inserts a system repository.
		/// </summary>
		/// <param name="nIndex">Index of the position, where the new repository will be inserted (0 .. <see cref="ManagedLibraryRepositoryCount" />).</param>
		/// <param name="stRootFolder">The root folder of the repository.</param>
		/// <param name="stName">The display name of the repository.</param>
		/// <returns>The new repository.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the repository index is invalid.</exception>
		public IManagedLibraryRepository InsertSystemRepository(int index, string rootFolder, string name) {
			SystemManagedLibraryRepository result = new SystemManagedLibraryRepository(rootFolder, name);
			this.InsertRepository(index, result);
			return result;
		}


		/// <summary>
		/// Inserts a virtual repository.
		/// </summary>
		/// <param name="nIndex">Index of the position, where the new repository will be inserted (0 .. <see cref="ManagedLibraryRepositoryCount" />).</param>
		/// <param name="stName">The display name of the repository.</param>
		/// <returns>The new repository.</returns>
		/// <exception cref="ArgumentOutOfRangeException">If the repository index is invalid.</exception>
		public IVirtualManagedLibraryRepository InsertVirtualRepository(int nIndex, string stName) {
			VirtualManagedLibraryRepository nVirtualRepository = new VirtualManagedLibraryRepository(stName);
			this.InsertRepository(nIndex, nVirtualRepository);
			return nVirtualRepository;
		}


		/// <summary>
		/// Removes a repository.
		/// </summary>
		/// <param name="repos">Repository to remove.</param>
		/// <param name="bDestroy">If <c>true</c>, the repository will be destroyed, i.e. put into a non-operational mode.</param>
		/// <exception cref="ArgumentNullException">If parameter <c>repos</c> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">If repository is not even editable.</exception>
		public void RemoveRepository(IManagedLibraryRepository repos, bool bDestroy) {
			if (repos == null) {
				throw new ArgumentNullException("repos");
			}
			if (!repos.Editable) {
				throw new InvalidOperationException("Cannot remove a non-editable repository.");
			}

			this._repositories.Remove((IManagedLibraryRepository6)repos);
			if (bDestroy) {
				((AbstractManagedLibraryRepository)repos).Destroy();
			}
		}


		/// <summary>
		/// Changes the position of a repository.
		/// </summary>
		/// <param name="repos">Repository object to be moved.</param>
		/// <param name="nNewIndex">The desired new position (0.. <see cref="ManagedLibraryRepositoryCount" />-1).</param>
		/// <exception cref="ArgumentOutOfRangeException">If any of the indices is invalid.</exception>
		public void MoveRepository(IManagedLibraryRepository repos, int nNewIndex) {
			// The target is given in enabled terms and mapped first. The source is looked up in
			// the full list, so a disabled repository can be moved too.
			int newRealIndex = MapEnabledToRealIndex(nNewIndex);
			int realIndex = this._repositories.IndexOf((IManagedLibraryRepository6)repos);
			if (realIndex < 0) {
				throw new InvalidOperationException("The specified repository is not part of the manager.");
			}
			this._repositories.Move(realIndex, newRealIndex);
		}


		/// <summary>
		/// Saves the managed repositories configuration to options.
		/// </summary>
		private void SaveRepositoryListToOptions() {
			// Virtual repositories are left out, so they exist only for this session and are not
			// restored from options.
			OptionsHelper.Repositories = new ArrayList(
				(from x in this._repositories
				 select (IManagedLibraryRepository)x
				).Where(repo => !(repo is IVirtualManagedLibraryRepository)
				).ToArray());
		}


		/// <summary>
		/// Gets the number of libraries in a repository.
		/// </summary>
		/// <param name="repos">Library repository.</param>
		/// <returns>Number.</returns>
		public int GetLibraryCount(IManagedLibraryRepository repos) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.GetLibraryCount();
		}


		/// <summary>
		/// Gets a library by name.
		/// </summary>
		/// <param name="stDisplayName">Library name.</param>
		/// <param name="repos">Repository, to which the library belongs.</param>
		/// <returns>Library or <c>null</c>.</returns>
		public IManagedLibrary GetLibrary(IManagedLibraryRepository repos, string stDisplayName) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.GetLibrary(stDisplayName);
		}


		/// <summary>
		/// Gets a repository (enumeration support).
		/// </summary>
		/// <param name="repos">Library repository.</param>
		/// <returns>Array of libraries.</returns>
		public IManagedLibrary[] GetAllLibraries(IManagedLibraryRepository repos) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.GetAllLibraries();
		}


		/// <summary>
		/// Installs a library into the repository.
		/// </summary>
		/// <param name="repos">Repository.</param>
		/// <param name="stPath">Path to library.</param>
		/// <param name="bOverwrite">If <c>true</c>, overwrite existing library without asking.</param>
		/// <returns>The installed library.</returns>
		public IManagedLibrary InstallLibrary(IManagedLibraryRepository repos, string stPath, bool bOverwrite) {
			AbstractFileBasedManagedLibraryRepository mgrepos = repos as AbstractFileBasedManagedLibraryRepository;
			if (!(repos is AbstractFileBasedManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.InstallLibrary(stPath, bOverwrite);
		}


		/// <summary>
		/// Installs a library into the repository.
		/// </summary>
		/// <param name="repos">Repository.</param>
		/// <param name="stPath">Path to library.</param>
		/// <param name="queryOverwriteCallback">Callback to invoke if the library to be installed already exists in the repository. The callback is invoked with the display name of the current library (index 0) and the new library (index 1).</param>
		/// <returns>The installed library.</returns>
		public IManagedLibrary InstallLibrary(IManagedLibraryRepository repos, string stPath, QueryOverwriteDelegate queryOverwriteCallback) {
			AbstractFileBasedManagedLibraryRepository mgrepos = repos as AbstractFileBasedManagedLibraryRepository;
			if (!(repos is AbstractFileBasedManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.InstallLibrary(stPath, queryOverwriteCallback);
		}


		/// <summary>
		/// Installs a library into the repository.
		/// </summary>
		/// <param name="repos">Repository.</param>
		/// <param name="source">project source.</param>
		/// <returns>The installed library.</returns>
		public IManagedLibrary InstallVirtualLibrary(IVirtualManagedLibraryRepository repos, IProjectSource source) {
			VirtualManagedLibraryRepository mgrepos = repos as VirtualManagedLibraryRepository;
			if (!(repos is VirtualManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			VirtualManagedLibrary nLibrary = new VirtualManagedLibrary(source);
			return mgrepos.InstallLibrary(nLibrary);
		}


		/// <summary>
		/// Uninstalls a library from a repository.
		/// </summary>
		/// <param name="repos">Repository.</param>
		/// <param name="library">Library.</param>
		public void UninstallLibrary(IManagedLibraryRepository repos, IManagedLibrary library) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}

			mgrepos.UninstallLibrary(library);
		}


		/// <summary>
		/// Looks up a library.
		/// </summary>
		/// <param name="stDisplayName">The display name of the library (file name without extension).</param>
		/// <param name="repos">Receives the repository, in which the library was found.</param>
		/// <returns>The library, or <c>null</c>.</returns>
		public IManagedLibrary FindLibrary(string stDisplayName, out IManagedLibraryRepository repos) {
			return FindLibrary(null, stDisplayName, out repos);
		}


		/// <summary>
		/// Looks up a library.
		/// </summary>
		/// <param name="ctx">Optional context to speed up library resolution. Can be null.</param>
		/// <param name="displayName">The display name of the library (file name without extension).</param>
		/// <param name="repos">Receives the repository, in which the library was found.</param>
		/// <returns>The library, or <c>null</c>.</returns>
		public IManagedLibrary FindLibrary(ILibraryResolutionContext ctx, string displayName, out IManagedLibraryRepository repos) {
			if (displayName == null) {
				throw new ArgumentNullException("stDisplayName");
			}

			IManagedLibrary cachedLibrary;
			// A resolution context answers repeated lookups of the same name from its cache,
			// including the out repository.
			if (ctx is LibraryResolutionContext resolutionCtx && resolutionCtx.GetFindLibraryResult(displayName, out cachedLibrary, out repos)) {
				return cachedLibrary;
			}

			// Without '*', the search stops at the first enabled repository that has the library,
			// so repository order decides. With '*', every repository is searched and the highest
			// version is kept. On equal versions the earlier repository wins, because only a
			// strictly greater version replaces it.
			bool unspecificVersion = !displayName.Contains("*");
			IManagedLibrary bestMatch = null;
			IManagedLibraryRepository repositoryWithBestMatch = null;

			foreach (AbstractManagedLibraryRepository current in this.EnabledRepositories) {

				IManagedLibrary currentMatch;
				try {
					currentMatch = current.GetLibrary(displayName);
				} catch { // if the repository isn't readable, ignore it ...
					if (current.CheckAvailability(false))
						throw; // ... except, if this failure is the only reason for not finding the library
					continue;
				}

				if (currentMatch != null) {
					if (bestMatch == null || bestMatch.Version < currentMatch.Version) {
						repositoryWithBestMatch = current;
						bestMatch = currentMatch;
					}
				}

				if (currentMatch != null && unspecificVersion) {
					break;
				}

			}
			repos = repositoryWithBestMatch;
			// The result is stored in the context even when nothing was found.
			if (ctx is LibraryResolutionContext resolutionCtx2) {
				resolutionCtx2.PutFindLibraryResult(displayName, bestMatch, repos);
			}
			return bestMatch;
		}


		/// <summary>
		/// Gets all libraries.
		/// </summary>
		/// <param name="bExcludeShadowedLibs"><c>true</c>, if there are several versions of the same library in different repositories, only the first will be returned.</param>
		/// <returns>Array of libraries.</returns>
		public IManagedLibrary[] GetAllLibraries(bool bExcludeShadowedLibs) {
			LList<IManagedLibrary> libs = new LList<IManagedLibrary>();
			LHashSet<string> encountered = new LHashSet<string>();
			// With bExcludeShadowedLibs, libraries are compared by DisplayName and the first
			// enabled repository wins. A library whose properties throw is skipped silently.
			foreach (AbstractManagedLibraryRepository current in this.EnabledRepositories) {

				IManagedLibrary[] currentLibs;
				try {
					currentLibs = current.GetAllLibraries();
					Debug.Assert(currentLibs != null);
				} catch {
					// An unreadable repository is skipped unless it reports itself available, in
					// which case the error is rethrown.
					if (current.CheckAvailability(false))
						throw;
					continue;
				}

				foreach (IManagedLibrary currLib in currentLibs) {
					try {
						if (bExcludeShadowedLibs) {
							if (encountered.Contains(currLib.DisplayName)) {
								continue;
							}
							encountered.Add(currLib.DisplayName);
						}
						libs.Add(currLib);
					} catch {
					}
				}
			}
			return libs.ToArray();
		}


		/// <summary>
		/// Gets the path of the file related to the managed library.
		/// </summary>
		/// <param name="managedLibrary">The managed library.</param>
		/// <returns>The file path of the managed library.</returns>
		public string GetFilePath(IManagedLibrary managedLibrary) {
			if (managedLibrary == null) {
				throw new ArgumentNullException(nameof(managedLibrary));
			}
			return ((ManagedLibrary)managedLibrary).Path;
		}


		/// <summary>
		/// Gets the path of either the file related to the managed library, or - if compiled == true - the file of the compiled version of the managed library.
		/// </summary>
		/// <param name="managedLibrary">The managed library.</param>
		/// <param name="compiledLibrary">Indicates if the path for the compiled version of the managed library should be returned.</param>
		/// <returns>The file path of the managed library.</returns>
		public string GetFilePath(IManagedLibrary managedLibrary, bool compiledLibrary) {
			if (managedLibrary == null) {
				throw new ArgumentNullException(nameof(managedLibrary));
			}
			string directory = Path.GetDirectoryName(GetFilePath(managedLibrary));
			string fileName = null;
			if (compiledLibrary) {
				// Extensions are tried in COMPILED_LIB_EXTENSIONS order. The first file of the
				// first matching extension in the library's folder is returned, or null if there
				// is none. The file name itself is not compared with the library.
				foreach (string extension in ManagedLibraryManager.COMPILED_LIB_EXTENSIONS) {
					fileName = Directory.GetFiles(directory, $"*.{extension}").FirstOrDefault();
					if (fileName != null) {
						break;
					}
				}
			} else {
				fileName = Directory.GetFiles(directory, $"*.{"library"}").FirstOrDefault();
			}
			return fileName;
		}


		/// <summary>
		/// Checks the consistency of a repository's configuration and data.
		/// </summary>
		/// <param name="repos">Repository to check.</param>
		/// <param name="messages">Receives warning messages.</param>
		/// <returns><c>true</c>, if the repository is consistent, <c>false</c> otherwise.</returns>
		public bool CheckConsistency(IManagedLibraryRepository repos, out string[] messages) {
			if (repos == null) {
				throw new ArgumentNullException("repos");
			}
			return ((AbstractManagedLibraryRepository)repos).CheckConsistency(out messages) == EConsistencyResult.Consistent;
		}


		/// <summary>
		/// Checks the consistency of a repository's configuration and data.
		/// </summary>
		/// <param name="stRootPath">Root of the repository to check or <c>null</c>, if the root folder is missing.</param>
		/// <param name="messages">Receives warning messages.</param>
		/// <returns><c>true</c>, if the repository is consistent, <c>false</c> otherwise.</returns>
		public bool CheckConsistency(string stRootPath, out string[] messages) {
			// A missing folder, including a null path, counts as consistent with no messages. An
			// existing folder is checked through a temporary repository object that is never added
			// to the list.
			if (Directory.Exists(stRootPath)) {
				UserDefinedManagedLibraryRepository repos = new UserDefinedManagedLibraryRepository(stRootPath, "<<TEMPORARY>>");
				return repos.CheckConsistency(out messages) == EConsistencyResult.Consistent;
			} else {
				messages = null;
				return true;
			}
		}


		/// <summary>
		/// Gets all library mapping sources.
		/// </summary>
		/// <returns>An array of A-Z strings; can be empty, but not <c>null</c>.</returns>
		public string[] GetLibraryMappingSources() {
			// Keys come back in their stored, canonicalized form.
			Hashtable table = OptionsHelper.UnmanagedLibraryMapping;
			if (table != null) {
				string[] io = new string[table.Count];
				table.Keys.CopyTo(io, 0);
				return io;
			} else {
				return new string[0];
			}
		}


		/// <summary>
		/// Gets the library mapping target for a source.
		/// </summary>
		/// <param name="stMappingSource">The mapping target.</param>
		/// <param name="stMappingTarget">Receives the mapping target or <c>null</c>, if not found.</param>
		/// <returns><c>true</c>, if the mapping entry was found.</returns>
		public bool GetLibraryMappingTarget(string stMappingSource, out string stMappingTarget) {
			if (stMappingSource == null) {
				throw new ArgumentNullException("stMappingSource");
			}
			// Keys are stored canonicalized, so lookups canonicalize the source as well.
			stMappingSource = Common.CanonicalizePath(stMappingSource);

			Hashtable table = OptionsHelper.UnmanagedLibraryMapping;
			if (table != null && table.ContainsKey(stMappingSource)) {
				stMappingTarget = (string)table[stMappingSource];
				return true;
			} else {
				stMappingTarget = null;
				return false;
			}
		}


		/// <summary>
		/// Sets the library mapping target for a source.
		/// </summary>
		/// <param name="stMappingSource">The mapping source (usually the name of the unmanaged library).</param>
		/// <param name="stMappingTarget">The mapping target (managed library name or XML file).</param>
		public void SetLibraryMappingTarget(string stMappingSource, string stMappingTarget) {
			if (stMappingSource == null) {
				throw new ArgumentNullException("stMappingSource");
			}

			Hashtable table = OptionsHelper.UnmanagedLibraryMapping;
			if (table == null) {
				table = new Hashtable();
			}
			// Writing the table back is what persists it. A new table is created when the options
			// hold none yet.
			table[Common.CanonicalizePath(stMappingSource)] = stMappingTarget;
			OptionsHelper.UnmanagedLibraryMapping = table;
		}


		/// <summary>
		/// Resets the library mapping target for a source.
		/// </summary>
		/// <param name="stLibrary">The mapping source (usually the name of the unmanaged library).</param>
		public void RemoveLibraryMappingTarget(string stLibrary) {
			if (stLibrary == null) {
				throw new ArgumentNullException("stLibrary");
			}

			Hashtable table = OptionsHelper.UnmanagedLibraryMapping;
			if (table != null) {
				table.Remove(Common.CanonicalizePath(stLibrary));
				OptionsHelper.UnmanagedLibraryMapping = table;
			}
		}


		/// <summary>
		/// Gets a library category by its DNA.
		/// </summary>
		/// <param name="categoryId">The category's DNA.</param>
		/// <returns>The library category object or <c>null</c>.</returns>
		public ILibraryCategory GetLibraryCategory(Guid categoryId) {
			this.InitCategoryTable();
			ILibraryCategory retVal;
			this._categories.TryGetValue(categoryId, out retVal);
			return retVal;
		}


		/// <summary>
		/// Gets all library categories.
		/// </summary>
		/// <param name="bTopLevelOnly"><c>true</c>, if only top-level categories (no parent) should be returned.</param>
		/// <returns>Array of library categories (no duplicates).</returns>
		public ILibraryCategory[] GetAllLibraryCategories(bool bTopLevelOnly) {
			this.InitCategoryTable();
			LList<ILibraryCategory> result = new LList<ILibraryCategory>();
			foreach (ILibraryCategory current in this._categories.Values) {
				// A parent of Guid.Empty marks a top-level category.
				if (!bTopLevelOnly || (current.ParentCategoryId == Guid.Empty)) {
					result.Add(current);
				}
			}
			return result.ToArray();
		}


		/// <summary>
		/// Initializes the library category table.
		/// </summary>
		private void InitCategoryTable() {
			if (this._categories != null) {
				return;
			}

			this._categories = new LDictionary<Guid, ILibraryCategory>();
			// Only enabled repositories contribute. A duplicate Id is replaced when the new
			// version is equal or newer, so on a tie the later repository wins.
			foreach (IManagedLibraryRepository current in this.GetAllRepositories()) {
				if (current is AbstractFileBasedManagedLibraryRepository) {
					// Check accessibility (this will throw if the repository is not accessible)
					if (((AbstractFileBasedManagedLibraryRepository)current).CheckAvailability(false)) {
						ILibraryCategory[] categories = ((AbstractFileBasedManagedLibraryRepository)current).GetLibraryCategories();
						if (categories.Length > 0) {
							foreach (ILibraryCategory category in categories) {
								if (this._categories.ContainsKey(category.Id)) { // In case of duplicate, take the latest version (ignore RC, ...)
									Version actVersion = this._categories[category.Id].Version.ToVersion();
									if (category.Version.ToVersion() >= actVersion) {
										this._categories[category.Id] = category;
									}
								} else {
									this._categories[category.Id] = category;
								}
							}
						}
					}
				} else {
					// Repositories that are not file-based are scanned library by library.
					// Libraries without a LibraryCategories array, or that throw, are skipped.
					foreach (IManagedLibrary library in this.GetAllLibraries(current)) {
						try {
							ILibraryCategory[] categories = library.ProjectInfo.GetValue("LibraryCategories") as ILibraryCategory[];
							if (categories == null) {
								continue;
							}
							foreach (ILibraryCategory category in categories) {
								if (this._categories.ContainsKey(category.Id)) { // In case of duplicate, take the latest version (ignore RC, ...)
									Version actVersion = this._categories[category.Id].Version.ToVersion();
									if (category.Version.ToVersion() >= actVersion) {
										this._categories[category.Id] = category;
									}
								} else {
									this._categories[category.Id] = category;
								}
							}
						} catch { }
					}
				}
			}
		}


		/// <summary>
		/// Replaces the object of a meta-object by means of reflection.
		/// </summary>
		/// <param name="metaObject">The meta-object to modify.</param>
		/// <param name="obj">The new object.</param>
		private void SetObject(IMetaObject metaObject, IObject obj) {
			// The members are resolved once and cached statically. The first one found is used, in
			// this order: the Object property setter, SetObject(obj, true), SetObject(obj, true,
			// -1).
			if (s_setObjectMethod == null && s_setObjectMethod2 == null && s_objectSetAccessor == null) {
				s_objectSetAccessor = APEnvironment.MetaObjectType.GetProperty("Object").GetSetMethod(true);
				s_setObjectMethod = APEnvironment.MetaObjectType.GetMethod("SetObject", new Type[] { typeof(IObject), typeof(bool) });
				s_setObjectMethod2 = APEnvironment.MetaObjectType.GetMethod("SetObject", new Type[] { typeof(IObject), typeof(bool), typeof(long) });
			}
			if (s_objectSetAccessor != null) {
				s_objectSetAccessor.Invoke(metaObject, new object[] { obj });
			} else if (s_setObjectMethod != null) {
				s_setObjectMethod.Invoke(metaObject, new object[] { obj, true });
			} else if (s_setObjectMethod2 != null) {
				s_setObjectMethod2.Invoke(metaObject, new object[] { obj, true, -1 });
			} else {
				Debug.Fail("No way found to modify the meta-object's object.");
			}
		}


		/// <summary>
		/// Saves the primary project to a compiled library file.
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <exception cref="System.InvalidOperationException">If there is currently no primary project.</exception>
		/// <exception cref="System.Exception">If any other error occurs.</exception>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath) {
			this.SavePrimaryProjectAsCompiledLibrary(stPath, null, null, null, null, null);
		}

		/// <summary>
		/// Saves the primary project to a compiled library file.
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <param name="stSignatureThumbprint">The hex-encoded SHA1 thumbprint of the certificate that is used to sign the library or <c>null</c>, if the user's default certificate should be used.</param>
		/// <param name="stTimestampingServerUrl">URL to timestamping server or <c>null</c>, if the default one should be used for the signature. (only valid <c>stSignatureThumbprint</c> is not <c>null</c>)</param>
		/// <exception cref="System.InvalidOperationException">If there is currently no primary project.</exception>
		/// <exception cref="System.Exception">If any other error occurs.</exception>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath, string stSignatureThumbprint, string stTimestampingServerUrl) {
			this.SavePrimaryProjectAsCompiledLibrary(stPath, null, null, null, stSignatureThumbprint, stTimestampingServerUrl);
		}


		/// <summary>
		/// Saves the primary project to a compiled library file.
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <param name="profile">The profile that should be used to resolve the version of any used type. Set this to <c>null</c> if the primary project's profile should be used. Another profile can be used to build tools for target platforms whose PLC runtime is older than the PLC runtime of the primary project.</param>
		/// <param name="reporter">See <see cref="IArchiveReporter"/>. Set this to <c>null</c> if you don't need that.</param>
		/// <exception cref="System.InvalidOperationException">If there is currently no primary project.</exception>
		/// <exception cref="System.Exception">If any other error occurs.</exception>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath, Profile profile, IArchiveReporter reporter) {
			this.SavePrimaryProjectAsCompiledLibrary(stPath, profile, reporter, null);
		}


		/// <summary>
		/// Saves the primary project to a compiled library file.
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <param name="profile">The profile that should be used to resolve the version of any used type. Set this to <c>null</c> if the primary project's profile should be used. Another profile can be used to build tools for target platforms whose PLC runtime is older than the PLC runtime of the primary project.</param>
		/// <param name="reporter">See <see cref="IArchiveReporter"/>. Set this to <c>null</c> if you don't need that.</param>
		/// <param name="strongName"><see cref="RSA"/> object that identifies a public/private key pair that will be used for strongly naming the library.</param>
		/// <exception cref="System.InvalidOperationException">If there is currently no primary project.</exception>
		/// <exception cref="System.Exception">If any other error occurs.</exception>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath, Profile profile, IArchiveReporter reporter, RSA strongName) {
			this.SavePrimaryProjectAsCompiledLibrary(stPath, profile, reporter, strongName, null, null);
		}


		/// <summary>
		/// Saves the primary project to a compiled library file.
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <param name="profile">The profile that should be used to resolve the version of any used type. Set this to <c>null</c> if the primary project's profile should be used. Another profile can be used to build tools for target platforms whose PLC runtime is older than the PLC runtime of the primary project.</param>
		/// <param name="reporter">See <see cref="IArchiveReporter"/>. Set this to <c>null</c> if you don't need that.</param>
		/// <param name="strongName"><see cref="RSA"/> object that identifies a public/private key pair that will be used for strongly naming the library.</param>
		/// <param name="stSignatureThumbprint">The hex-encoded SHA1 thumbprint of the certificate that is used to sign the library or <c>null</c>, if the user's default certificate should be used.</param>
		/// <param name="stTimestampingServerUrl">URL to timestamping server or <c>null</c>, if the default one should be used for the signature. (only valid <c>stSignatureThumbprint</c> is not <c>null</c>)</param>
		/// <exception cref="System.InvalidOperationException">If there is currently no primary project.</exception>
		/// <exception cref="System.Exception">If any other error occurs.</exception>
		public void SavePrimaryProjectAsCompiledLibrary(string stPath, Profile profile, IArchiveReporter reporter, RSA strongName, string stSignatureThumbprint, string stTimestampingServerUrl) {
			if (APEnvironment.Engine.Projects.PrimaryProject == null) {
				throw new InvalidOperationException("No primary project available");
			}

			int projectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;

			// Before changing anything, do some checks.
			string title = CheckSufficientProjectInfo(projectHandle);
			// All checks before the try run before the file is created. A project with a missing
			// title, version or company, or with conflicting compatibility versions, therefore
			// leaves no file behind.
			CheckForConflictingLibraryCompatibilitySettings(projectHandle);
			byte[] licensePassword;
			byte[] licensingInfo;
			string licensingInfoName;
			// For licence-protected projects this also talks to the dongle or OEM provider and
			// yields a fresh random password. That password encrypts the language model and parse
			// tree auxiliaries below.
			GetLicensingInfo(projectHandle, out licensePassword, out licensingInfo, out licensingInfoName);

			// Create a ZIP file
			try {
				bool storeSignedCompiledLibInNewFormat = IsSignedCompiledLibraryInNewFormat(projectHandle, stSignatureThumbprint);
				string stActualTimestampingServer = stTimestampingServerUrl;
				X509Certificate2 x509CertForSigningCompiledLibrary = null;

				// Without an explicit thumbprint, the current user's certificate is used only when
				// the new format applies. Otherwise the result is null and the archive is not
				// certificate-signed.
				if (string.IsNullOrEmpty(stSignatureThumbprint)) {
					x509CertForSigningCompiledLibrary = SetupSigningOfCompiledLibrary(storeSignedCompiledLibInNewFormat, out stActualTimestampingServer);
				} else {
					// An explicit thumbprint is validated for the compiled library use case at the
					// current time. Any validation failure becomes an ApplicationException, which
					// the outer handler reports as an error message instead of rethrowing.
					x509CertForSigningCompiledLibrary = APEnvironment.SecurityMgrOrNull.X509CertificateProvider.GetCertForThumbprint(X509UseCase.CompiledLibrary, stSignatureThumbprint);
					try {
						APEnvironment.SecurityMgrOrNull.X509CertificateProvider.ValidateCertificates(X509UseCase.CompiledLibrary, new X509Certificate2Collection(x509CertForSigningCompiledLibrary), DateTime.Now);
					} catch (Exception ex) {
						if (!string.IsNullOrEmpty(ex.Message)) {
							throw new ApplicationException(string.Format(Strings.NoCertificateErrorDetailed, ex.Message), ex);
						}
						throw new ApplicationException(Strings.NoCertificateError, ex);
					}
				}

				// The archive is opened with leaveOpen true, so the outer using closes the
				// FileStream only after the archive has been disposed.
				FileStream stream = AuthFile.Create(stPath);
				using (stream) {
					using (AuthZipArchive zipArchive = new AuthZipArchive(stream, ZipArchiveMode.Create, true, stActualTimestampingServer)) {
						if (storeSignedCompiledLibInNewFormat) {
							zipArchive.Certificate = x509CertForSigningCompiledLibrary;
							// In the new format the archive is signed with the certificate
							// instead. Setting strongName to null here also keeps the saving event
							// args, the language model signature and the public key entry from
							// using it.
							strongName = null; // No strong name when signing the new library version.
						}
						ISharedDataStorage sharedDataStorage = null;

						// Inform dependents that we are actually going to save a compiled library
						ImplementedCompiledLibrarySavingEventArgs savingArgs = new ImplementedCompiledLibrarySavingEventArgs(zipArchive, projectHandle, stPath, false, profile, reporter, strongName);
						this.OnManagedLibrarySaving(savingArgs);

						// Save all Meta Objects and their Objects (the Library Manager will do the rest automatically)
						APEnvironment.ObjectMgr.FinishLoadProject(projectHandle);
						IProgressCallback callback = APEnvironment.Engine.StartLengthyOperation();
						HashSet<Guid> removedLMObjects = new HashSet<Guid>();
						IPreCompileContext2 pc = null;
						try {
							pc = APEnvironment.LanguageModelMgr.GetPrecompileContext(Guid.Empty) as IPreCompileContext2;
							if (pc == null) {
								throw new NotSupportedException("This operation requires at least IPreCompileContext2");
							}

							Guid[] allObjectGuids = APEnvironment.ObjectMgr.GetAllObjects(projectHandle);
							Debug.Assert(allObjectGuids != null);

							LList<Guid> relevantObjectGuids = new LList<Guid>();
							relevantObjectGuids.AddRange(allObjectGuids);
							LDictionary<Guid, bool> processedObjectGuids = new LDictionary<Guid, bool>();

							// Objects are handled in hierarchical order: a parent has to be processed before its children.
							callback.NextTask(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "CopyingObjectStubsTask"), allObjectGuids.Length, APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "CopyingObjectStubsUnit"));


							ILMProviderService lmProviderService = APEnvironment.LMServiceProvider.LanguageModelProviderService;
							// Objects are written parent before child. Each pass walks the
							// remaining list backwards, so RemoveAt(i) never shifts an entry that
							// is still to be visited. A child whose parent has not been handled
							// yet stays in the list for a later pass.
							while (relevantObjectGuids.Count > 0) {
								for (int i = relevantObjectGuids.Count - 1; i >= 0; i--) {
									IMetaObjectStub actStub = APEnvironment.ObjectMgr.GetMetaObjectStub(projectHandle, relevantObjectGuids[i]);
									Debug.Assert(actStub != null);

									if (actStub.ParentObjectGuid != Guid.Empty) {
										// The child is deferred without being removed until its
										// parent has an entry in processedObjectGuids.
										if (!processedObjectGuids.TryGetValue(actStub.ParentObjectGuid, out var processedParent)) {
											continue;
										}
										if (!processedParent) {
											// parent was skipped, so skip the child as well
											processedObjectGuids[actStub.ObjectGuid] = false;
											relevantObjectGuids.RemoveAt(i);
											callback.TaskProgress(actStub.Name);
											continue;
										}
									}

									// check if the object should be added at all or not
									if (typeof(IDeviceObject).IsAssignableFrom(actStub.ObjectType) ||
										typeof(IUnknownObject).IsAssignableFrom(actStub.ObjectType) ||
										typeof(ITransientObject).IsAssignableFrom(actStub.ObjectType)) {
										// Device, unknown and transient objects are left out of
										// the library. Recording false here makes all their
										// descendants be left out as well.
										processedObjectGuids[actStub.ObjectGuid] = false;
										relevantObjectGuids.RemoveAt(i);
										callback.TaskProgress(actStub.Name);
										continue;
									}


									// Check if LMs need their objects available
									bool removeObjectDuringPreCompile;
									// Providers that report NeedsContextForLanguageModelProvision
									// are written in full. Their language model is removed before
									// the language model auxiliary is stored and rebuilt
									// afterwards. Other language model providers are written as an
									// EmptyObject, and every object that is no language model
									// provider is written in full.
									if (typeof(ILanguageModelProvider2).IsAssignableFrom(actStub.ObjectType)) {
										IMetaObject objToCheck = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, relevantObjectGuids[i]);
										Debug.Assert(objToCheck != null);
										ILanguageModelProvider2 lmp = objToCheck.Object as ILanguageModelProvider2;
										Debug.Assert(lmp != null);

										removeObjectDuringPreCompile = lmp.NeedsContextForLanguageModelProvision;
										if (removeObjectDuringPreCompile) {
											// Remember come special objects, whose contents and language model have to be removed later!
											removedLMObjects.Add(objToCheck.ObjectGuid);
										}
									} else {
										removeObjectDuringPreCompile = !typeof(ILanguageModelProvider).IsAssignableFrom(actStub.ObjectType);
									}

									// Prepare for copying
									IMetaObject metaObjectToCopy = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, relevantObjectGuids[i]);
									Debug.Assert(metaObjectToCopy != null);
									IObject objectToCopy = metaObjectToCopy.Object;
									Debug.Assert(objectToCopy != null);

									// A new meta-object is created, so that it can take on the role of the owning object while serializing.
									IMetaObject metaObj2;
									// Dependents can attach properties through the saving event.
									// Objects that have such properties are cloned together with
									// them, all others are cloned plainly. The clone, not the
									// project's meta-object, is what gets serialized.
									if (savingArgs.AdditionalProperties.TryGetValue(metaObjectToCopy.ObjectGuid, out List<IObjectProperty> additionalProps)) {
										metaObj2 = ((ICompiledLibraryAmendableMetaObject)metaObjectToCopy).CloneWithAdditionalProperties(additionalProps);
									} else {
										metaObj2 = (IMetaObject)((ICloneable)metaObjectToCopy).Clone();
									}
									Debug.Assert(metaObj2 != null);
									// For example, a language model provider that needs no context
									// is stored as an EmptyObject holding only its type and
									// embedded types. The cloned object data is written only when
									// removeObjectDuringPreCompile is true.
									IObject obj2 = removeObjectDuringPreCompile
										? (IObject)((ICloneable)objectToCopy).Clone()
										: new EmptyObject(actStub.ObjectType, actStub.EmbeddedObjectTypes);
									Debug.Assert(obj2 != null);
									// SetObject resolves the setter by reflection.
									SetObject(metaObj2, obj2);

									// The PrivateKeyFile entry is taken out of the project info
									// object being written, so the archive does not carry it.
									if (obj2 is IProjectInfoObject projectInfo) {
										string keyPrivateKeyFile = "PrivateKeyFile";
										if (projectInfo.ContainsValue(keyPrivateKeyFile)) {
											projectInfo.RemoveValue(keyPrivateKeyFile);
										}
									}

									// check if the object is excluded from build
									if (!lmProviderService.IsExcludedFromBuild(metaObjectToCopy.ProjectHandle, metaObjectToCopy.ObjectGuid)) {

										// Save to library
										IArchiveWriter2 writer = null;
										// Each object yields two entries, "<guid>.meta" and
										// "<guid>.object". A fresh writer is made for each entry,
										// but all of them share one sharedDataStorage, which the
										// first writer creates. The storage tables are written
										// once, at the end.
										using (Stream archiveStream = zipArchive.CreateEntry(metaObj2.ObjectGuid + ".meta").Open()) {
											writer = CreateArchiveWriterForCompiledLibrary(archiveStream, ref sharedDataStorage);
											if (metaObj2 is IArchivable2 archivable) {
												writer.Save(archivable, sharedDataStorage, profile, reporter);
											} else {
												writer.Save(metaObj2, sharedDataStorage);
											}
										}

										using (Stream archiveStream = zipArchive.CreateEntry(metaObj2.ObjectGuid + ".object").Open()) {
											writer = CreateArchiveWriterForCompiledLibrary(archiveStream, ref sharedDataStorage);
											if (obj2 is IArchivable2 archivable) {
												writer.Save(archivable, sharedDataStorage, profile, reporter);
											} else {
												writer.Save(obj2, sharedDataStorage);
											}
										}
									}
									// Objects excluded from build still count as processed, so
									// their children are still considered and written.
									processedObjectGuids[actStub.ObjectGuid] = true;
									relevantObjectGuids.RemoveAt(i);
									callback.TaskProgress(actStub.Name);
								}
							}
						} finally {
							callback.Finish();
						}

						// Do language model specific things
						callback = APEnvironment.Engine.StartLengthyOperation();
						try {
							callback.NextTask(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "StoringLanguageModel"), -1, null);
							if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0)) {
								foreach (Guid guid in removedLMObjects) {
									APEnvironment.LanguageModelMgr.RemoveLanguageModelOfObject(projectHandle, guid, false);
								}
							}

							// Save LanguageModel auxiliary
							bool hack = storeSignedCompiledLibInNewFormat && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 15, 0);
							StoreLmAux(profile, reporter, strongName, licensePassword, pc, sharedDataStorage, zipArchive, hack);

							// Store all parse trees individually
							if (hack) {
								sharedDataStorage = SaveParseTreeAuxiliaries(strongName, pc, sharedDataStorage, licensePassword, zipArchive);
							}

							// Save public key token to lib
							if (strongName != null) {
								StrongName.StorePublicKeyInLib(zipArchive, strongName);
							}

							if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0)) {
								foreach (var objectGuid in removedLMObjects) {
									((IEngine2)APEnvironment.Engine).UpdateLanguageModel(projectHandle, objectGuid);
								}
							}
						} finally {
							callback.Finish();
						}

						// Save shared data storage's tables auxiliary. At this point, no more strings should have been invented.
						if (sharedDataStorage != null) {
							// This must stay after StoreLmAux and SaveParseTreeAuxiliaries,
							// because both write through the same storage and may add to its
							// tables. The storage is null only if nothing has created it.
							using (var stringTable = new ChunkedMemoryStream())
							using (var schemaTable = new ChunkedMemoryStream()) {
								sharedDataStorage.Save(stringTable, schemaTable);
								byte[] buffer = stringTable.ToArray();
								using (Stream archiveStream = zipArchive.CreateEntry("__shared_data_storage_string_table__.auxiliary").Open()) {
									archiveStream.Write(buffer, 0, buffer.Length);
								}
								buffer = schemaTable.ToArray();
								using (Stream archiveStream = zipArchive.CreateEntry("__shared_data_storage_schema_table__.auxiliary").Open()) {
									archiveStream.Write(buffer, 0, buffer.Length);
								}
							}
						}

						// Save licensing auxiliary and browser cache auxiliary (only for license protected libraries)
						if (licensePassword != null) {
							// The entry name is the licensing kind plus .auxiliary, e.g.
							// __dongle_licensing__.auxiliary. The browser cache is written only
							// for protected libraries, with hidden objects removed and the title
							// string from CheckSufficientProjectInfo.
							using (Stream archiveStream = zipArchive.CreateEntry(licensingInfoName + ".auxiliary").Open()) {
								archiveStream.Write(licensingInfo, 0, licensingInfo.Length);
							}

							IPreCompileContext browserContext = APEnvironment.LanguageModelMgr.GetPrecompileContext(Guid.Empty);
							LibraryBrowserLibrary browser = new LibraryBrowserLibrary(projectHandle, browserContext, title);
							browser.RemoveHiddenObjects();
							StringBuilder stringBuilder = new StringBuilder();
							using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(stringBuilder))) {
								browser.Save(writer);
							}
							byte[] buffer = Encoding.UTF8.GetBytes(stringBuilder.ToString());
							using (Stream archiveStream = zipArchive.CreateEntry("__browser_cache__.auxiliary").Open()) {
								archiveStream.Write(buffer, 0, buffer.Length);
							}
						}

						// Save library documentation
						this.SavePrimaryProjectAsCompiledLibraryStep5LibraryDocumentation(zipArchive, callback, projectHandle);

						// Save library documentation translations (if any)
						this.SavePrimaryProjectAsCompiledLibraryStep6LibraryDocumentationTranslations(zipArchive, callback);
					}
				}
			} catch (DocumentationExportFailedException ex) {
				// If the lib doc provider does not work (finding missing XML file, hanging build process, ...), the lib will be faulty and therefore deleted
				DeleteCompiledLibraryFileIfExists(stPath);
				// Documentation failures go to the message storage and are not rethrown. The
				// caller returns normally, and no library file is left. The using blocks have
				// already disposed the archive and the stream when any of these handlers runs.
				APEnvironment.MessageStorage.AddMessage(PELTELOR.ElreVia.LibManObject.DocumentationProvider.s_libDocMessageCategory, new LibDocMessage(projectHandle, Guid.Empty, ex.Message, Severity.Error));
			} catch (ApplicationException ex) {
				// Report other application exceptions
				DeleteCompiledLibraryFileIfExists(stPath);
				// Other application exceptions are shown as an error and not rethrown.
				APEnvironment.MessageService.Error(ex.Message, ex.Message);
			} catch (Exception) {
				// Any other failure removes the partial file and is rethrown to the caller.
				DeleteCompiledLibraryFileIfExists(stPath);
				throw;
			}
		}


		/// <summary>
		/// Deletes the compiled library file if exists.
		/// </summary>
		/// <param name="stPath">The full path to the compiled library file.</param>
		private void DeleteCompiledLibraryFileIfExists(string stPath) {
			if (AuthFile.Exists(stPath)) {
				AuthFile.Delete(stPath);
			}
		}


		/// <summary>
		/// Step 5 of 7: Library documentation (if any)
		/// </summary>
		private void SavePrimaryProjectAsCompiledLibraryStep5LibraryDocumentation(AuthZipArchive zipArchive, IProgressCallback callback, int nProjectHandle) {
			if (CheckHasDocumentation(nProjectHandle)) {
				callback = APEnvironment.Engine.StartLengthyOperation();
				try {
					// Start creation of library documentation (and checking for consistency)
					string docFilePath = (this.DocumentationProvider as DocumentationProvider).CreateDocumentation(nProjectHandle, callback);
					// Nothing is stored when the provider returns no path or the file no longer
					// exists.
					if (!string.IsNullOrEmpty(docFilePath) && AuthFile.Exists(docFilePath)) {
						// Save library documentation as auxiliary into the library file
						byte[] docFile = AuthFile.ReadAllBytes(docFilePath);
						using (Stream archiveStream = zipArchive.CreateEntry("__lmd__.auxiliary").Open()) {
							archiveStream.Write(docFile, 0, docFile.Length);
							archiveStream.Close();
						}
					}
				} finally {
					callback.Finish();
				}
			}
		}


		/// <summary>
		/// Step 6 of 7: Library documentation translations (if any)
		/// </summary>
		private void SavePrimaryProjectAsCompiledLibraryStep6LibraryDocumentationTranslations(AuthZipArchive zipArchive, IProgressCallback callback) {
			// Translations are read from a folder next to the project, named like it with the
			// extension lmd, e.g. Proj.project gives Proj.lmd.
			string stTranslationsFolder = Path.ChangeExtension(APEnvironment.Engine.Projects.PrimaryProject.Path, "lmd");
			if (Directory.Exists(stTranslationsFolder)) {
				callback = APEnvironment.Engine.StartLengthyOperation();
				try {
					string[] translationFiles = Directory.GetFiles(stTranslationsFolder);
					if (translationFiles != null && translationFiles.Length > 0) {
						Regex languageRegEx = new Regex(@"__lmd__([A-Za-z0-9\-]+).aux");
						foreach (var translation in translationFiles) {
							if (languageRegEx.Match(translation).Success) {
								// Example: __lmd__de.aux becomes the entry __lmd__de.auxiliary.
								string locale = Path.GetFileNameWithoutExtension(translation);
								byte[] file = AuthFile.ReadAllBytes(translation);
								using (Stream archiveStream = zipArchive.CreateEntry(string.Format("{0}.auxiliary", locale)).Open()) {
									archiveStream.Write(file, 0, file.Length);
									archiveStream.Close();
								}
							}
						}
					}
				} finally {
					callback.Finish();
				}
			}
		}


		/// <summary>
		/// Setups the signing of compiled library if needed.
		/// </summary>
		/// <param name="bStoreSignedCompiledLibInNewFormat">If set to <c>true</c>, new library format should be used.</param>
		/// <param name="stTimestampingServer">The actual timestamping server.</param>
		/// <returns>An instance of an X509 certificate.</returns>
		private X509Certificate2 SetupSigningOfCompiledLibrary(bool bStoreSignedCompiledLibInNewFormat, out string stTimestampingServer) {
			X509Certificate2 x509CertForSigningCompiledLibrary = null;
			stTimestampingServer = null;
			// Returns null when the old format applies, and then the archive is not
			// certificate-signed.
			if (bStoreSignedCompiledLibInNewFormat) {
				Exception ex;
				x509CertForSigningCompiledLibrary = this.TryGetCertificateForSigningCompiledLibrary(out ex, out stTimestampingServer);
				if (x509CertForSigningCompiledLibrary == null) {
					if (ex != null && !string.IsNullOrEmpty(ex.Message)) {
						throw new ApplicationException(string.Format(Strings.NoCertificateErrorDetailed, ex.Message), ex);
					}
					throw new ApplicationException(Strings.NoCertificateError, ex);
				}
			}
			return x509CertForSigningCompiledLibrary;
		}


		/// <summary>
		/// Tries to get a certificate for signing compiled library.
		/// </summary>
		/// <param name="errorReason">Receives the reason, if no certificate could be obtained.</param>
		/// <param name="stTimestampingServer">The actual timestamping server.</param>
		/// <returns>An instance of an X509 certificate</returns>
		private X509Certificate2 TryGetCertificateForSigningCompiledLibrary(out Exception errorReason, out string stTimestampingServer) {
			stTimestampingServer = null;
			IX509CurrentUser2 currentUser = APEnvironment.SecurityMgrOrNull.CurrentUser as IX509CurrentUser2;
			IX509CurrentUser3 currentUser3 = APEnvironment.SecurityMgrOrNull.CurrentUser as IX509CurrentUser3;
			// The user must support IX509CurrentUser2. The timestamp server comes from
			// IX509CurrentUser3 and stays null if the user does not support it.
			if (currentUser == null) {
				errorReason = new Exception(Strings.Error_NoValidX509User);
				return null;
			}


			stTimestampingServer = currentUser3?.TimestampServer;
			X509Certificate2 certificateForSigning = APEnvironment.SecurityMgrOrNull.X509CertificateProvider.GetCertForThumbprint(X509UseCase.CompiledLibrary, currentUser.SignatureThumbprint);
			try {
				APEnvironment.SecurityMgrOrNull.X509CertificateProvider.ValidateCertificates(X509UseCase.CompiledLibrary, new X509Certificate2Collection(certificateForSigning), DateTime.Now);
			} catch (Exception ex) {
				// Validation errors are returned, not thrown. SetupSigningOfCompiledLibrary turns
				// them into ApplicationException.
				errorReason = ex;
				return null;
			}
			errorReason = null;
			return certificateForSigning;
		}


		/// <summary>
		/// Determines whether signed compiled library is in new format.
		/// </summary>
		/// <param name="nProjectHandle">The project handle.</param>
		/// <param name="stSignatureThumbprint">If non-<c>null</c>, check if signing policy with this thumbprint would produce a file in new format.</param>
		/// <returns><c>true</c> if the signed compiled library will be in new format, <c>false</c> otherwise.</returns>
		internal static bool IsSignedCompiledLibraryInNewFormat(int nProjectHandle, string stSignatureThumbprint = null) {
			// Without an explicit thumbprint, the new format is used only when the security
			// manager enforces certificates for compiled libraries. With no security manager, the
			// decision falls through to the project's compatibility version.
			if (stSignatureThumbprint == null && APEnvironment.SecurityMgrOrNull != null && !APEnvironment.SecurityMgrOrNull.X509CertificateProvider.IsUseCaseEnforced(X509UseCase.CompiledLibrary))
				return false;

			if (!APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, Common.GUID_PROJECTINFOOBJECT)) {
				throw new ManagedLibraryNoProjectInfoException();
			}

			IMetaObject projectInfoMeta = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, Common.GUID_PROJECTINFOOBJECT);
			Debug.Assert(projectInfoMeta != null);
			IProjectInfoObject projectInfo = (IProjectInfoObject)projectInfoMeta.Object;
			Debug.Assert(projectInfo != null);
			Profile requiredMinProfile = GetCompiledLibraryCompatibilityVersionProfile(projectInfo);
			if (requiredMinProfile == null) {
				return false;
			}
			// The exact version of the library manager plugin in the compatibility profile
			// decides. If there is no exact constraint, the old format is used.
			ExactVersionConstraint comp = requiredMinProfile.GetVersionConstraint(ProfileHelper.GUID_LIBMANOBJECTPLUGIN) as ExactVersionConstraint;

			if (comp == null) {
				return false;
			}

			if (comp.Version < ProfileHelper.V3_5_15_0) {
				throw new ManagedLibraryCompatibilityVersionLowerThanRequiredForSigning();
			}

			return true;
		}


		private static Profile GetCompiledLibraryCompatibilityVersionProfile(IProjectInfoObject projectInfo) {

			try {
				// An OEM can make the project's current profile the compatibility version. If this
				// customization query throws, the project info value is used instead.
				if (APEnvironment.Engine.OEMCustomization.GetBoolValue("LibManObject", "UseCurrentProfileAsCompatibilityVersion")) {
					return ProfileOfProject(((IObject)projectInfo).MetaObject.ProjectHandle);
				}
			} catch (Exception) {
				// ignore (OEM does not support this feature)
			}

			// Otherwise CompiledLibraryCompatibilityVersion must be set and must name a known
			// profile, or saving is refused.
			string stCompatibilityVersion = projectInfo.GetValue("CompiledLibraryCompatibilityVersion") as string;
			if (string.IsNullOrEmpty(stCompatibilityVersion)) {
				throw new ManagedLibraryCompatibilityVersionProfileNotSetException();
			}

			Profile compatibilityVersionProfile = ProfileHelper.GetProfile(stCompatibilityVersion);
			if (compatibilityVersionProfile == null) {
				throw new ManagedLibraryCompatibilityVersionProfileMissingException();
			}

			return compatibilityVersionProfile;
		}
		/// <summary>
		/// Stores the language model auxiliary.
		/// </summary>
		/// <param name="profile">The profile.</param>
		/// <param name="reporter">The reporter.</param>
		/// <param name="strongName">The strong name.</param>
		/// <param name="licensePassword">The license password.</param>
		/// <param name="precom">The pre-compilation.</param>
		/// <param name="sharedDataStorage">The shared data storage.</param>
		/// <param name="zipArchive">The zip archive.</param>
		/// <param name="bUseNewStorageFormat">If set to <c>true</c>, use new storage format. Otherwise use the old storage format.</param>
		private static void StoreLmAux(Profile profile, IArchiveReporter reporter, RSA strongName, byte[] licensePassword, IPreCompileContext2 precom, ISharedDataStorage sharedDataStorage, AuthZipArchive zipArchive, bool bUseNewStorageFormat) {
			ILMPreCompileSet set = (ILMPreCompileSet)precom;

			PreCompileSetArchiveStorageFormat saveFormat = bUseNewStorageFormat
													? PreCompileSetArchiveStorageFormat.Extended
													: PreCompileSetArchiveStorageFormat.Simple;

			// Build the LM aux into a new memory buffer
			IArchiveWriter2 writer = APEnvironment.CreateNewEncryptedBinaryArchiveWriter();
			Debug.Assert(writer != null);
			var buffer = new ChunkedMemoryStream();
			// Unprotected: the set is serialized straight into buffer. Protected: it is serialized
			// into buffer2 and then encrypted into buffer with the licence password, so only the
			// encrypted bytes reach the archive.
			if (licensePassword == null) {
				writer.Initialize(buffer, Encoding.UTF32);
				((ILMCommandService2)APEnvironment.LMServiceProvider.CommandService).SavePreCompileSetToArchive(set, writer, sharedDataStorage, profile, reporter, saveFormat);
			} else {
				var buffer2 = new ChunkedMemoryStream();
				writer.Initialize(buffer2, Encoding.UTF32);
				((ILMCommandService2)APEnvironment.LMServiceProvider.CommandService).SavePreCompileSetToArchive(set, writer, sharedDataStorage, profile, reporter, saveFormat);
				buffer2.Position = 0;
				EncryptionUtil.EncryptStream(buffer2, buffer, licensePassword);
				buffer2.Close();
			}

			// Copy buffer to final zip stream
			buffer.Position = 0;
			string stLanguageModelFileName;
			string stLanguageModelSignatureName;
			byte[] sum = null;
			// New format: entry __languagemodel2.auxiliary, with its signature under the entry
			// name plus AUX_SIGNATURE_EXT. Old format: __languagemodel.auxiliary, with the fixed
			// legacy signature name.
			if (bUseNewStorageFormat) {
				stLanguageModelFileName = "__languagemodel2.auxiliary";
				stLanguageModelSignatureName = stLanguageModelFileName + StrongName.AUX_SIGNATURE_EXT;
			} else {
				stLanguageModelFileName = "__languagemodel.auxiliary";
				stLanguageModelSignatureName = StrongName.AUX_SIGNATURE_LEGACY;
			}
			using (Stream archiveStream = zipArchive.CreateEntry(stLanguageModelFileName).Open()) {
				buffer.CopyTo(archiveStream);

				// Create checksum for stream
				if (strongName != null) {
					// The hash is taken from buffer after copying, so a strong-name signature
					// covers the bytes as stored, whether encrypted or not.
					buffer.Position = 0;
					sum = StrongName.Hash(buffer);
				}
			}

			// Sign
			if (strongName != null && sum != null) {
				// The hash exists only when strongName was set, so without a key no signature
				// entry is made.
				StrongName.Sign(zipArchive, sum, strongName, stLanguageModelSignatureName);
			}
		}


		/// <summary>
		/// Extracts all parse trees into auxiliary files.
		/// </summary>
		/// <param name="strongName">The strong name.</param>
		/// <param name="precom">The pre-compilation.</param>
		/// <param name="sharedDataStorage">The shared data storage.</param>
		/// <param name="licensePassword">The license password.</param>
		/// <param name="zipArchive">The zip archive.</param>
		/// <returns>The updated shared data storage.</returns>
		private static ISharedDataStorage SaveParseTreeAuxiliaries(RSA strongName, IPreCompileContext2 precom, ISharedDataStorage sharedDataStorage, byte[] licensePassword, AuthZipArchive zipArchive) {
			// Take all POUs from the precompilation set and extract their parse trees into individual files
			foreach (ISignature4 currentSignature in ((ILMPreCompileSet)precom).AllSignaturesFlat) {
				// Signatures without an object and external implementations get no parse tree
				// entry.
				if (currentSignature.ObjectGuid == Guid.Empty)// data types
				{
					continue;
				}
                if (currentSignature.GetFlag(SignatureFlag.ExternalImplementation))
                {
                    continue;
                }
				// Only POUs that have a compiled POU get an entry named "<guid>.ilm.auxiliary".
				// sharedDataStorage is threaded through every call so that all of them use one
				// storage.
				ICompiledPOU cpou = precom.GetCompiledPOU(currentSignature.ObjectGuid);
                    if (cpou != null) {
						sharedDataStorage = SaveParseTreeOfPOU(strongName, currentSignature.ObjectGuid, (ILMPreCompileSet)precom, cpou, licensePassword, sharedDataStorage, zipArchive);
                    }
			}
			return sharedDataStorage;
		}


		/// <summary>
		/// Saves the parse tree of a POU.
		/// </summary>
		/// <param name="strongName">The strong name.</param>
		/// <param name="objectGuid">The object GUID.</param>
		/// <param name="precom">The precom.</param>
		/// <param name="cpou">The compiled POU.</param>
		/// <param name="licensePassword">The license password.</param>
		/// <param name="sharedDataStorage">The shared data storage.</param>
		/// <param name="zipArchive">The zip archive.</param>
		/// <returns>The shared data storage.</returns>
		private static ISharedDataStorage SaveParseTreeOfPOU(RSA strongName, Guid objectGuid, ILMPreCompileSet precom, ICompiledPOU cpou, byte[] licensePassword, ISharedDataStorage sharedDataStorage, AuthZipArchive zipArchive) {
			if (cpou != null) {
				ChunkedMemoryStream buffer = new ChunkedMemoryStream();
				IArchiveWriter2 writer;
				if (licensePassword == null) {
					// Parse trees always use the encrypted binary writer. With a licence, the
					// result is additionally encrypted with the licence password.
					writer = CreateArchiveWriterForCompiledLibrary(buffer, ref sharedDataStorage, /*bEncrypted=*/true);
					((ILMCommandService2)APEnvironment.LMServiceProvider.CommandService).SaveParseTreeToArchive(precom, cpou, writer, sharedDataStorage);
				} else {
					Stream buffer2 = new ChunkedMemoryStream();
					writer = CreateArchiveWriterForCompiledLibrary(buffer2, ref sharedDataStorage, /*bEncrypted=*/true);
					((ILMCommandService2)APEnvironment.LMServiceProvider.CommandService).SaveParseTreeToArchive(precom, cpou, writer, sharedDataStorage);
					buffer2.Position = 0;
					EncryptionUtil.EncryptStream(buffer2, buffer, licensePassword);
					buffer2.Close();
				}
				buffer.Position = 0;
				ZipArchiveEntry ilmEntry = zipArchive.CreateEntry(objectGuid + ".ilm.auxiliary");
				using (Stream archiveStream = ilmEntry.Open()) {
					buffer.CopyTo(archiveStream);
					if (strongName != null) {
						buffer.Position = 0;
						// The signature entry is named after the parse tree entry, i.e.
						// "<guid>.ilm.auxiliary" plus AUX_SIGNATURE_EXT.
						StrongName.HashAndSign(zipArchive, buffer, strongName, ilmEntry.Name + StrongName.AUX_SIGNATURE_EXT);
					}
				}
			}
			return sharedDataStorage;
		}


		/// <summary>
		/// Creates an archive writerfor compiled library.
		/// </summary>
		/// <param name="zipStream">The zip stream.</param>
		/// <param name="sharedDataStorage">The shared data storage.</param>
		/// <param name="bEncrypted">If set to <c>true</c> encrypt the compiled library file.</param>
		/// <returns>An instance of an archive writer.</returns>
		private static IArchiveWriter2 CreateArchiveWriterForCompiledLibrary(Stream zipStream, ref ISharedDataStorage sharedDataStorage, bool bEncrypted = false) {
			IArchiveWriter2 writer = null;
			if (bEncrypted) {
				writer = APEnvironment.CreateNewEncryptedBinaryArchiveWriter();
			} else {
				writer = APEnvironment.CreateNewBinaryArchiveWriter();
			}
			Debug.Assert(writer != null);
			if (writer is IArchiveWriter4) {
				// Only wanted when saving compiled libraries.
				((IArchiveWriter4)writer).ForceNonGenericCollectionSerialization = true;
			}

			writer.Initialize(zipStream, Encoding.UTF32);
			// The first writer creates the storage and hands it back through ref, and later
			// writers reuse it. Callers therefore keep passing the same variable.
			if (sharedDataStorage == null) {
				sharedDataStorage = writer.CreateSharedDataStorage();
			}
			return writer;
		}


		/// <summary>
		/// Occurs when a managed library is about to be saved.
		/// </summary>
		public event EventHandler<CompiledLibrarySavingEventArgs> SavingCompiledLibrary;


		/// <summary>
		/// Raises the <see cref="SavingCompiledLibrary"/> event.
		/// </summary>
		/// <param name="args">The event argument.</param>
		private void OnManagedLibrarySaving(ImplementedCompiledLibrarySavingEventArgs args) {
			try {
				EventHandler<CompiledLibrarySavingEventArgs> eh = this.SavingCompiledLibrary;
				if (eh != null) {
					eh(this, args);
				}
			} finally {
				// This runs even if a handler throws, so the callback held by the args is finished
				// in any case.
				args.FinishCallbackIfNeeded();
			}
		}

		/// <summary>
		/// Creates a strong name file.
		/// </summary>
		/// <param name="path">The path.</param>
		public void CreateStrongNameFile(string path) {
			// A new RSA key pair is created and written together with its private key.
			byte[] result = StrongName.ToPrivateKeyBlob(RSA.Create());
			AuthFile.WriteAllBytes(path, result);
		}


		/// <summary>
		/// Loads a strong name file.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>The RSA key-pair.</returns>
		public RSA LoadStrongNameFile(string path) {
			return StrongName.FromPrivateKeyBlob(AuthFile.ReadAllBytes(path));
		}


		/// <summary>
		/// Gets the public key token.
		/// </summary>
		/// <param name="strongName">The strong name key pair.</param>
		/// <returns>The public key token.</returns>
		public string GetPublicKeyToken(RSA strongName) {
			return StrongName.GetPublicKeyToken(strongName);
		}


		/// <summary>
		/// Saves the primary project to a compiled library file (legacy format).
		/// </summary>
		/// <param name="stPath">Path of the library to create.</param>
		/// <exception cref="System.InvalidOperationException">Always.</exception>
		public void SavePrimaryProjectAsCompiledLibraryInLegacyFormat(string stPath) {
			throw new InvalidOperationException("No primary project available");
		}


		/// <summary>
		/// Checks project info object of the primary project.
		/// </summary>
		/// <exception cref="ApplicationException">If library title, version or company are missing.</exception>
		/// <param name="nProjectHandle">Handle of the primary project.</param>
		private static string CheckSufficientProjectInfo(int nProjectHandle) {
			if (!APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, Common.GUID_PROJECTINFOOBJECT)) {
				throw new ManagedLibraryNoProjectInfoException();
			}

			IMetaObject projectInfoMeta = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, Common.GUID_PROJECTINFOOBJECT);
			Debug.Assert(projectInfoMeta != null);
			IProjectInfoObject projectInfo = (IProjectInfoObject)projectInfoMeta.Object;
			Debug.Assert(projectInfo != null);
			string title = projectInfo.GetValue("Title") as string;
			IVersion ver = projectInfo.GetValue("Version") as IVersion;
			string company = projectInfo.GetValue("Company") as string;

			// Title and company must contain non-whitespace text, and the version must be an
			// IVersion.
			if (title == null || title.Trim().Length == 0) {
				throw new ManagedLibraryNoTitleException();
			}
			if (ver == null) {
				throw new ManagedLibraryNoVersionException();
			}
			if (company == null || company.Trim().Length == 0) {
				throw new ManagedLibraryNoCompanyException();
			}

			// The returned string is also used as the library title for OEM licensing and for the
			// browser cache.
			return $"{title}, {ver} ({company})";
		}


		/// <summary>
		/// Gets an object from the project info object.
		/// </summary>
		/// <typeparam name="T">Type of the object.</typeparam>
		/// <param name="projectInfo">The project info object.</param>
		/// <param name="key">The key.</param>
		/// <returns>The object or <c>null</c>, if it doesn't exist or is not of type <typeparamref name="T"/>.</returns>
		private static T GetProjectInfoValue<T>(IProjectInfoObject projectInfo, string key) {
			if (!projectInfo.ContainsValue(key))
				return default(T);
			object o = projectInfo.GetValue(key);
			// A value of another type reads as the default: false for bool, null for int?.
			return (o is T) ? (T)o : default(T);
		}


		/// <summary>
		/// Checks for conflicting settings of library compatibility versions for the primary project.
		/// </summary>
		/// <param name="projectHandle">The project handle of the primary project</param>
		/// <exception cref="ManagedLibraryNoProjectInfoException">If the primary project lacks a project info object.</exception>
		/// <exception cref="ManagedLibraryCompatibilityVersionException">If the primary project's current profile version is greater than the compiled library compatibility version.</exception>
		private static void CheckForConflictingLibraryCompatibilitySettings(int projectHandle) {
			if (!APEnvironment.ObjectMgr.ExistsObject(projectHandle, Common.GUID_PROJECTINFOOBJECT)) {
				throw new ManagedLibraryNoProjectInfoException();
			}

			IMetaObject projectInfoMeta = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, Common.GUID_PROJECTINFOOBJECT);
			Debug.Assert(projectInfoMeta != null);
			IProjectInfoObject projectInfo = (IProjectInfoObject)projectInfoMeta.Object;
			Debug.Assert(projectInfo != null);

			Profile requiredMinCompabilityVersion = GetCompiledLibraryCompatibilityVersionProfile(projectInfo);
			if (requiredMinCompabilityVersion == null) {
				return;
			}

			Profile projectProfile = ProfileOfProject(projectHandle);
			// A project whose profile cannot be resolved is rejected with the same exception as a
			// missing project info object.
			if (projectProfile == null) {
				throw new ManagedLibraryNoProjectInfoException();
			}
			ExactVersionConstraint comp1 = requiredMinCompabilityVersion.GetVersionConstraint(ProfileHelper.GUID_LIBMANOBJECTPLUGIN) as ExactVersionConstraint;
			ExactVersionConstraint comp2 = projectProfile.GetVersionConstraint(ProfileHelper.GUID_LIBMANOBJECTPLUGIN) as ExactVersionConstraint;

			if (comp2 != null && comp1 != null && comp2.Version > comp1.Version) {
				throw new ManagedLibraryCompatibilityVersionException();
			}
		}


		/// <summary>
		/// Gets the profile of the given project.
		/// </summary>
		/// <param name="projectHandle">The project handle of the project.</param>
		private static Profile ProfileOfProject(int projectHandle) {
			Profile profile;
			string stDeviceName;
			return APEnvironment.Engine.Projects.GetProjectByHandle(projectHandle).GetProfile(out profile, out stDeviceName) ? profile : null;
		}


		/// <summary>
		/// Gets info about licensing protection (dongle or OEM protected) from the project info
		/// </summary>
		/// <param name="projectHandle">The project handle.</param>
		/// <param name="password">Receives the password, or <c>null</c>, if no licensing protection is active.</param>
		/// <param name="infoData">Receives the licensing information, or <c>null</c>.</param>
		/// <param name="infoDataName">Receives the name of the licensing auxiliary, or <c>null</c>.</param>
		private static void GetLicensingInfo(int projectHandle, out byte[] password, out byte[] infoData, out string infoDataName) {
			if (!APEnvironment.ObjectMgr.ExistsObject(projectHandle, Common.GUID_PROJECTINFOOBJECT)) {
				throw new ManagedLibraryNoProjectInfoException();
			}

			IMetaObject projectInfoMeta = APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, Common.GUID_PROJECTINFOOBJECT);
			Debug.Assert(projectInfoMeta != null);
			IProjectInfoObject projectInfo = (IProjectInfoObject)projectInfoMeta.Object;
			Debug.Assert(projectInfo != null);


			// dongle protected?
			bool bActivateDongle = GetProjectInfoValue<bool>(projectInfo, "ActivateDongleLicensing");
			bool bActivateOEM = GetProjectInfoValue<bool>(projectInfo, "ActivateOEMLicensing");

			// Dongle licensing takes precedence when both flags are set.
			if (bActivateDongle) {
				// get encrypted password of the library
				int? firmCode = GetProjectInfoValue<int?>(projectInfo, "FirmCode");
				// FirmCode and ProductCode must be present as integers. A missing value aborts
				// before any dongle is accessed.
				if (firmCode == null) {
					throw new ManagedLibraryUnknownLicensingFirmCodeException();
				}

				string altFirmCodesRaw = GetProjectInfoValue<string>(projectInfo, "AlternativeFirmCodes");
				IEnumerable<uint> altFirmCodes = Enumerable.Empty<uint>();
				if (!string.IsNullOrEmpty(altFirmCodesRaw)) {
					altFirmCodes = Common.ParseFirmCodes(altFirmCodesRaw);
				}

				int? productCode = GetProjectInfoValue<int?>(projectInfo, "ProductCode");
				if (productCode == null) {
					throw new ManagedLibraryUnknownLicensingProductCodeException();
				}

				//encrypt the library with a random password
				password = EncryptionUtil.GenerateRandomBytes(32);

				//encrypt the password with the firm/product code
				byte[] encryptedPassword;
				// The same random 32-byte password is encrypted once per dongle: for the main firm
				// code and for each alternative firm code, all with the same product code.
				List<byte[]> altEncryptedPasswords = null;
				uint uiFirmCode = 0;
				try {
					uiFirmCode = (uint)firmCode.Value;
					using (CodeMeterDongle dongleForEncryption = CodeMeterDongle.FindByProductCode(uiFirmCode, (uint)productCode.Value, false, false)) {
						encryptedPassword = dongleForEncryption.Encrypt(password);
					}
					foreach (uint altCode in altFirmCodes) {
						if (altEncryptedPasswords == null) {
							altEncryptedPasswords = new List<byte[]>();
						}
						using (CodeMeterDongle altDongle = CodeMeterDongle.FindByProductCode(altCode, (uint)productCode.Value, false, false)) {
							altEncryptedPasswords.Add(altDongle.Encrypt(password));
						}
					}
				} catch {
					// Any failure while finding a dongle or encrypting is reported as a dongle
					// exception carrying the main firm code and the product code.
					throw new LibraryLicenseProtectionDongleException((int)uiFirmCode, productCode.Value);
				}

				//Save the Info and store it to the auxiliary
				StringBuilder stringBuilder = new StringBuilder();
				using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(stringBuilder))) {
					writer.Formatting = Formatting.Indented;
					writer.WriteStartElement("DongleInformation");
					// The auxiliary holds the codes and the base64-encoded encrypted passwords.
					// The alternative passwords are comma-separated, in the order of the
					// alternative firm codes.
					writer.WriteElementString("FirmCode", XmlConvert.ToString(firmCode.Value));
					writer.WriteElementString("ProductCode", XmlConvert.ToString(productCode.Value));
					writer.WriteElementString("EncryptedPassword", Convert.ToBase64String(encryptedPassword));
					if (altFirmCodes != null) {
						writer.WriteElementString("AlternativeFirmCodes", string.Join(",", altFirmCodes));
					}
					if (altEncryptedPasswords != null) {
						writer.WriteElementString("AlternativeEncryptedPasswords", string.Join(",", altEncryptedPasswords.Select(p => Convert.ToBase64String(p))));
					}
					writer.WriteEndElement();
				}
				infoData = Encoding.UTF8.GetBytes(stringBuilder.ToString());
				infoDataName = "__dongle_licensing__";
			} else if (bActivateOEM) {
				IOEMLibraryLicenseProvider license = APEnvironment.OEMLibraryLicenseProviderOrNull;
				if (license == null) {
					throw new LibraryLicenseProtectionProviderException();
				}

				//generate a new random pass
				password = EncryptionUtil.GenerateRandomBytes(32);

				//encrypt it with the OEM licensing service
				byte[] encryptedPassword;
				IDictionary<string, string> additionalEntries;
				// The OEM provider receives the "{title}, {version} ({company})" string.
				string stLibTitle = CheckSufficientProjectInfo(projectHandle);
				license.EncryptLicensePassword(stLibTitle, password, out encryptedPassword, out additionalEntries);

				//Save the Info and store it to the auxiliary
				StringBuilder stringBuilder = new StringBuilder();
				using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(stringBuilder))) {
					writer.Formatting = Formatting.Indented;
					writer.WriteStartElement("OEMLicenseInformation");

					// OEM-provided entries are written as elements before EncryptedPassword.
					if (additionalEntries != null) {
						foreach (KeyValuePair<string, string> currentEntry in additionalEntries) {
							writer.WriteElementString(currentEntry.Key, currentEntry.Value);
						}
					}
					writer.WriteElementString("EncryptedPassword", Convert.ToBase64String(encryptedPassword));
					writer.WriteEndElement();
				}
				infoData = Encoding.UTF8.GetBytes(stringBuilder.ToString());
				infoDataName = "__oem_licensing__";
			} else {
				// Without protection all three outputs are null. Callers use this to skip
				// encryption and the licensing and browser cache entries.
				password = null;
				infoData = null;
				infoDataName = null;
			}
		}


		/// <summary>
		/// Checks whether is documentation is available for a project.
		/// </summary>
		/// <param name="nProjectHandle">The project handle.</param>
		public static bool CheckHasDocumentation(int nProjectHandle) {
			if (!APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, Common.GUID_PROJECTINFOOBJECT)) {
				throw new ManagedLibraryNoProjectInfoException();
			}

			IProjectInfoObject projectInfo = null;
			try {
				IMetaObject projectInfoMeta = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, Common.GUID_PROJECTINFOOBJECT);
				Debug.Assert(projectInfoMeta != null);
				projectInfo = (IProjectInfoObject)projectInfoMeta.Object;
				Debug.Assert(projectInfo != null);
			} catch {
				// Any failure while reading the object is reported as a missing project info
				// object.
				throw new ManagedLibraryNoProjectInfoException();
			}

			// documentation in reST format?
			if (projectInfo.ContainsValue("DocFormat")) {
				string stDocFormat = projectInfo.GetValue("DocFormat") as string;
				if (!string.IsNullOrEmpty(stDocFormat)) {
					// The comparison is case-insensitive: RESTRUCTUREDTEXT or REST. Any other or
					// missing DocFormat means no documentation step.
					if (stDocFormat.ToUpperInvariant() == "RESTRUCTUREDTEXT" || stDocFormat.ToUpperInvariant() == "REST") {
						return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Gets the library profile manager.
		/// </summary>
		/// <value>
		/// The library profile manager.
		/// </value>
		public ILibraryProfileManager LibraryProfileMgr {
			get { return _libraryProfileMgr; }
		}


		/// <summary>
		/// Gets the library browser.
		/// </summary>
		/// <param name="callback">Used to provide progress information. May be null if no progress monitoring is required.</param>
		/// <returns>
		/// The library browser.
		/// </returns>
		public ILibraryBrowser GetLibraryBrowser(IProgressCallback callback) {
			return new GlobalLibraryBrowser(this, callback, false);
		}


		/// <summary>
		/// Gets the library browser.
		/// </summary>
		/// <param name="callback">Used to provide progress information. May be null if no progress monitoring is required.</param>
		/// <param name="newestVersionsOnly">If true, only return the newest available version for each library (even if there are older versions of the library)</param>
		/// <returns>
		/// The library browser.
		/// </returns>
		public ILibraryBrowser GetLibraryBrowser(IProgressCallback callback, bool newestVersionsOnly) {
			return new GlobalLibraryBrowser(this, callback, newestVersionsOnly);
		}


		/// <summary>
		/// Moves the blacklist managed libraries in all repositories into a quarantine folder below the repository. Only OEM specific blacklist entries are taken care of.
		/// </summary>
		/// <returns>The <c>returned string array contains the display names of the libraries that were moved into quarantine.</c></returns>
		public string[] MoveBlacklistLibrariesIntoQuarantine(IProgressCallback callback) {
			IManagedLibraryRepository[] repos = GetAllRepositories();

			string[] blacklistedEntries = _libraryProfileMgr.Blacklist.GetEntries();
			if (callback != null) {
				// The task size is repositories × entries, e.g. 3 repositories and 4 entries give
				// 12. Progress is reported only for libraries that are actually found.
				callback.NextTask(Strings.MovingBlacklistLibrariesIntoQuarantineTask, repos.Length * blacklistedEntries.Length, Strings.MovingBlacklistLibrariesIntoQuarantineUnit);
			}

			//create list for result
			LList<string> resultLibraries = new LList<string>();
			foreach (string currentEntry in blacklistedEntries) {
				foreach (IManagedLibraryRepository currentRepros in repos) {
					try {
						IManagedLibrary library = GetLibrary(currentRepros, currentEntry);
						// Only repositories implementing IManagedLibraryRepository4 can
						// quarantine, and others are passed over. Errors are ignored per
						// repository, so one failing repository does not stop the rest.
						if (library != null && currentRepros is IManagedLibraryRepository4) {
							if (callback != null) {
								callback.TaskProgress(library.DisplayName);
							}
							var repo = (IManagedLibraryRepository4)currentRepros;
							repo.MoveLibraryIntoQuarantine(library);
							// Result entries have the form "repository name: library display
							// name".
							resultLibraries.Add($"{currentRepros.Name}: {library.DisplayName}");
						}
					} catch {
						// ignore errors for multi repository search
					}
				}
			}

			resultLibraries.Sort();

			//Send list again to OEM
			if (APEnvironment.Engine.OEMCustomization.HasValue("LibManObject", "MoveBlacklistLibrariesIntoQuarantine")) {
				Action<IEnumerable<string>> tellOemBlacklistLibrariesRemoved = APEnvironment.Engine.OEMCustomization.GetValue("LibManObject", "MoveBlacklistLibrariesIntoQuarantine") as Action<IEnumerable<string>>;
				// The OEM callback, if registered as Action<IEnumerable<string>>, receives the
				// sorted list.
				if (tellOemBlacklistLibrariesRemoved != null) {
					tellOemBlacklistLibrariesRemoved(resultLibraries);
				}
			}

			return resultLibraries.ToArray();
		}


		/// <summary>
		/// Occurs after a library has been installed.
		/// </summary>
		public event EventHandler<GlobalManagedLibraryEventArgs> Installed;
		
		/// <summary>
		/// Occurs after a library has been uninstalled.
		/// </summary>
		public event EventHandler<GlobalManagedLibraryEventArgs> Uninstalled;
		#endregion


		#region IManagedLibraryManager2 Members

		/// <summary>
		/// Begins a compound repository operation. During such an operation, no file-based strong consistency verification is performed, and <see cref="CompoundOperationFinished"/> is not raised. 
		/// Warning: Use of this method invokes undefined behavior if the repository is in a compound operation already.
		/// </summary>
		/// <param name="repos">Repository.</param>
		public void BeginCompoundOperation(IManagedLibraryRepository repos) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			mgrepos.BeginCompoundOperation();
		}


		/// <summary>
		/// Ends a compound repository operation. During such an operation, no file-based strong consistency verification is performed, and <see cref="CompoundOperationFinished"/> is not raised. 
		/// Warning: Use of this method invokes undefined behavior if the repository is not in a compound operation.
		/// </summary>
		/// <param name="repos">Repository.</param>
		public void EndCompoundOperation(IManagedLibraryRepository repos) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			mgrepos.EndCompoundOperation();
		}


		/// <summary>
		/// Check whether the repository is currently in the middle of a compound operation (started using <see cref="BeginCompoundOperation(IManagedLibraryRepository)"/>).
		/// </summary>
		/// <param name="repos">Repository.</param>
		///	<returns>true if the repository is in compound operation mode, false otherwise.</returns>
		public bool IsInCompoundOperation(IManagedLibraryRepository repos) {
			AbstractManagedLibraryRepository mgrepos = repos as AbstractManagedLibraryRepository;
			if (!(repos is AbstractManagedLibraryRepository)) {
				throw new ArgumentNullException("repos");
			}
			return mgrepos.IsInCompoundOperation;
		}


		/// <summary>
		/// Raises the <see cref="Installed"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnInstalled(GlobalManagedLibraryEventArgs e) {
			GlobalManagedLibraryEventArgs args = e;
			this.Installed?.Invoke(this, args);
		}

		/// <summary>
		/// Raises the <see cref="Uninstalled"/> event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnUninstalled(GlobalManagedLibraryEventArgs e) {
			GlobalManagedLibraryEventArgs args = e;
			this.Uninstalled?.Invoke(this, args);
		}


		/// <summary>
		/// Handles <see cref="ReliableRepositoryEvents.Installed"/> events.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event arguments.</param>
		private void HandleInstalled(object sender, ReliableRepositoryEventArgs e) {
			// forward events to the repository (if the repository is unimportant for the consumers...)
			IManagedLibraryRepository repository = this.FindRepositoryByLibraryPath(e.Path);
			(repository as AbstractManagedLibraryRepository)?.HandleInstalled(e);

			// cascade event to the type library loader component...
			APEnvironment.LibraryLoader.HandleInstalled(e);

			// propagate the installed event outwards...
			GlobalManagedLibraryEventArgs e2 = new GlobalManagedLibraryEventArgs(e.DisplayName, repository);
			// Raised even when no repository contains the path; the repository in the args is then
			// null.
			this.OnInstalled(e2);
		}


		/// <summary>
		/// Handles <see cref="ReliableRepositoryEvents.Uninstalled"/> events.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event arguments.</param>
		private void HandleUninstalled(object sender, ReliableRepositoryEventArgs e) {
			// forward events to the repository (if the repository is unimportant for the consumers...)
			IManagedLibraryRepository repository = this.FindRepositoryByLibraryPath(e.Path);
			if (repository is AbstractManagedLibraryRepository) {
				((AbstractManagedLibraryRepository)repository).HandleUninstalled(e);
			}

			// cascade event to the type library loader component...
			APEnvironment.LibraryLoader.HandleUninstalled(e);

			// propagate the uninstalled event outwards...
			GlobalManagedLibraryEventArgs e2 = new GlobalManagedLibraryEventArgs(e.DisplayName, repository);
			this.OnUninstalled(e2);
		}


		/// <summary>
		/// Handles <see cref="DongleWatcher.Changed"/> events.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event arguments.</param>
		private void HandleDongleChanged(object sender, DongleWatcherEventArgs e) {
			// cascade event to the type library loader component...
			APEnvironment.LibraryLoader.HandleDongleChanged(e);
		}


		/// <summary>
		/// Finds the repository that contains the specified library path.
		/// </summary>
		/// <param name="path">Path to search (can be <c>null</c>).</param>
		/// <returns>The repository or <c>null</c>, if no such repository exists.</returns>
		private IManagedLibraryRepository FindRepositoryByLibraryPath(string path) {
			// Paths are compared in canonical form on both sides.
			path = (path != null) ? Common.CanonicalizePath(path) : string.Empty;

			foreach (IManagedLibraryRepository current in this._repositories) {
				string stCanonicalRootFolder = Common.CanonicalizePath(current.RootFolder);
				// All repositories are searched, including disabled ones. The first whose
				// canonical root is a prefix of the path wins, so list order matters for nested
				// roots.
				if (path.StartsWith(stCanonicalRootFolder)) {
					return current;
				}
			}
			return null;
		}
		#endregion


		#region IManagedLibraryManager3 Members

		/// <summary>
		/// Initiates a new library resolution process. All subsequent calls to <see cref="FindLibrary(ILibraryResolutionContext, string, out IManagedLibraryRepository)"/>
		/// can be directed against that context (but not other contexts).
		/// </summary>
		/// <returns>The context.</returns>
		public ILibraryResolutionContext CreateResolutionContext() {
			return new LibraryResolutionContext();
		}

		#endregion


		#region IManagedLibraryManager4 Members

		/// <summary>
		/// Gets the file extension of a compiled library type.
		/// </summary>
		/// <param name="nProjectHandle">The project handle.</param>
		/// <returns>Returns the compiled library file extension "compiled-library-v3" if the compiled library is store in the new format, otherwise "compiled-library".</returns>
		internal string GetCompiledLibraryFileExtension(int nProjectHandle) {
			// Follows the same rules as saving: "compiled-library-v3" for the new signed format,
			// otherwise "compiled-library". May throw the same exceptions as
			// IsSignedCompiledLibraryInNewFormat.
			if (IsSignedCompiledLibraryInNewFormat(nProjectHandle))
				return "compiled-library-v3";
			else
				return "compiled-library";
		}

		#endregion

		#region IManagedLibraryManager5 Members

		/// <summary>
		/// Gets the library documentation provider
		/// </summary>
		/// <value>
		/// The library documentation provider
		/// </value>
		public ILibraryDocumentationProvider DocumentationProvider {
			get {
				// Created on first access and reused. SavePrimaryProjectAsCompiledLibrary casts it
				// to DocumentationProvider.
				if (this._libDocProvider == null) {
					this._libDocProvider = new DocumentationProvider();
				}
				return this._libDocProvider;
			}
		}

		#endregion

		#region IManagedLibraryManager9 Members

		public IRepositoryList AllRepositoriesIncludingDisabled {
			get {
				// Exposes the full list, including disabled repositories, unlike the index-based
				// members.
				return this._repositories;
			}
		}
		#endregion
	}
}
