using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// "device scan DEVICE" (or Tools > Scan for devices on the device selected in the project tree)
    /// scans the bus below a device of the project with the scanner of the first bus plug-in
    /// (ICustomDeviceScannerFactory) that knows it, else with the scanner factory that the device
    /// names: a gateway that scans the bus itself (IScannerGateway), or one that reads the reply of the
    /// scan service of the controller above (IDeviceScannerFactory4 with IScanResultProvider); and adds
    /// the devices found below it.
    /// </summary>
    [TypeGuid("{9A4C1E73-5B2D-4E8F-A617-3C0D9E2B8F41}")]
    public class ScanDeviceCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "device", "scan" };

        public string Name => "Scan for devices";

        public string Description => "Scans the bus below a device and takes the devices found into the project.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => true;

        /// <summary>The path of the object selected in the project tree.</summary>
        public string[] CreateBatchArguments()
        {
            Frame frame = SystemInstances.Engine.Frame as Frame;
            if (!(frame?.ProjectTree.SelectedNode?.Tag is Guid))
                throw new InvalidOperationException("Select the device whose bus to scan in the project tree.");
            return new[] { ObjectPaths.PathOf((Guid)frame.ProjectTree.SelectedNode.Tag) };
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the device whose bus to scan.");
            IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0])).Object as IDeviceObject;
            if (device == null)
                throw new ArgumentException("'" + arguments[0] + "' is no device.");
            ComponentManager cm = ComponentManager.Singleton;
            ICustomDeviceScanner scanner = cm.GetTypeGuids(typeof(ICustomDeviceScannerFactory))
                .Select(g => cm.CreateInstance<ICustomDeviceScannerFactory>(g).CreateDeviceScanner(device)).FirstOrDefault(s => s != null);
            if (scanner != null)
            {
                scanner.ScanDevice(device);
                return;
            }
            // The gateway's factory answers for the device selected in the project: the named device is selected first.
            SelectObjectsCommand.Select(new[] { device.MetaObject.ObjectGuid });
            IDeviceScannerFactory factory = ScannerFactoryOf(device);
            if (factory is IScannerGateway gateway)
                TakeIntoProject(device, gateway.ScanForDevices(device), null);
            else if (factory is IDeviceScannerFactory4 factory4)
                ScanThroughService(device, factory4.GetInstance(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid, null));
            else
                throw new ArgumentException("No plug-in scans the bus of '" + arguments[0] + "'.");
        }

        /// <summary>The scanner factory that the device names in its attribute "scan-factory-guid", where it matches the device's type.</summary>
        private static IDeviceScannerFactory ScannerFactoryOf(IDeviceObject device)
        {
            Guid factoryGuid;
            if (!Guid.TryParse(device.Attributes["scan-factory-guid"], out factoryGuid) || ComponentManager.Singleton.GetType(factoryGuid) == null)
                return null;
            IDeviceScannerFactory factory = ComponentManager.Singleton.CreateInstance(factoryGuid) as IDeviceScannerFactory;
            return factory != null && factory.GetMatch(device.DeviceIdentification.Type) ? factory : null;
        }

        /// <summary>Scans the bus of the device's parent connector through the scan service (ICustomScanService); the scanner makes the devices found from the reply
        /// and names their descriptions, and those it lists are taken into the project.</summary>
        private static void ScanThroughService(IDeviceObject device, IDeviceScannerFactory4 scanner)
        {
            IConnector bus = device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ConnectorRole == ConnectorRole.Parent);
            ICustomScanService service = (ICustomScanService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICustomScanService).FullName);
            try
            {
                if (bus == null || !(scanner is IScanResultProvider) || !service.Connect(device))
                    throw new ArgumentException("The bus of '" + device.MetaObject.Name + "' cannot be scanned.");
                List<ScannerDeviceItem> found = ((IScanResultProvider)scanner).ReadResult(service.ParseScanResult(service.OpenScanService((ushort)bus.ModuleType)));
                foreach (ScannerDeviceItem item in found.Where(i => string.IsNullOrEmpty(i.DeviceType)))
                    item.DeviceType = scanner.GetDeviceType(item.iDeviceType, item.iVendorId, item.iProductID, 0, item.AdditionalParams);
                TakeIntoProject(device, found.Where(item => scanner.FilterData(item.AdditionalParams)).ToList(), scanner);
            }
            finally
            {
                service.Disconnect();
                (scanner as IDisposable)?.Dispose();
            }
        }

        /// <summary>Adds a device of each found one's description (its latest version) below the scanned device, hands it what was found (the scanner's SaveData),
        /// and tells what was found; one that the scanner finds configured below it already (IScannerBusPositionIndependent) is not added again.</summary>
        private static void TakeIntoProject(IDeviceObject rootDevice, List<ScannerDeviceItem> found, IDeviceScannerFactory scanner)
        {
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IObjectFactory factory = ComponentManager.Singleton.CreateInstance<IObjectFactory>(TypeGuidAttribute.FromType(typeof(DeviceObjectFactory)).Guid);
            foreach (ScannerDeviceItem item in found ?? new List<ScannerDeviceItem>())
            {
                Guid existing = (scanner as IScannerBusPositionIndependent)?.FindMatchingDevice(item, rootDevice.MetaObject.ProjectHandle, rootDevice.MetaObject.SubObjectGuids) ?? Guid.Empty;
                if (rootDevice.MetaObject.SubObjectGuids.Contains(existing))
                {
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Found '" + item.DeviceType + "', configured already as '" + SystemInstances.ObjectMgr.GetMetaObjectStub(rootDevice.MetaObject.ProjectHandle, existing).Name + "': not added.", Severity.Text));
                    continue;
                }
                IDeviceDescription description = repository.GetAllDevices().Where(d => d.DeviceIdentification.Type == item.iDeviceType && d.DeviceIdentification.Id == item.DeviceType
                    && Version.TryParse(d.DeviceIdentification.Version, out Version _)).OrderByDescending(d => new Version(d.DeviceIdentification.Version)).FirstOrDefault();
                if (description == null)
                {
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Found a device of type " + item.iDeviceType + ", id '" + item.DeviceType + "' that no installed description with a version gives: not added.", Severity.Warning));
                    continue;
                }
                IMetaObject added = ObjectFactories.Add(factory, rootDevice.MetaObject.ObjectGuid, new[] { item.iDeviceType.ToString(), item.DeviceType, description.DeviceIdentification.Version });
                if (scanner != null)
                {
                    IMetaObject toModify = SystemInstances.ObjectMgr.GetObjectToModify(added.ProjectHandle, added.ObjectGuid);
                    try
                    {
                        scanner.SaveData(item.AdditionalParams, (IDeviceObject)toModify.Object, rootDevice);
                    }
                    finally
                    {
                        SystemInstances.ObjectMgr.SetObject(toModify, true, null);
                    }
                }
                string stColumns = string.Join(", ", item.AdditionalParams.Where(p => !p.bHidden).Select(p => p.stColumnName + " " + p.stValue));
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Found '" + description.DeviceInfo.Name + "'" + (stColumns.Length > 0 ? " (" + stColumns + ")" : string.Empty) + ", added as '" + added.Name + "'.", Severity.Text));
            }
            if (found == null || found.Count == 0)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("No device was found.", Severity.Warning));
        }
    }
}
