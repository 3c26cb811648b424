using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// A repository that is a folder of library files: a library is installed by copying its file to
	/// COMPANY/TITLE/VERSION/ below the root folder, and found by its display name among the
	/// library files below the root.
	/// </summary>
	public abstract class AbstractFileBasedManagedLibraryRepository : AbstractManagedLibraryRepository, IManagedLibraryRepository6
	{
		[DefaultSerialization("RootFolder")]
		private string _stRootFolder;
		[DefaultSerialization("Name")]
		private string _stName;
		[DefaultSerialization("Enabled")]
		private bool _bEnabled = true;

		private List<ManagedLibrary> _cache;
		private int _nCompoundDepth;

		protected AbstractFileBasedManagedLibraryRepository()
		{
		}

		protected AbstractFileBasedManagedLibraryRepository(string stRootFolder, string stName)
		{
			_stRootFolder = stRootFolder;
			_stName = stName;
		}

		public override string RootFolder
		{
			get { return _stRootFolder; }
			set { _stRootFolder = value; _cache = null; }
		}

		public override string Name
		{
			get { return _stName; }
			set { _stName = value; }
		}

		public bool Enabled
		{
			get { return _bEnabled; }
			set { _bEnabled = value; }
		}

		/// <summary>The file extensions of library files (plain and compiled).</summary>
		internal static IEnumerable<string> LibraryExtensions => new[] { "library" }.Concat(ManagedLibraryManager.COMPILED_LIB_EXTENSIONS);

		/// <summary>A result after which the repository only drops its cache, without telling the user.</summary>
		public static bool IsConsistencyResultToIgnoreSilently(EConsistencyResult result) => result == EConsistencyResult.CacheOutdated;

		private List<ManagedLibrary> Libraries
		{
			get
			{
				if (_cache == null || _nCompoundDepth == 0)
				{
					List<ManagedLibrary> libraries = new List<ManagedLibrary>();
					if (Directory.Exists(_stRootFolder))
					{
						foreach (string stFile in Directory.GetFiles(_stRootFolder, "*.*", SearchOption.AllDirectories)
							.Where(f => LibraryExtensions.Any(e => f.EndsWith("." + e, StringComparison.OrdinalIgnoreCase))
								&& !f.Substring(_stRootFolder.Length).Split(Path.DirectorySeparatorChar).Contains(QUARANTINE_FOLDER)))
						{
							try
							{
								ManagedLibrary library = new ManagedLibrary(stFile);
								library.ProjectInfo.GetType();
								libraries.Add(library);
							}
							catch (Exception)
							{
								// a file that is no library is not one of the repository's
							}
						}
					}
					_cache = libraries;
				}
				return _cache;
			}
		}

		private const string QUARANTINE_FOLDER = "__quarantine__";

		public override EConsistencyResult CheckConsistency(out string[] messages)
		{
			List<string> problems = new List<string>();
			if (Directory.Exists(_stRootFolder))
			{
				foreach (IGrouping<string, ManagedLibrary> twice in Libraries.GroupBy(l => l.DisplayName, StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1))
					problems.Add(string.Format(Strings.ConsistencyLibraryTwice, twice.Key, string.Join(", ", twice.Select(l => l.Path))));
			}
			messages = problems.ToArray();
			return problems.Count == 0 ? EConsistencyResult.Consistent : EConsistencyResult.Inconsistent;
		}

		internal override void DeleteCache() => _cache = null;

		public override int GetLibraryCount() => Libraries.Count;

		/// <summary>The library of the display name; a version "*" gives the newest of that title and company.</summary>
		public override IManagedLibrary GetLibrary(string stDisplayName)
		{
			string stTitle, stCompany;
			IVersion parsed;
			if (!Common.ParseDisplayName(stDisplayName, out stTitle, out parsed, out stCompany))
				return null;
			Version version = parsed.ToVersion();
			IEnumerable<ManagedLibrary> candidates = Libraries.Where(l => string.Equals(l.Title, stTitle, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(l.Company, stCompany, StringComparison.OrdinalIgnoreCase));
			return version == null ? candidates.OrderByDescending(l => l.Version).FirstOrDefault() : candidates.FirstOrDefault(l => l.Version == version);
		}

		public override IManagedLibrary[] GetAllLibraries() => Libraries.Cast<IManagedLibrary>().ToArray();

		/// <summary>The categories that the libraries name in their project information.</summary>
		public ILibraryCategory[] GetLibraryCategories() =>
			Libraries.SelectMany(l => l.ProjectInfo.GetValue("LibraryCategories") as ILibraryCategory[] ?? new ILibraryCategory[0]).ToArray();

		public override string GetFilePath(IManagedLibrary managedLibrary) => (managedLibrary as ManagedLibrary)?.Path;

		public IManagedLibrary InstallLibrary(string stPath, bool bOverwrite) => InstallLibrary(stPath, bOverwrite ? (QueryOverwriteDelegate)(names => true) : (names => false));

		/// <summary>Copies the library file into the repository; where that version is installed, the callback decides (no callback: it is not overwritten).</summary>
		public IManagedLibrary InstallLibrary(string stPath, QueryOverwriteDelegate queryOverwriteCallback)
		{
			if (!Editable)
				throw new InvalidOperationException(Strings.RepositoryNotEditable);
			ManagedLibrary library = new ManagedLibrary(stPath);
			library.ProjectInfo.GetType();
			ManagedLibrary existing = GetLibrary(library.DisplayName) as ManagedLibrary;
			if (existing != null)
			{
				if (queryOverwriteCallback == null || !queryOverwriteCallback(new[] { existing.DisplayName, library.DisplayName }))
					return existing;
				File.Delete(existing.Path);
			}
			string stFolder = Path.Combine(_stRootFolder, Common.MakeValidIdentifier(library.Company), Common.MakeValidIdentifier(library.Title), library.Version.ToString());
			Directory.CreateDirectory(stFolder);
			string stTarget = Path.Combine(stFolder, Path.GetFileName(stPath));
			File.Copy(stPath, stTarget, true);
			_cache = null;
			ManagedLibrary installed = (ManagedLibrary)GetLibrary(library.DisplayName);
			OnInstalled(new ManagedLibraryEventArgs(installed));
			return installed;
		}

		public override void UninstallLibrary(IManagedLibrary library)
		{
			if (!Editable)
				throw new InvalidOperationException(Strings.RepositoryNotEditable);
			ManagedLibrary installed = GetLibrary(library.DisplayName) as ManagedLibrary;
			if (installed == null)
				throw new ManagedLibraryNotInstalledException(library.DisplayName);
			// The event names the file, so it is raised while the library is still there.
			ManagedLibraryEventArgs e = new ManagedLibraryEventArgs(installed);
			File.Delete(installed.Path);
			_cache = null;
			OnUninstalled(e);
		}

		public override void MoveLibraryIntoQuarantine(IManagedLibrary library)
		{
			ManagedLibrary installed = GetLibrary(library.DisplayName) as ManagedLibrary;
			if (installed == null)
				return;
			string stFolder = Path.Combine(_stRootFolder, QUARANTINE_FOLDER);
			Directory.CreateDirectory(stFolder);
			File.Move(installed.Path, Path.Combine(stFolder, Path.GetFileName(installed.Path)));
			_cache = null;
		}

		public override void Destroy()
		{
			_cache = null;
			_stRootFolder = null;
		}

		public override bool CheckAvailability(bool bThrowOnFailure)
		{
			bool bAvailable = _stRootFolder != null && Directory.Exists(_stRootFolder);
			if (!bAvailable && bThrowOnFailure)
				throw new DirectoryNotFoundException(string.Format(Strings.RepositoryNotAvailable, Name, _stRootFolder));
			return bAvailable;
		}

		private string LibraryProfilePath => Path.Combine(_stRootFolder, "LibraryProfiles.xml");

		public override Stream CreateLibraryProfileStream()
		{
			Directory.CreateDirectory(_stRootFolder);
			return File.Create(LibraryProfilePath);
		}

		public override Stream OpenLibraryProfileStream() => File.Exists(LibraryProfilePath) ? File.OpenRead(LibraryProfilePath) : null;

		public override void HandleInstalled(ReliableRepositoryEventArgs e) => _cache = null;

		public override void HandleUninstalled(ReliableRepositoryEventArgs e) => _cache = null;

		public override void BeginCompoundOperation() => _nCompoundDepth++;

		public override void EndCompoundOperation()
		{
			if (_nCompoundDepth > 0)
				_nCompoundDepth--;
		}

		public override bool IsInCompoundOperation => _nCompoundDepth > 0;

		public override bool OmitUpdateLibraryBrowserCache { get; set; }
	}

	/// <summary>A repository that the installation provides (the default one, when the options name none).</summary>
	public class SystemManagedLibraryRepository : AbstractFileBasedManagedLibraryRepository
	{
		/// <summary>The default system repository: the folder "Libraries" beside the program (its plug-in folder).</summary>
		public SystemManagedLibraryRepository()
			: base(Path.Combine(PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.RootFolder, "Libraries"), Strings.SystemRepositoryName)
		{
		}

		public SystemManagedLibraryRepository(string stRootFolder, string stName) : base(stRootFolder, stName)
		{
		}

		public override bool Editable => true;
	}

	/// <summary>A repository that the user added: a folder of the user's.</summary>
	public class UserDefinedManagedLibraryRepository : AbstractFileBasedManagedLibraryRepository
	{
		private UserDefinedManagedLibraryRepository()
		{
		}

		public UserDefinedManagedLibraryRepository(string stRootFolder, string stName) : base(stRootFolder, stName)
		{
		}

		public override bool Editable => true;
	}
}
