/*
 * Editor page that shows transmit and receive PDO editors from a split view and keeps them in step
 * with the device's node ID and the requested editor position. The connector frame setter
 * subscribes to parameter changes so that node ID changes reach both editors. Reload runs only
 * while the page is visible; it builds PDO data from the object dictionary plus default templates
 * and reloads both editors before applying the remembered position. EditorPagePosition reads the
 * position from the focused editor. When set, it stores the value as the desired position and
 * selects it once the page is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
    public class PDOPage : EditorPageBase, IEditorPageAppearance3, IVisibleEditor
    {
        CANBusLocalDeviceEditor _editor = null;
        IConnectorEditorFrame _frame = null;
        int _nConnectorID;
        PDOEditorControl _TPDOEditor;
        PDOEditorControl _RPDOEditor;
        uint _uiNodeID;
        bool _bIsOnline=false;
        bool _bIsVisible = false;
        // in EditorPageBase, the EditorPagePosition is not set if the Editor Page is invisible, in this case the position is remembered through this variable
        // and set insie UpdateEditorPosition
        uint _desiredEditorPagePosition = 0;
        private System.ComponentModel.IContainer components = null;
        private PDOSplitView _pdoView;

        public PDOPage()
        {
            InitializeComponent();
            // The two editors come from the split view, so InitializeComponent must run first.
            _TPDOEditor = _pdoView.TPDOEditor;
            _RPDOEditor = _pdoView.RPDOEditor;
        }

        public override string PageName
        {
            get { return Strings.PDOPageName; }
        }
        public string PageIdentifier
        {
            get { return "CANbusLocalDevicePDO"; }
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
                // Null only detaches the handler from the current frame; the field keeps the old
                // frame.
                if (value == null)
                {
                    if (_frame != null)
                    {
                        _frame.ParameterChanged -= new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(OnParameterChanged);
                    }
                    return;
                }
                _frame = value;
                _frame.ParameterChanged += new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(OnParameterChanged);
                // Reads the node ID from the new frame at once; this uses Editor.ConnectorId, so a
                // missing Editor throws inside UpdateNodeID and is caught there, leaving the node
                // ID as it was.
                UpdateNodeID(null);
            }
        }

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            if (e.Parameter != null)
            {
                if (e.Parameter.Id == (uint)CANConstants.CAN_DEVICE_NODEID)
                {
                    UpdateNodeID(e.Parameter);
                }
            }
        }

        /// <summary>
        /// With a null argument, the node ID parameter is fetched from the host parameter set of
        /// the editor's connector. The IEC value is converted to an integer and set on both
        /// editors; any exception leaves the previous node ID in place.
        /// </summary>
        private void UpdateNodeID(IParameter NodeIDParam)
        {
            try
            {
                object objConvert;
                TypeClass Tc;
                if (NodeIDParam == null)
                {
                    NodeIDParam = _frame.GetConnector(Editor.ConnectorId, false).HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_NODEID);
                }
                if (NodeIDParam != null)
                {
                    APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetInteger(NodeIDParam.Value, out objConvert, out Tc);
                    _uiNodeID = Convert.ToUInt32(objConvert);
                    _TPDOEditor.NodeID = _uiNodeID;
                    _RPDOEditor.NodeID = _uiNodeID;
                }
            }
            catch { }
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
            }
        }
    
        public void Reload()
        {
            PDOObject thePDO;

            // if this PDO Editor page is not visible than load it only during selection
            if (_bIsVisible)
            {
                // Both editors share this PDOInfo built from the device's own dictionary; the
                // templates come from the profile database, or from an empty dictionary when there
                // is no database.
                PDOInfo TPDOInfo=new PDOInfo(_editor.SlaveParameter.OD);
                PDOInfo TPDOTemplates;
                if (_editor.SlaveParameter.Database != null)
                    TPDOTemplates = new PDOInfo(_editor.SlaveParameter.Database.ProfileDatabase);
                else
                    TPDOTemplates = new PDOInfo(new CANObjectDictionary());

                // Pass 0 fills receive templates from 0x1400 and pass 1 fills transmit templates
                // from 0x1800; each pass covers 0x200 indexes, up to 0x15FF and 0x19FF, adding a
                // default PDOObject for each index the profile lacks.
                for (int i = 0; i < 0x02; ++i)
                {
                    uint uiIndex;
                    SortedList<uint, PDOObject> list;
                    if (i == 0)
                    {
                        uiIndex = 0x1400;
                        list = TPDOTemplates.lRxPDOList;
                    }
                    else
                    {
                        uiIndex = 0x1800;
                        list = TPDOTemplates.lTxPDOList;
                    }

                    for (uint v = uiIndex; v <= (uiIndex + 0x1FF); ++v)
                        {
                        if (!list.ContainsKey(v))
                        {
                            thePDO = new PDOObject();
                            thePDO.uiIndex = v;
                            thePDO.SetDefaultSettings(null);
                            list.Add(v, thePDO);
                        }
                    }
                }
                _TPDOEditor.PDOInfo = TPDOInfo;
                _TPDOEditor.PDOTemplates = TPDOTemplates.lTxPDOList;
                _TPDOEditor.SlaveParameter = _editor.SlaveParameter;
                _TPDOEditor.Reload();

                _RPDOEditor.PDOInfo = TPDOInfo;
                _RPDOEditor.PDOTemplates = TPDOTemplates.lRxPDOList;
                _RPDOEditor.SlaveParameter = _editor.SlaveParameter;
                _RPDOEditor.Reload();
                // Runs last so that the selection is applied after both editors hold the reloaded
                // data.
                UpdateEditorPosition();
            }
        }
        #region IEditorPageAppearance3.IMPLEMENATION
        public IList<Control> OnlineModeExcludeList
        {
            get
            {
                // Built anew on each call, holding only the split view.
                return new List<Control>(new Control[] { _pdoView });
            }
        }

        public bool IsOnline
        {
            set
            {
                _TPDOEditor.ReadOnly = value;
                _RPDOEditor.ReadOnly = value;
                _bIsOnline = value;
            }
        }

        public bool IsHidden
        {
            get 
            {
                return !_bIsVisible;
            }
            set
            {
                _bIsVisible = !value;
                // Showing the page reloads it, which also applies the desired position; hiding
                // remembers the base's stored position so that it is restored on the next show.
                if (_bIsVisible)
                {
                    Reload();
                }
                else
                    _desiredEditorPagePosition=base.EditorPagePosition;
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

        #region EditorPage Selection
        //Calculate a editor position for the PDO

        public static long CalculatePagePosition(IODObject obj)
        {
            return CalculatePagePosition((int)obj.Index, obj.SubIndex);
        }

        public static long CalculatePagePosition(int iIndex, int iSubIndex)
        {
            // Index in the high 16 bits, subindex in the low 16; a negative value leaves its part
            // at zero, so (0x1A00, 1) gives 0x1A000001 before encoding with identifier 0x00.
            int iValue = 0;

            if (iIndex >= 0)
                iValue = iIndex << 16;
            if (iSubIndex >= 0)
                iValue += (ushort)(iSubIndex);

            return MessagePositionHelper.EncodePosition(0x00, (uint)iValue);
        }

        public override byte EditorPageSelectionIdentifier
        {
            get { return 0x00; }
        }

        public void UpdateEditorPosition()
        {
            // The getter below is read here, so with a focused editor it also rewrites the base
            // position; when it already equals the desired value, nothing is selected.
            if (EditorPagePosition == _desiredEditorPagePosition)
                return;
            uint Index = _desiredEditorPagePosition >> 16;
            short SubIndex = (short)_desiredEditorPagePosition;
            // Receive range: 0x1400 to 0x15FF selects the PDO itself, while 0x1600 to 0x17FF is a
            // mapping object, shifted back by 512 (0x200) to its PDO with subindex minus one as
            // the mapping number. The transmit branch below works the same way with 0x1800 and
            // 0x1A00.
            if (Index >= 0x1400 && Index <= 0x17FF)
            {
                _RPDOEditor?.DeselectAll();
                if (Index <= 0x15FF)
                    _RPDOEditor?.Select(Index);
                else
                    _RPDOEditor.Select(Index - 512, SubIndex - 1);
            }
            else if (Index >= 0x1800 && Index <= 0x1BFF)
            {
                _TPDOEditor?.DeselectAll();
                if (Index <= 0x19FF)
                    _TPDOEditor?.Select(Index);
                else
                    _TPDOEditor.Select(Index - 512, SubIndex - 1);
            }
        }

        public override uint EditorPagePosition
        {
            get
            {
                PDOEditorControl ctrl = null;
                // Only a focused editor yields a position; otherwise 0 is returned and the base
                // value is left as it was.
                if (_TPDOEditor.ContainsFocus)
                {
                    ctrl=_TPDOEditor;
                }
                else if (_RPDOEditor.ContainsFocus)
                {
                    ctrl = _RPDOEditor;
                }
                if (ctrl != null)
                {
                    int PdoIndex = ctrl.SelectedPDOIndex;
                    int nMappingNumber = ctrl.SelectedMappingNumber;
                    int nIndex = PdoIndex;
                    int nSubIndex = 0;
                    // With a selected mapping, the position points at the mapping object: PDO
                    // 0x1800 with mapping number 0 becomes index 0x1A00, subindex 1. Otherwise the
                    // PDO index is used with subindex 0.
                    if (nMappingNumber >= 0 && PdoIndex >= 0)
                    {
                        nIndex = PdoIndex + 0x200;
                        nSubIndex = nMappingNumber + 1;
                    }

                    // The cast keeps the low 32 bits of the encoded value.
                    base.EditorPagePosition = (uint)CalculatePagePosition(nIndex, nSubIndex);
                    return base.EditorPagePosition;
                }
                return 0;
            }
            set
            {
                // The desired value is kept separately because the page may be hidden;
                // UpdateEditorPosition applies it now, and Reload applies it again on the next
                // show.
                _desiredEditorPagePosition = value;
                base.EditorPagePosition = value;
                UpdateEditorPosition();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDOPage));
            this._pdoView = new PDOSplitView();
            this.SuspendLayout();
            // 
            // _pdoView
            // 
            resources.ApplyResources(this._pdoView, "_pdoView");
            this._pdoView.Name = "_pdoView";
            // 
            // PDOPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._pdoView);
            resources.ApplyResources(this, "$this");
            this.Name = "PDOPage";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
