using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// "Add object" for devices: makes a device object from an installed device description. In a
    /// batch command the description is named by its device name, or by type, id and version.
    /// </summary>
    [TypeGuid("{84d12aa5-3225-473b-9df6-18af40889bdf}")]
    public class DeviceObjectFactory : IObjectFactory
    {
        public string Name => "Device";

        public string Description => "A device made from an installed device description.";

        public string ObjectBaseName => "Device";

        public Type ObjectType => typeof(DeviceObject);

        /// <summary>The object that the device is to go below, as AcceptsParentObject was asked, until the next Create; the catalogue factories match against it.</summary>
        private IObject _parent;

        /// <summary>A device goes at the top, below a device that has a connector of role Parent (a bus it hosts), or below a logical device.</summary>
        public bool AcceptsParentObject(IObject parentObject)
        {
            _parent = parentObject;
            return parentObject == null || parentObject is ILogicalObject || parentObject is DeviceObject device && device.GetConnectors(ConnectorRole.Parent).Length > 0;
        }

        private static IDeviceRepository Repository
        {
            get
            {
                IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
                if (repository == null)
                    throw new InvalidOperationException("No device repository is loaded.");
                return repository;
            }
        }

        /// <summary>
        /// The installed descriptions that the device catalogue shows. Each catalogue factory
        /// (IDeviceCatalogueFactory) is asked in turn; the first that matches a description decides
        /// whether it is hidden, and one that no factory matches is shown.
        /// </summary>
        public static IDeviceDescription[] CatalogueDevices(IMetaObjectStub parent = null)
        {
            ComponentManager cm = ComponentManager.Singleton;
            IDeviceCatalogueFactory[] factories = cm.GetTypeGuids(typeof(IDeviceCatalogueFactory)).Select(g => cm.CreateInstance<IDeviceCatalogueFactory>(g)).ToArray();
            return Repository.GetAllDevices().Where(d =>
            {
                if (!Fits(parent, d))
                    return false;
                foreach (IDeviceCatalogueFactory factory in factories)
                {
                    bool bDoNotShowDevice;
                    if (factory.Match(parent, d, null, out bDoNotShowDevice))
                        return !bDoNotShowDevice;
                }
                return true;
            }).ToArray();
        }

        /// <summary>Below a device, a description fits where one of its Child connectors has the interface of one of the device's Parent connectors.</summary>
        private static bool Fits(IMetaObjectStub parent, IDeviceDescription description)
        {
            Connector[] hosts = ((parent as IMetaObject)?.Object as DeviceObject)?.GetConnectors(ConnectorRole.Parent);
            return hosts == null || description.Connectors.Cast<IConnector>().Any(c => c.ConnectorRole == ConnectorRole.Child && hosts.Any(h => h.Interface == c.Interface));
        }

        /// <summary>Lets the user pick a description of the catalogue; null when cancelled.</summary>
        public IObject Create()
        {
            IObject parent = _parent;
            _parent = null;
            IDeviceDescription[] devices = CatalogueDevices(parent?.MetaObject);
            using (Form form = new Form { Text = "Add device", Width = 420, Height = 320, StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                list.Items.AddRange(devices.Select(d => (object)(d.DeviceInfo.Name + "  (" + d.DeviceInfo.Vendor + ", " + d.DeviceIdentification.Version + ")")).ToArray());
                if (devices.Length > 0)
                    list.SelectedIndex = 0;
                Button ok = new Button { Text = "Add", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                    return null;
                return Create(devices[list.SelectedIndex]);
            }
        }

        /// <summary>Arguments: the device name of a description, or its type, id and version.</summary>
        public IObject Create(string[] stBatchArguments)
        {
            IObject parent = _parent;
            _parent = null;
            return Create(FindDescription(stBatchArguments, parent?.MetaObject));
        }

        /// <summary>The installed description that the arguments name: the catalogue's description of that device name, or its type, id and version.</summary>
        public static IDeviceDescription FindDescription(string[] stBatchArguments, IMetaObjectStub parent = null)
        {
            IDeviceRepository repository = Repository;
            IDeviceDescription description;
            if (stBatchArguments.Length == 1)
            {
                description = CatalogueDevices(parent).FirstOrDefault(d => string.Equals(d.DeviceInfo.Name, stBatchArguments[0], StringComparison.OrdinalIgnoreCase));
                if (description == null && parent != null && repository.GetAllDevices().Any(d => string.Equals(d.DeviceInfo.Name, stBatchArguments[0], StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("A device '" + stBatchArguments[0] + "' may not go below '" + parent.Name + "'.");
            }
            else if (stBatchArguments.Length == 3)
            {
                int nType;
                if (!int.TryParse(stBatchArguments[0], out nType))
                    throw new ArgumentException("The device type must be a number: " + stBatchArguments[0]);
                description = repository.GetDevice(repository.CreateDeviceIdentification(nType, stBatchArguments[1], stBatchArguments[2]));
                if (description != null && !Fits(parent, description))
                    throw new ArgumentException("A device '" + description.DeviceInfo.Name + "' may not go below '" + parent.Name + "'.");
            }
            else
            {
                throw new ArgumentException("Name the device description by its device name, or by type, id and version.");
            }
            if (description == null)
                throw new ArgumentException("No device description '" + string.Join(" ", stBatchArguments) + "' is installed.");
            return description;
        }

        private static IObject Create(IDeviceDescription description)
        {
            DeviceDescription desc = description as DeviceDescription;
            if (desc == null)
                throw new InvalidOperationException("The description of " + description.DeviceInfo.Name + " cannot be read by the device object.");
            return desc.CreateDevice();
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
