using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The managed library manager as far as the built parts call it: the library repository of this
	/// installation (the folder Libraries beside the program) and the library files in it, each named
	/// by the project information it holds ("Title, Version (Company)").
	/// </summary>
	[TypeGuid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}")]
	public class ManagedLibraryManager : IManagedLibraryManager2
	{
		private readonly IManagedLibraryRepository[] _repositories =
		{
			new FolderLibraryRepository("System", Path.Combine(ComponentManager.Singleton.RootFolder, "Libraries"))
		};

		private static readonly HashSet<string> s_compoundOperations = new HashSet<string>();

		/// <summary>The repositories in a compound operation, by their folder (for every instance of the manager).</summary>
		public void BeginCompoundOperation(IManagedLibraryRepository repos)
		{
			if (!s_compoundOperations.Add(repos.RootFolder))
				throw new InvalidOperationException("The repository '" + repos.Name + "' is in a compound operation already.");
		}

		public void EndCompoundOperation(IManagedLibraryRepository repos)
		{
			s_compoundOperations.Remove(repos.RootFolder);
		}

		public bool IsInCompoundOperation(IManagedLibraryRepository repos) => s_compoundOperations.Contains(repos.RootFolder);

		public IManagedLibraryRepository[] GetAllRepositories() => (IManagedLibraryRepository[])_repositories.Clone();

		public IManagedLibrary[] GetAllLibraries(bool bExcludeShadowedLibs)
		{
			List<IManagedLibrary> libraries = new List<IManagedLibrary>();
			foreach (IManagedLibraryRepository repos in _repositories)
			{
				foreach (IManagedLibrary library in GetAllLibraries(repos))
				{
					if (!bExcludeShadowedLibs || !libraries.Any(l => l.DisplayName == library.DisplayName))
						libraries.Add(library);
				}
			}
			return libraries.ToArray();
		}

		public IManagedLibrary[] GetAllLibraries(IManagedLibraryRepository repos)
		{
			if (!Directory.Exists(repos.RootFolder))
				return new IManagedLibrary[0];
			return Directory.GetFiles(repos.RootFolder, "*.library").Select(InstalledLibrary.Read).Where(l => l != null).ToArray();
		}

		public IManagedLibrary FindLibrary(string stDisplayName, out IManagedLibraryRepository repos)
		{
			foreach (IManagedLibraryRepository candidate in _repositories)
			{
				IManagedLibrary[] libraries = GetAllLibraries(candidate);
				IManagedLibrary library = libraries.FirstOrDefault(l => l.DisplayName == stDisplayName)
					?? (stDisplayName.Contains(", * (") ? libraries.Where(l => Matches(l, stDisplayName)).OrderByDescending(l => ((InstalledLibrary)l).Version).FirstOrDefault() : null);
				if (library != null)
				{
					repos = candidate;
					return library;
				}
			}
			repos = null;
			return null;
		}

		public IManagedLibrary FindLibrary(ILibraryResolutionContext ctx, string displayName, out IManagedLibraryRepository repos)
		{
			return FindLibrary(displayName, out repos);
		}

		public string GetFilePath(IManagedLibrary managedLibrary) => (managedLibrary as InstalledLibrary)?.FilePath;

		/// <summary>No library of these repositories names a category.</summary>
		public ILibraryCategory GetLibraryCategory(Guid categoryId) => null;

		/// <summary>"Title, * (Company)" matches every version of that title and company.</summary>
		private static bool Matches(IManagedLibrary library, string stPattern)
		{
			InstalledLibrary installed = (InstalledLibrary)library;
			return stPattern == installed.Title + ", * (" + installed.Company + ")";
		}

		private class FolderLibraryRepository : IManagedLibraryRepository
		{
			internal FolderLibraryRepository(string stName, string stRootFolder)
			{
				Name = stName;
				RootFolder = stRootFolder;
			}

			public string Name { get; }

			public string RootFolder { get; }

			public override string ToString() => Name;
		}

		private class InstalledLibrary : IManagedLibrary
		{
			internal string FilePath { get; private set; }

			internal string Title { get; private set; }

			internal Version Version { get; private set; }

			internal string Company { get; private set; }

			public string DisplayName => Title + ", " + Version + " (" + Company + ")";

			/// <summary>The library of the file, or null where the file holds no title and version.</summary>
			internal static IManagedLibrary Read(string stPath)
			{
				IDictionary objects;
				using (Stream stream = File.OpenRead(stPath))
				{
					XmlArchiveReader reader = new XmlArchiveReader();
					reader.Initialize(stream);
					objects = reader.Load() as IDictionary;
				}
				IProjectInfoObject info = objects?.Values.OfType<IProjectInfoObject>().FirstOrDefault();
				Version version;
				if (info == null || !(info.GetValue("Title") is string stTitle) || !Version.TryParse(info.GetValue("Version")?.ToString(), out version))
					return null;
				return new InstalledLibrary { FilePath = stPath, Title = stTitle, Version = version, Company = info.GetValue("Company") as string };
			}
		}
	}
}
