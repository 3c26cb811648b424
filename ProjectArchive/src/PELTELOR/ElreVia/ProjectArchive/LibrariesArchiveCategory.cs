using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// The library files of an archive: each item is a library file, written on extraction into the
	/// folder of the chosen library repository.
	/// </summary>
	[TypeGuid("{9B4D2E7A-1C3F-4A85-B6E0-7F2D8C5A3B19}")]
	public class LibrariesArchiveCategory : IProjectArchiveCategory
	{
		private static readonly System.Guid GUID_MANAGEDLIBRARYMANAGER = new System.Guid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}");

		public string Text => Properties.Resources.LibrariesCategory;

		public bool SelectByDefault => true;

		/// <summary>A project's libraries are not kept as files here: none to archive.</summary>
		public string[] GetArchiveItemIds(int nProjectHandle) => new string[0];

		public string GetArchiveItemDisplayName(string stId) => Path.GetFileNameWithoutExtension(stId);

		public void ExtractArchiveItem(string stId, Stream data, string stDeviceRepositoryPath, string stLibraryRepositoryPath)
		{
			string stFolder = stLibraryRepositoryPath ?? ComponentManager.Singleton.CreateInstance<IManagedLibraryManager>(GUID_MANAGEDLIBRARYMANAGER).GetAllRepositories().First().RootFolder;
			Directory.CreateDirectory(stFolder);
			using (Stream file = File.Create(Path.Combine(stFolder, Path.GetFileName(stId))))
				data.CopyTo(file);
		}
	}
}
