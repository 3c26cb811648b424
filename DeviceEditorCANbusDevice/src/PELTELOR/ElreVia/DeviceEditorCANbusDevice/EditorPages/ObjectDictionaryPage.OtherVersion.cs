/*
 * Editor page that hosts an object dictionary view for the local device and lets messages jump to
 * an object in it. Setting Editor passes the slave parameter and the device GUID to the view, and
 * IsHidden hands the view its database when the page becomes visible. The EditorPagePosition
 * setter selects the object encoded in a position. CalculatePagePosition builds those positions
 * with page identifier 0x01, which the OD error messages use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceObject;
using System.Runtime.InteropServices;
using System.ComponentModel;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
    [AssociatedOnlineHelpTopicAttribute("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_object_directory.htm")]
    public class ObjectDictionaryPage : EditorPageBase, IEditorPageAppearance3, IVisibleEditor
    {
        CANBusLocalDeviceEditor _editor = null;
        IConnectorEditorFrame _frame = null;
        CANSlaveParameter _SlaveParameter = null;
        int _nConnectorID;
        bool _bIsOnline=false;
        bool _bIsVisible=false;
        private System.ComponentModel.IContainer components = null;
        private ODView _ODView;

        public ObjectDictionaryPage()
        {
            InitializeComponent();
        }

        public override string PageName
        {
            get { return Strings.ObjectDictionaryPage; }
        }
        public string PageIdentifier
        {
            get { return "CANbusLocalDeviceODPage"; }
        }

        public int ConnectorId
        {
            get
            {
                return _nConnectorID;
            }
            set
            {
                _nConnectorID = value;
            }
        }

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _frame;
            }
            set
            {
                _frame = value;
            }
        }

        public CANBusLocalDeviceEditor Editor
        {
            get
            {
                return _editor;
            }
            set
            {
                _editor = value;
                if (_editor != null)
                {
                    _SlaveParameter = _editor.SlaveParameter;
                    _ODView.SlaveParameter = _SlaveParameter;
                    // Requires the editor's connector frame to return a device object, since its
                    // meta object supplies the GUID.
                    _ODView.DeviceGuid = (_editor.ConnectorEditorFrame.GetAssociatedDeviceObject(false)).MetaObject.ObjectGuid;
                }
            }
        }


        public void Reload()
        {
            _ODView.Refresh();
        }

        public void SelectObject(int iIndex, int iSubIndex)
        {
            _ODView.SelectObject(iIndex, iSubIndex);
        }

        #region IEditorPageAppearance3.Implementation

        public IList<Control> OnlineModeExcludeList
        {
            get
            {
                // A new list is built on each call, holding only the view.
                return new List<Control>(new Control[] { _ODView });
            }
        }

        public bool IsOnline
        {
            set
            {
                _bIsOnline = value;
                // Online mode only switches the view to read-only.
                _ODView.ReadOnly = value;
            }
        }

        public bool HasOnlineMode
        {
            get
            {
                return false;
            }
        }
        #endregion

        public bool IsHidden
        {
            get 
            {
                return !_bIsVisible;
            }
            set
            {
                _ODView.IsHidden = value;
                // Equal values mean the state is changing; only the change from hidden to visible
                // (value false while not visible) loads the editor's current database into the
                // view, and this needs Editor to be set.
                if (_bIsVisible == value)
                {
                    if (!value)
                    {
                        _ODView.Database = _editor.SlaveParameter.Database;
                    }
                }
                _bIsVisible = !value;
            }
        }

        #region EditorPage Selection
        public override byte EditorPageSelectionIdentifier
        {
            get { return 0x01; }
        }

        public override uint EditorPagePosition
        {
            get
            {
                // Reads always return 0, so GetSelection never reports a current object for this
                // page.
                return 0;
            }
            set
            {
                // Zero is treated as no position. The high 16 bits are the index and the low 16
                // bits the subindex as a signed short: 0x10180002 selects index 0x1018, subindex
                // 2.
                if (value != 0)
                {
                    int Index = (int)(value >> 16);
                    short SubIndex = (short)value;
                    _ODView.SelectObject(Index, SubIndex);
                }
                base.EditorPagePosition = value;
            }
        }

        //Calculate a editor position for the OD

        public static long CalculatePagePosition(IODObject obj)
        {
            uint lValue;

            // Packs the index in the high 16 bits and the subindex in the low 16; a subindex of -1
            // becomes 0xFFFF and reads back as -1 through the short cast in EditorPagePosition.
            lValue = obj.Index << 16;
            lValue = lValue + (ushort)(obj.SubIndex);

            return MessagePositionHelper.EncodePosition(0x01, lValue);
        }
        #endregion

        #region CLEANUP
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectDictionaryPage));
            this._ODView = new ODView();
            this.SuspendLayout();
            // 
            // _ODView
            // 
            this._ODView.Database = null;
            this._ODView.DeviceGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
            resources.ApplyResources(this._ODView, "_ODView");
            this._ODView.IsHidden = true;
            this._ODView.Name = "_ODView";
            this._ODView.ReadOnly = false;
            // 
            // ObjectDictionaryPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._ODView);
            resources.ApplyResources(this, "$this");
            this.Name = "ObjectDictionaryPage";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
