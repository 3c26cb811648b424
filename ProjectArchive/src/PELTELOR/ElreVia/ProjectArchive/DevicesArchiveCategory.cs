using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// The device descriptions of an archive: each item is a description file, installed on
	/// extraction into the chosen device repository.
	/// </summary>
	[TypeGuid("{6E0B3C1D-2A4F-4B7E-8C91-D5F2A7B3E046}")]
	public class DevicesArchiveCategory : IProjectArchiveCategory
	{
		public string Text => Properties.Resources.DevicesCategory;

		public bool SelectByDefault => true;

		/// <summary>A project's devices are not kept as files here: none to archive.</summary>
		public string[] GetArchiveItemIds(int nProjectHandle) => new string[0];

		public string GetArchiveItemDisplayName(string stId) => Path.GetFileNameWithoutExtension(stId);

		public void ExtractArchiveItem(string stId, Stream data, string stDeviceRepositoryPath, string stLibraryRepositoryPath)
		{
			IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
			IRepositorySource source = stDeviceRepositoryPath == null ? repository.Sources.FirstOrDefault() : repository.Sources.FirstOrDefault(s => s.LocationUrl == stDeviceRepositoryPath);
			if (source == null)
				throw new DirectoryNotFoundException(string.Format(Properties.Resources.NoDeviceRepository, stDeviceRepositoryPath));
			repository.ImportDevice(data, source, stId);
		}
	}
}
