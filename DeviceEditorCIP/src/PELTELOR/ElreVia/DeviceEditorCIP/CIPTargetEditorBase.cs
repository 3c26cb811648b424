using System;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// The connector editor of a CIP target, an EtherNet/IP remote adapter below a scanner: its
    /// device (the connections in its connector's host parameters, their EDS file) and its pages,
    /// the assemblies of the connections and the connections with their configuration parameters.
    /// </summary>
    public class CIPTargetEditorBase : IConnectorEditor, IDisposable
    {
        public CIPDeviceBase device;

        /// <summary>The options that the description sets on the connector (byte channels, the generic connection).</summary>
        public GenericDeviceOptions DeviceOptions = new GenericDeviceOptions();

        private readonly AssemblyEditorPage _assemblyPage = new AssemblyEditorPage();

        private readonly ConnectionEditorPage _connectionPage = new ConnectionEditorPage();

        public int ConnectorId { get; set; }

        /// <summary>Set by the device editor before Reload; the pages take it on.</summary>
        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        /// <summary>The assemblies page, then the connections page (which the configuration parameters' nodes tell of their changes).</summary>
        public IEditorPage[] Pages => new IEditorPage[] { _assemblyPage, _connectionPage };

        public bool HideGenericEditor => false;

        /// <summary>The generic page leaves out the connections that the pages edit (ids from 0x10000000 on).</summary>
        public HideParameterDelegate GetParameterFilter() => (nParameterId, componentPath) => nParameterId >= 0x10000000;

        public void Reload()
        {
            IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            device = new EthernetIPDevice(connector);
            DeviceOptions.ReadGenericeDeviceOptions(connector);
            _assemblyPage.Editor = this;
            _assemblyPage.ConnectorId = ConnectorId;
            if (_assemblyPage.ConnectorEditorFrame != ConnectorEditorFrame)
                _assemblyPage.ConnectorEditorFrame = ConnectorEditorFrame;
            _assemblyPage.Reload();
            _connectionPage.Editor = this;
            _connectionPage.Reload();
        }

        public void Save(bool bCommit)
        {
            _connectionPage.Save(bCommit);
            _assemblyPage.Save(bCommit);
        }

        public void Dispose()
        {
            if (_assemblyPage.ConnectorEditorFrame != null)
                _assemblyPage.ConnectorEditorFrame = null; // unsubscribes the page from the frame
            _assemblyPage.Dispose();
            _connectionPage.Dispose();
        }
    }
}
