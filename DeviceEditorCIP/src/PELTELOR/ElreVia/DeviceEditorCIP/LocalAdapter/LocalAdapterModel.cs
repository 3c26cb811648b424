using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    /// <summary>
    /// A local EtherNet/IP adapter device (connector module type 120) as its settings check and its
    /// EDS export read it: the communication module (the adapter's own connector, its EDS file and
    /// its connections), the modules plugged into it (module type 102) and the identity that the
    /// communication module's EDS file gives.
    /// </summary>
    public class LocalAdapterModel
    {
        /// <summary>A module of the adapter: a connector with its EDS file and stored connections.</summary>
        public class Module : EthernetIPDevice
        {
            public Module(IConnector connector) : base(connector)
            {
                Connector = connector;
                DeviceName = connector.GetDeviceObject()?.MetaObject?.Name ?? string.Empty;
                Connections = ReadAllConnectionsFromConfig(connector).Cast<EthernetIPConnection>().ToList();
            }

            public IConnector Connector { get; private set; }

            public string DeviceName { get; private set; }

            public List<EthernetIPConnection> Connections { get; private set; }
        }

        private IConnector _connector;

        public Module CommunicationModule { get; private set; }

        public ushort VendorID { get; private set; }

        public string VendorName { get; private set; }

        public ushort DeviceType { get; private set; }

        public ushort ProductCode { get; private set; }

        public ushort MajorRevision { get; private set; }

        public ushort MinorRevision { get; private set; }

        public string ProductName { get; private set; }

        /// <summary>Reads the adapter of the connector: its communication module and its identity.</summary>
        public void LoadData(IConnector connector)
        {
            _connector = connector;
            CommunicationModule = new Module(connector);
            CIPEDSFile eds = CommunicationModule.EDSFile;
            if (eds != null && eds.HasEDSFile && eds.Device != null)
            {
                VendorID = eds.Device.VendorCode;
                VendorName = eds.Device.VendorName;
                DeviceType = eds.Device.ProductType;
                ProductCode = eds.Device.ProductCode;
                MajorRevision = eds.Device.MajorRevision;
                MinorRevision = eds.Device.MinorRevision;
                ProductName = eds.Device.ProductName;
            }
        }

        /// <summary>The communication module, then the modules of the devices below the adapter, in their order.</summary>
        public List<Module> GetModules()
        {
            CommunicationModule = new Module(_connector);
            List<Module> modules = new List<Module> { CommunicationModule };
            IDeviceObject adapter = _connector.GetDeviceObject();
            foreach (System.Guid guid in adapter.MetaObject.SubObjectGuids)
            {
                IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(adapter.MetaObject.ProjectHandle, guid).Object as IDeviceObject;
                if (device != null)
                    modules.AddRange(device.Connectors.Cast<IConnector>().Where(c => c.ModuleType == DeviceCategoryIds.ETHERNETIP_MODULE).Select(c => new Module(c)));
            }
            return modules;
        }
    }
}
