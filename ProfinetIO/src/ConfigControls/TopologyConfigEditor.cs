/*
 * Adds a Topology page to the PROFINET connector of a controller. The factory offers it only for
 * the controller module type, and the editor is itself the single page. Its control is a
 * TopologyConfigControl that receives the editor so that it can ask it for the configuration.
 * Reload redisplays through the control's Controller, and Save keeps nothing. GetPNConfig needs
 * ConnectorEditorFrame to be set and looks the configuration up again on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>The topology page on the PROFINET connector of a controller.</summary>
    [TypeGuid("{A4C2E9F1-7B35-4D68-8E0A-2F91C6B5D373}")]
    public class TopologyConfigEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // 100 claims controller connectors; -1 declines any other module type.
            return connector.ModuleType == ConfigController.ControllerModuleType ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new TopologyConfigEditor();
        }
    }

    /// <summary>The pages of a controller's PROFINET connector: "Topology" beside its parameters.</summary>
    public class TopologyConfigEditor : IConnectorEditor, IEditorPage, IDisposable
    {
        private readonly TopologyConfigControl _control;

        public TopologyConfigEditor()
        {
            _control = new TopologyConfigControl(this);
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { this };

        public string PageName => "Topology";

        public Icon Icon => null;

        public Control Control => _control;

        public void Reload()
        {
            _control.Controller.DisplayData();
        }

        /// <summary>
        /// Empty: nothing from this page is stored on save.
        /// </summary>
        public void Save(bool bCommit)
        {
        }

        /// <summary>The configuration of the controller as the project holds it now.</summary>
        internal PNIOConfig GetPNConfig()
        {
            // The configuration is found by the device's project handle and object GUID.
            IDeviceObject device = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            return APEnvironment.ConfigController.FindPNConfigByDevice(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
        }

        public void Dispose() => _control.Dispose();
    }
}
