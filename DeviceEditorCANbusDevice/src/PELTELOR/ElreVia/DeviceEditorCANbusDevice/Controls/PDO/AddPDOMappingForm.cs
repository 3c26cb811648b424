using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
    /// <summary>
    /// Dictionary picker for a PDO mapping: lists the objects that the PDO may map (PDO-mappable,
    /// readable for a TPDO, writeable for an RPDO). OK stays enabled only while the selection fits
    /// the PDO's eight-byte payload.
    /// </summary>
    public class AddPDOMappingForm : Form
    {
        protected TreeTableView _ODView;
        protected Button _btOK;
        protected Button _btCancel;
        protected CANObjectDictionary _OD;
        protected ODModel _model;
        /// <summary>Bytes of the entry being edited, free again for the new selection.</summary>
        protected uint _uiEditMappingByteSize;
        private PDOObject _PDO;

        public AddPDOMappingForm()
        {
            _ODView = new TreeTableView();
            _btOK = new Button();
            _btCancel = new Button();
            _ODView.Dock = DockStyle.Fill;
            _ODView.MultiSelect = true;
            _ODView.SelectionChanged += (s, e) => _PDOView_SelectionChanged(s, e);
            _ODView.DoubleClick += (s, e) => { if (_btOK.Enabled) { DialogResult = DialogResult.OK; Close(); } };
            _btOK.Text = "OK";
            _btOK.DialogResult = DialogResult.OK;
            _btOK.Enabled = false;
            _btCancel.Text = "Cancel";
            _btCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(_btCancel);
            buttons.Controls.Add(_btOK);
            Controls.Add(_ODView);
            Controls.Add(buttons);
            AcceptButton = _btOK;
            CancelButton = _btCancel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 450;
        }

        public static bool PDOMappingFilter(IODObject obj, PDOType type)
        {
            // Communication and mapping parameters are never mapped.
            if (obj.Index >= 0x1400 && obj.Index <= 0x1BFF)
                return false;
            if (obj is IStructuredObject)
            {
                foreach (ISimpleObject sub in (obj as IStructuredObject).SubObjectList)
                {
                    if (PDOMappingFilter(sub, type))
                        return true;
                }
                return false;
            }
            ISimpleObject simple = obj as ISimpleObject;
            // PDOMapping is not asked: the dictionary's update sets it only on the objects that are mapped (UpdatePDOObjects).
            if (simple == null || !simple.DataType.IsPDOMappingCompatible())
                return false;
            return type == PDOType.TPDO ? simple.AccessType.IsReadable() : simple.AccessType.IsWriteable();
        }

        /// <summary>Fills the list with the objects of OD that the PDO may map; mapping is the entry being edited or null.</summary>
        public void SetFormData(PDOObject PDO, PDOMappingEntry mapping, CANObjectDictionary OD)
        {
            try
            {
                _ODView.BeginUpdate();
                _OD = OD;
                _PDO = PDO;
                PDOType type = PDO.Type;
                _model = new ODModel(null, _ODView, _OD, obj => PDOMappingFilter(obj, type), false, true, false, null, null);
                _ODView.Model = _model;
                _ODView.Refresh();
                _uiEditMappingByteSize = 0;
                if (mapping != null && mapping.MappedObj != null)
                {
                    _ODView.MultiSelect = false;
                    _uiEditMappingByteSize = (uint)((mapping.byBitSize + 7) / 8);
                    SelectObjects(new List<IODObject>() { mapping.MappedObj });
                    _PDOView_SelectionChanged(this, EventArgs.Empty);
                }
            }
            finally
            {
                _ODView.EndUpdate();
            }
        }

        /// <summary>A mapping entry (the user's) for each object selected, in the order of the list.</summary>
        public List<PDOMappingEntry> GetFormData()
        {
            List<PDOMappingEntry> lEntries = new List<PDOMappingEntry>();
            foreach (ISimpleObject obj in GetSelectedObjects())
            {
                PDOMappingEntry entry = new PDOMappingEntry();
                entry.eOwner = ObjectOwner.User;
                entry.uiMappedIndex = obj.Index;
                entry.byMappedSubIdx = (byte)(obj.SubIndex < 0 ? 0 : obj.SubIndex);
                entry.byBitSize = (byte)(obj.DataType.GetDataTypeSize() * 8);
                entry.MappedObj = obj;
                lEntries.Add(entry);
            }
            return lEntries;
        }

        private List<ISimpleObject> GetSelectedObjects()
        {
            List<ISimpleObject> lSelected = new List<ISimpleObject>();
            foreach (TreeTableViewNode node in _ODView.SelectedNodes)
            {
                ODNode modelNode = _ODView.GetModelNode(node) as ODNode;
                if (modelNode != null && modelNode.ItemData is ISimpleObject)
                    lSelected.Add(modelNode.ItemData as ISimpleObject);
            }
            return lSelected;
        }

        protected void SelectObjects(List<IODObject> lObjects)
        {
            foreach (IODObject obj in lObjects)
            {
                // A sub-object's node is below its parent's, which is expanded first.
                if (obj is ISimpleObject && (obj as ISimpleObject).ParentObject != null)
                {
                    TreeTableViewNode parentNode = _ODView.GetViewNode(_model.GetModelNode((obj as ISimpleObject).ParentObject));
                    if (parentNode != null)
                        parentNode.Expand();
                }
                ODNode modelNode = _model.GetModelNode(obj);
                TreeTableViewNode viewNode = modelNode != null ? _ODView.GetViewNode(modelNode) : null;
                if (viewNode != null)
                {
                    viewNode.Selected = true;
                    viewNode.EnsureVisible(0);
                }
            }
        }

        protected virtual void _PDOView_SelectionChanged(object sender, EventArgs e)
        {
            // Free bytes: the 8-byte payload plus the edited entry's bytes minus the PDO's size.
            int iSizeLeft = 8 + (int)_uiEditMappingByteSize - (int)(_PDO != null ? _PDO.uiByteSize : 0);
            bool bOkEnabled = false;
            foreach (ISimpleObject simpleObject in GetSelectedObjects())
            {
                iSizeLeft -= (int)simpleObject.DataType.GetDataTypeSize();
                bOkEnabled = iSizeLeft >= 0;
                if (!bOkEnabled)
                    break;
            }
            _btOK.Enabled = bOkEnabled;
        }
    }
}
