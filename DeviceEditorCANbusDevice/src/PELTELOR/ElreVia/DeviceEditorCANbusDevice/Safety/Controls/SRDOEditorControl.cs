/*
 * Shows the SRDOs of one direction (SRDOType), each as a row followed by its mapping rows. They
 * come from SRDOInfo, whose list holds both directions and is shared with the page's other editor.
 * Every change goes through SaveSRDO, which writes the SRDO to the dictionary, adds it to the
 * shared list if it is new, and rebuilds the rows. It then calls UpdateControlsEvent so the other
 * editor can refresh its buttons. Check boxes switch an SRDO between its allowed direction and
 * none, and TryOpenSRDOProperties opens an SRDO's properties by communication index.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.EditorPages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls
{
    /// <summary>
    /// One half of the SRDO page: the receive or transmit SRDOs of the safety slave's object
    /// dictionary, each with its mappings (plain and inverted object) below it. SRDOs are added
    /// from the templates, and every change is written back to the dictionary at once.
    /// </summary>
    public class SRDOEditorControl : UserControl
    {
        private readonly ExtendedListView _list = new ExtendedListView();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripButton _btAddSRDO = new ToolStripButton("Add SRDO");
        private readonly ToolStripButton _btAddMapping = new ToolStripButton("Add mapping");
        private readonly ToolStripButton _btEdit = new ToolStripButton("Edit");
        private readonly ToolStripButton _btDelete = new ToolStripButton("Delete");
        private bool _bReadOnly;
        /// <summary>
        /// True while Reload rebuilds the rows. Check events raised in that time are ignored and
        /// not saved.
        /// </summary>
        private bool _bReloading;

        public SRDOEditorControl()
        {
            _list.Dock = DockStyle.Fill;
            _list.CheckBoxes = true;
            _list.Columns.Add(Strings.SRDO_ColumnName, 240);
            _list.Columns.Add(Strings.SRDO_ColumnObject, 140);
            _list.Columns.Add(Strings.SRDO_ColumnInverseObject, 140);
            _list.Columns.Add(Strings.SRDO_ColumnBitLength, 80);
            _list.ShowItemToolTips = true;
            _list.SelectedIndexChanged += (s, e) => OnUpdateToolbarButtons();
            _list.ItemCheck += _list_ItemCheck;
            _list.DoubleClick += (s, e) => { if (_btEdit.Enabled) EditSelected(); };
            _btAddSRDO.Click += (s, e) => AddSRDO();
            // Passing a null mapping makes EditMapping append a new mapping.
            _btAddMapping.Click += (s, e) => EditMapping(SelectedSRDO, null);
            _btEdit.Click += (s, e) => EditSelected();
            _btDelete.Click += (s, e) => DeleteSelected();
            _toolStrip.Items.AddRange(new ToolStripItem[] { _btAddSRDO, _btAddMapping, _btEdit, _btDelete });
            Controls.Add(_list);
            Controls.Add(_toolStrip);
            OnUpdateToolbarButtons();
        }

        /// <summary>Told of each change, so that the other SRDO editor of the page updates its buttons.</summary>
        public IUpdateControls UpdateControlsEvent { get; set; }

        public SafetyCANSlaveParameter SlaveParameter { get; set; }

        /// <summary>The SRDOs of the dictionary, shared by the receive and the transmit editor.</summary>
        public SRDOInfo SRDOInfo { get; set; }

        /// <summary>
        /// Its SRDO list is offered in the add dialog. While it is null, Add SRDO is disabled.
        /// </summary>
        public SRDOInfo SRDOTemplates { get; set; }

        /// <summary>
        /// Only SRDOs whose AllowedInformationDirection equals this value are listed.
        /// </summary>
        public InformationDirection SRDOType { get; set; } = InformationDirection.RX;

        public bool ReadOnly
        {
            get { return _bReadOnly; }
            set
            {
                _bReadOnly = value;
                OnUpdateToolbarButtons();
            }
        }

        private SRDOObject SelectedSRDO
        {
            get
            {
                if (_list.SelectedItems.Count == 0)
                    return null;
                if (_list.SelectedItems[0] is SRDOViewItem)
                    return ((SRDOViewItem)_list.SelectedItems[0]).SRDO;
                return ((SRDOMappingViewItem)_list.SelectedItems[0]).Parent.SRDO;
            }
        }

        /// <summary>Lists the SRDOs of this editor's direction again.</summary>
        public void Reload()
        {
            // Only the SRDO is remembered, by its communication index, so a selected mapping row
            // comes back as its SRDO row.
            SRDOObject selected = SelectedSRDO;
            _bReloading = true;
            _list.BeginUpdate();
            try
            {
                _list.Items.Clear();
                if (SRDOInfo != null)
                {
                    foreach (SRDOObject srdo in SRDOInfo.lSRDOList.Values)
                    {
                        // The shared list also holds the other direction's SRDOs, which the other
                        // editor shows.
                        if (srdo.AllowedInformationDirection != SRDOType)
                            continue;
                        SRDOViewItem item = new SRDOViewItem(srdo);
                        _list.Items.Add(item);
                        foreach (SRDOMappingViewItem mapping in item.MappingItems)
                            _list.Items.Add(mapping);
                        if (selected != null && srdo.uiIndex == selected.uiIndex)
                            item.Selected = true;
                    }
                }
            }
            finally
            {
                _list.EndUpdate();
                _bReloading = false;
            }
            OnUpdateToolbarButtons();
        }

        /// <summary>Opens the properties of the SRDO at the communication index if this editor lists it.</summary>
        public bool TryOpenSRDOProperties(uint uiCommIndex)
        {
            // Only SRDO rows are searched. Without a match the selection is left as it was and
            // false is returned.
            foreach (ListViewItem item in _list.Items)
            {
                SRDOViewItem srdoItem = item as SRDOViewItem;
                if (srdoItem != null && srdoItem.SRDO.uiIndex == uiCommIndex)
                {
                    // Clearing first makes EditSelected act on this row alone.
                    _list.SelectedItems.Clear();
                    item.Selected = true;
                    item.EnsureVisible();
                    EditSelected();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Public so that the page and the other SRDO editor can refresh these buttons after a
        /// change.
        /// </summary>
        public void OnUpdateToolbarButtons()
        {
            ListViewItem selected = _list.SelectedItems.Count > 0 ? _list.SelectedItems[0] : null;
            bool bEditable = !_bReadOnly && selected != null
                && !(selected is SRDOViewItem ? ((SRDOViewItem)selected).ReadOnly : ((SRDOMappingViewItem)selected).ReadOnly);
            _btAddSRDO.Enabled = !_bReadOnly && SRDOInfo != null && SRDOTemplates != null;
            // Each mapping takes its plain and its inverted entry.
            _btAddMapping.Enabled = bEditable && SelectedSRDO.uiByteSize < 8;
            _btEdit.Enabled = bEditable;
            _btDelete.Enabled = bEditable;
        }

        /// <summary>Writes the SRDO to the dictionary (which marks the device changed) and lists it again.</summary>
        private void SaveSRDO(SRDOObject srdo)
        {
            // An index already in the shared list keeps its stored object, so an edit must pass
            // the object that the list holds.
            srdo.SaveToOD(SRDOInfo.OD, SlaveParameter.Database);
            if (!SRDOInfo.lSRDOList.ContainsKey(srdo.uiIndex))
                SRDOInfo.lSRDOList.Add(srdo.uiIndex, srdo);
            Reload();
            // Called after Reload, so this editor's own rows are already current.
            UpdateControlsEvent?.UpdateControls(this);
        }

        private void AddSRDO()
        {
            using (AddSRDOForm form = new AddSRDOForm())
            {
                // The form gets the direction, the templates and the configured SRDOs. It returns
                // at most one SRDO, or null.
                form.SetFormData(SRDOType, SRDOTemplates.lSRDOList, SRDOInfo.lSRDOList);
                if (form.NumberOfItems == 0 || form.ShowDialog(this) != DialogResult.OK)
                    return;
                SRDOObject srdo = form.GetFormData();
                if (srdo == null)
                    return;
                srdo.eOwner = ObjectOwner.User;
                SaveSRDO(srdo);
            }
        }

        /// <summary>Edits the mapping of the SRDO, or adds one when mapping is null.</summary>
        private void EditMapping(SRDOObject srdo, SRDOMapping mapping)
        {
            using (SRDOMappingForm form = new SRDOMappingForm())
            {
                form.SetFormData(SlaveParameter, srdo, mapping);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                SRDOMapping result = form.GetFormData();
                // IndexOf gives -1 for a mapping that is not in the list, as when adding, so the
                // result is appended. Otherwise it replaces the mapping in place.
                int iMapping = srdo.lMappings.IndexOf(mapping);
                if (iMapping >= 0)
                    srdo.lMappings[iMapping] = result;
                else
                    srdo.lMappings.Add(result);
                SaveSRDO(srdo);
            }
        }

        /// <summary>The COB-IDs of all SRDOs with the SRDOs that use each, for the properties' clash check.</summary>
        private SortedList<uint, List<SRDOObject>> GetAssignedCOBIDs()
        {
            SortedList<uint, List<SRDOObject>> lAssigned = new SortedList<uint, List<SRDOObject>>();
            foreach (SRDOObject srdo in SRDOInfo.lSRDOList.Values)
            {
                // Each SRDO is listed under both of its CAN IDs. For example, an SRDO using IDs
                // 0x101 and 0x102 appears under two keys, and an SRDO whose two IDs are equal
                // appears twice under one key.
                foreach (uint uiCOBID in new uint[] { srdo.COBID1.uiCANID, srdo.COBID2.uiCANID })
                {
                    if (!lAssigned.ContainsKey(uiCOBID))
                        lAssigned.Add(uiCOBID, new List<SRDOObject>());
                    lAssigned[uiCOBID].Add(srdo);
                }
            }
            return lAssigned;
        }

        private void EditSelected()
        {
            // A mapping row opens the mapping dialog. Any other selected row opens the properties
            // of its SRDO.
            SRDOMappingViewItem mappingItem = _list.SelectedItems.Count > 0 ? _list.SelectedItems[0] as SRDOMappingViewItem : null;
            if (mappingItem != null)
            {
                EditMapping(mappingItem.Parent.SRDO, mappingItem.Mapping);
                return;
            }
            SRDOObject srdo = SelectedSRDO;
            using (SRDOPropertiesForm form = new SRDOPropertiesForm(GetAssignedCOBIDs(), srdo))
            {
                // Only on OK is the SRDO saved; nothing is read back from the form here.
                if (form.ShowDialog(this) == DialogResult.OK)
                    SaveSRDO(srdo);
            }
        }

        private void DeleteSelected()
        {
            // Delete is enabled only when a row is selected, so the first selected item exists on
            // the button path.
            SRDOMappingViewItem mappingItem = _list.SelectedItems[0] as SRDOMappingViewItem;
            SRDOObject srdo = SelectedSRDO;
            if (MessageBox.Show(this, Strings.ReallyDeleteQuestion, Strings.DeleteData, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (mappingItem != null)
            {
                // The mapping is removed by reference, so it must be the very object held in
                // lMappings.
                srdo.lMappings.Remove(mappingItem.Mapping);
                SaveSRDO(srdo);
                return;
            }
            // BeginUpdate and EndUpdate bracket the deletion, and the finally block ends the
            // update even if DeleteSRDO throws.
            SRDOInfo.OD.BeginUpdate();
            try
            {
                srdo.DeleteSRDO(SRDOInfo.OD);
            }
            finally
            {
                SRDOInfo.OD.EndUpdate();
            }
            // The SRDO leaves the shared list after its dictionary objects are gone. Both editors
            // are then updated.
            SRDOInfo.lSRDOList.Remove(srdo.uiIndex);
            Reload();
            UpdateControlsEvent?.UpdateControls(this);
        }

        /// <summary>The check box of an SRDO row turns it on in its allowed direction, or off.</summary>
        private void _list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_bReloading)
                return;
            SRDOViewItem item = _list.Items[e.Index] as SRDOViewItem;
            // A read-only or non-SRDO row keeps its old check state because the new value is
            // reset.
            if (item == null || item.ReadOnly || _bReadOnly)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            // Checked sets the SRDO's allowed direction; unchecked sets NONE.
            item.SRDO.InformationDirection = e.NewValue == CheckState.Checked ? item.SRDO.AllowedInformationDirection : InformationDirection.NONE;
            // The save runs after the handler returns, so the Reload inside SaveSRDO does not
            // rebuild the rows while this check event is still being processed.
            BeginInvoke(new MethodInvoker(() => SaveSRDO(item.SRDO)));
        }
    }
}
