using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The one adapter of a connector, as the project's tree plugs devices: a Parent connector
    /// holds the devices below its device that plug into its interface, a Child connector the
    /// device that its device stands below. Read anew from the project on each access.
    /// </summary>
    internal class ConnectorAdapter : IVarAdapter, IAdapterList
    {
        private readonly Connector _connector;

        internal ConnectorAdapter(Connector connector)
        {
            _connector = connector;
        }

        public Guid[] Modules
        {
            get
            {
                IMetaObject meta = _connector.GetDeviceObject().MetaObject;
                if (meta == null)
                    return new Guid[0];
                if (_connector.ConnectorRole == ConnectorRole.Child)
                    return _connector.GetHost() == null ? new Guid[0] : new[] { meta.ParentObjectGuid };
                IObjectManager om = SystemInstances.ObjectMgr;
                return meta.SubObjectGuids.Where(g => om.GetObjectToRead(meta.ProjectHandle, g).Object is DeviceObject child
                    && child.GetConnectors(ConnectorRole.Child).Any(c => c.Interface == _connector.Interface)).ToArray();
            }
        }

        public int ModulesCount => Modules.Length;

        public Guid GetDeviceGuid(int nIndex) => Modules[nIndex];

        public IAdapter this[int nIndex] => nIndex == 0 ? this : throw new ArgumentOutOfRangeException(nameof(nIndex));

        public int Count => 1;

        public bool IsSynchronized => false;

        public object SyncRoot => this;

        public void CopyTo(Array array, int index) => array.SetValue(this, index);

        public IEnumerator GetEnumerator() => new List<IAdapter> { this }.GetEnumerator();
    }
}
