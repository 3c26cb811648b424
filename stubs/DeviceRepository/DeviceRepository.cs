// Stand-in for the IDE platform: the device repository. On first use it reads the device descriptions
// (*.xml) of the folder Devices beside the launcher; a file that is no description is reported as a
// warning and skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceRepository
{
    [TypeGuid("{7D2C9B40-5E6A-4F13-9B8C-0A1E2F3D4C95}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceObject.IDeviceRepository")]
    public class DeviceRepository : IDeviceRepository7
    {
        private List<DeviceDescription> _devices;

        public DeviceRepository()
        {
            Sources = new List<IRepositorySource> { new RepositorySource("Devices", Path.Combine(ComponentManager.Singleton.RootFolder, "Devices")) };
        }

        /// <summary>The descriptions, read on first use, when the message storage and its listeners are there to take the warnings.</summary>
        private List<DeviceDescription> Devices
        {
            get
            {
                if (_devices != null)
                    return _devices;
                _devices = new List<DeviceDescription>();
                string stFolder = ((RepositorySource)Sources[0]).Folder;
                if (!Directory.Exists(stFolder))
                    return _devices;
                foreach (string stFile in Directory.GetFiles(stFolder, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    try
                    {
                        DeviceDescription description = DeviceDescription.Load(stFile);
                        if (GetDevice(description.DeviceIdentification) != null)
                            throw new FormatException(Path.GetFileName(stFile) + ": the device " + description.DeviceIdentification + " is installed already.");
                        _devices.Add(description);
                    }
                    catch (FormatException e)
                    {
                        SystemInstances.MessageStorage?.AddMessage(BatchMessageCategory.Instance, new Message(e.Message, Severity.Warning));
                    }
                }
                return _devices;
            }
        }

        public IList<IRepositorySource> Sources { get; }

        public IDeviceIdentification CreateDeviceIdentification(int nType, string stId, string stVersion)
        {
            return new DeviceIdentification(nType, stId, stVersion);
        }

        public IDeviceDescription GetDevice(IDeviceIdentification identification)
        {
            return Devices.FirstOrDefault(d => d.DeviceIdentification.Equals(identification));
        }

        public IDeviceDescription[] GetAllDevices()
        {
            return Devices.ToArray<IDeviceDescription>();
        }

        public IDeviceCollection GetAllDevices(IDeviceCatalogueFilter filter)
        {
            return new DeviceCollection(GetAllDevices().Where(d => filter == null || filter.Match(d)));
        }

        /// <summary>Installs the description in memory; a device that is installed already is refused.</summary>
        public IDeviceIdentification ImportDevice(Stream stream, IRepositorySource source, string stPath)
        {
            MemoryStream data = new MemoryStream();
            stream.CopyTo(data);
            data.Position = 0;
            DeviceDescription description = DeviceDescription.Load(data, stPath);
            if (GetDevice(description.DeviceIdentification) != null)
                throw new InvalidOperationException("The device " + description.DeviceIdentification + " is installed already.");
            Devices.Add(description);
            // a description made without a file (a DTM's, for one) is saved under its id and version
            string stName = Path.GetFileName(stPath);
            if (string.IsNullOrEmpty(stName))
                stName = string.Concat((description.DeviceIdentification.Id + "_" + description.DeviceIdentification.Version).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)) + ".xml";
            _imported.Add(Tuple.Create((RepositorySource)source, stName, data.ToArray()));
            DescriptionInstalled?.Invoke(this, new DeviceRepositoryEventArgs(source, description.DeviceIdentification));
            return description.DeviceIdentification;
        }

        private readonly List<Tuple<RepositorySource, string, byte[]>> _imported = new List<Tuple<RepositorySource, string, byte[]>>();

        /// <summary>Writes the descriptions installed since the start (or the last save) into their source's folder, where the next start reads them.</summary>
        public void SaveDeviceCache()
        {
            foreach (Tuple<RepositorySource, string, byte[]> imported in _imported)
            {
                Directory.CreateDirectory(imported.Item1.Folder);
                File.WriteAllBytes(Path.Combine(imported.Item1.Folder, imported.Item2), imported.Item3);
            }
            _imported.Clear();
        }

        public event DescriptionEventHandler DescriptionInstalled;

#pragma warning disable CS0067 // this stand-in updates and removes no description
        public event DescriptionEventHandler DescriptionUpdated;

        public event DescriptionEventHandler DescriptionUninstalled;

        public event DescriptionCancelEventHandler DescriptionUpdating;
#pragma warning restore CS0067
    }
}
