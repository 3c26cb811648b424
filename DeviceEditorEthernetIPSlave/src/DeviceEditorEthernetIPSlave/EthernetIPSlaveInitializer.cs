/*
 * Adjusts the I/O assembly sizes of newly added devices whose type is 120. Once the object manager
 * is available, it listens for ObjectAdded and reads each added object as a device. For each
 * qualifying connector, it reopens the device for modification, loads an EthernetIPSlaveModel from
 * the connector, adjusts the sizes and writes the device back.
 */
namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave
{
    using System;

    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.DeviceObject;

    using PELTELOR.ElreVia.DeviceEditor.Util;
    using DeviceObjectManager = PELTELOR.ElreVia.DeviceEditor.Util.DeviceObjectManager;

    [TypeGuid("{16F2A4B5-450D-42a2-9101-867226B69C85}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.IEthernetIPSlaveInitializer")]
    class EthernetIPSlaveInitializer : DeviceObjectManager, IEthernetIPSlaveInitializer
    {
        protected override void RegisterObjectEvents(IObjectManager objectManager)
        {
            objectManager.ObjectAdded += new ObjectEventHandler(OnObjectCreated);
        }

        /// <summary>
        /// True only for a connector of module type 120 in the child role that also implements
        /// IConnector5. For example, a type-120 connector with any other role is skipped.
        /// </summary>
        private bool CheckConnector(IConnector con)
        {
            IConnector5 con5 = con as IConnector5;
            return (con.ModuleType == EthernetIPSlaveEditorFactory.MODULE_TYPE &&
                con.ConnectorRole == ConnectorRole.Child &&
                con5 != null);
        }

        private void OnObjectCreated(object sender, ObjectEventArgs e)
        {
            // Read-only load; returns null for objects that are not devices.
            IDeviceObject dev = DeviceObjectManager.GetDevice(e);
            if (dev != null)
            {
                if (dev.DeviceIdentification.Type == EthernetIPSlaveEditorFactory.MODULE_TYPE)
                {
                    foreach (IConnector con in (dev.Connectors as IConnectorCollection))
                    {
                        if (this.CheckConnector(con))
                        {
                            // Called once for each qualifying connector found in the read-only
                            // copy.
                            UpdateSlave(e.ProjectHandle, e.ObjectGuid);
                        }
                    }
                }
            }
        }

        internal bool UpdateSlave(int nProjectHandle, Guid guidDevice)
        {
            IMetaObject deviceEditable = null;
            try
            {
                deviceEditable = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, guidDevice);
                // Work is done only when the object could be opened for modification.
                if (deviceEditable != null && deviceEditable.IsToModify)
                {
                    IDeviceObject device = deviceEditable.Object as IDeviceObject;
                    foreach (IConnector con in (device.Connectors as IConnectorCollection))
                    {
                        if (this.CheckConnector(con))
                        {
                            EthernetIPSlaveModel model = new EthernetIPSlaveModel();
                            model.LoadData(con);
                            model.AdjustIOAssemblySize(con);                            
                            // Stops after the first qualifying connector of the editable copy.
                            return true;
                        }
                    }
                }
            }
            finally
            {
                // Placed in finally so the opened object is written back even when loading or
                // adjusting throws or no connector qualifies.
                if (deviceEditable != null && deviceEditable.IsToModify)
                {
                    SystemInstances.ObjectMgr.SetObject(deviceEditable, true, null);
                }
            }
            return false;
        }
    }
}
