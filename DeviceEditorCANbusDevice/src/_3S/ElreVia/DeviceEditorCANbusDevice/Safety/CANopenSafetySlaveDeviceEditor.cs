/*
 * Edits the safety side of a CANopen slave connector and works together with the plain
 * CANBusLocalDeviceEditor of the same device. The two editors find each other through the Exchange
 * dictionaries, which are keyed by the device's meta object guid. Setting ConnectorEditorFrame
 * registers this editor, and UnsafeEditor looks up its partner. The slave parameters belong to the
 * partner, and this editor only casts them to the safety kind. ConnectorEditorFrame must be set
 * before Reload, and Reload must run before Pages or Save, because it reads the connector config
 * and creates the SRDO page they use.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using System.ComponentModel;
    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.EditorPages;
    using PELTELOR.ElreVia.DeviceObject;

    public class CANopenSafetySlaveDeviceEditor : IConnectorEditor
    {
        private IConnectorEditorFrame _frame;
        private int _nConnectorID;

        private SRDOPage _SRDO_Page;

        public CANopenSafetySlaveDeviceEditor()
        {
        }

        public SafetyCANSlaveParameter SlaveParameter
        {
            // Reads through UnsafeEditor, so a partner editor must be registered. The cast yields
            // null if the partner's parameters are not a SafetyCANSlaveParameter.
            get => UnsafeEditor.SlaveParameter as SafetyCANSlaveParameter;
            set => UnsafeEditor.SlaveParameter = value;
        }

        public CANBusLocalDeviceEditor UnsafeEditor
        {
            get
            {
                CANBusLocalDeviceEditor editor = null;
                IDeviceObject device = this.ConnectorEditorFrame.GetAssociatedDeviceObject(false);
                if (device != null && device.MetaObject != null)
                {
                    // Leaves editor null when no plain editor has been registered under this
                    // device's guid.
                    Exchange.dtUnsafeEditorByGuid.TryGetValue(device.MetaObject.ObjectGuid, out editor);
                }
                return editor;
            }
        }

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get => _frame;
            set
            {
                if (value != null)
                {
                    IDeviceObject device = value.GetAssociatedDeviceObject(false);
                    if (device != null && device.MetaObject != null)
                    {
                        // A second editor for the same device replaces the first one in the
                        // dictionary instead of adding a duplicate key.
                        if (Exchange.dtSafeEditorByGuid.ContainsKey(device.MetaObject.ObjectGuid))
                        {
                            Exchange.dtSafeEditorByGuid[device.MetaObject.ObjectGuid] = this;
                        }
                        else
                        {
                            Exchange.dtSafeEditorByGuid.Add(device.MetaObject.ObjectGuid, this);
                        }
                    }
                }
                // The frame is stored even when it is null, in which case nothing is registered.
                _frame = value;
            }
        }


        public int ConnectorId { get => _nConnectorID; set => _nConnectorID = value; }


        public HideParameterDelegate GetParameterFilter()
        {
            // Returning null applies no parameter filter.
            return null;
        }

        /// <summary>
        /// Always true, so only the pages from Pages are shown and the generic parameter editor is
        /// not.
        /// </summary>
        public bool HideGenericEditor { get => true; }


        public IEditorPage[] Pages
        {
            get
            {
                return new IEditorPage[] { _SRDO_Page };
            }
        }

        public void Reload()
        {
            IConnector con = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            // The connector is read into the shared slave parameters before the page is built, so
            // the page starts from the current config.
            SlaveParameter.ReadConfig(con);

            // Each Reload builds a new page, which discards the state of any earlier one.
            _SRDO_Page = new SRDOPage { ConnectorEditorFrame = ConnectorEditorFrame, ConnectorId = ConnectorId, Editor = this };

            _SRDO_Page.Reload();
        }

        public void Save(bool bCommit)
        {
            // The page is saved on every call. The connector is written only on commit.
            _SRDO_Page.Save(bCommit);
            if (bCommit)
            {
                IConnector con = ConnectorEditorFrame.GetConnector(ConnectorId, true);
                // If no connector is found, the slave parameters are left unwritten.
                if (con != null)
                    SlaveParameter.SaveConfig(con);
            }
        }
    }

}
