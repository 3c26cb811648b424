using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Walks the device tree of the project by connectors: a device's child connector (a slave's)
    /// is plugged into the parent connector of its interface on the device above it; the devices
    /// below a device plug their child connectors of that interface into its parent connector.
    /// </summary>
    internal class IoModuleIterator : IIoModuleIterator, IIoModule, IIoModuleEditorHelper
    {
        private List<IConnector> _siblings;
        private int _nIndex;

        internal IoModuleIterator(IConnector start)
        {
            _siblings = new List<IConnector> { start };
        }

        private IConnector Connector => _siblings[_nIndex];

        public IIoModule Current => this;

        public bool IsConnector => true;

        public IIoModuleEditorHelper CreateEditorHelper() => this;

        public IConnector GetConnector(bool bToModify) => Connector;

        public bool MoveToParent()
        {
            IDeviceObject host = Connector.ConnectorRole == ConnectorRole.Child ? ((IConnector5)Connector).GetHost() : null;
            IConnector parent = host?.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ConnectorRole == ConnectorRole.Parent && c.Interface == Connector.Interface);
            return Move(parent == null ? null : new List<IConnector> { parent });
        }

        public bool MoveToFirstChild()
        {
            IMetaObject meta = ((IConnector5)Connector).GetDeviceObject().MetaObject;
            if (Connector.ConnectorRole != ConnectorRole.Parent || meta == null)
                return false;
            IObjectManager om = SystemInstances.ObjectMgr;
            return Move(meta.SubObjectGuids.Select(g => om.GetObjectToRead(meta.ProjectHandle, g).Object).OfType<IDeviceObject>()
                .SelectMany(d => d.Connectors.Cast<IConnector>().Where(c => c.ConnectorRole == ConnectorRole.Child && c.Interface == Connector.Interface)).ToList());
        }

        public bool MoveToNextSibling()
        {
            if (_nIndex + 1 >= _siblings.Count)
                return false;
            _nIndex++;
            return true;
        }

        private bool Move(List<IConnector> modules)
        {
            if (modules == null || modules.Count == 0)
                return false;
            _siblings = modules;
            _nIndex = 0;
            return true;
        }

        public void Dispose()
        {
        }
    }
}
