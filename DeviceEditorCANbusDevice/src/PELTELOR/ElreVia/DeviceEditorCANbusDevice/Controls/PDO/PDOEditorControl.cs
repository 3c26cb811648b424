/*
 * Shows the PDOs of one direction (PDOType) from PDOInfo. Each PDO is a row, followed by one row
 * for each of its mapping entries. The PDOs are edited through dialogs opened from the tool bar or
 * by double-click. Every edit changes a PDOObject, then SavePDO writes it to the dictionary, adds
 * it to the configured list if it is new, rebuilds the rows with Reload and selects it again.
 * PDOInfo, PDOTemplates, NodeID and SlaveParameter must be set before Reload or any edit. The tool
 * bar buttons follow the selection and the ReadOnly flags of both the control and the row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.PDO;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
    /// <summary>
    /// One half of the PDO page: the receive or transmit PDOs of the slave's object dictionary,
    /// each with its mapping entries below it. PDOs are added from the templates, mapping entries
    /// from the dictionary, and every change is written back to the dictionary at once.
    /// </summary>
    public class PDOEditorControl : UserControl
    {
        private readonly ExtendedListView _list = new ExtendedListView();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripButton _btAddPDO = new ToolStripButton("Add PDO");
        private readonly ToolStripButton _btAddMapping = new ToolStripButton("Add mapping");
        private readonly ToolStripButton _btEdit = new ToolStripButton("Edit");
        private readonly ToolStripButton _btDelete = new ToolStripButton("Delete");
        /// <summary>
        /// Read-only for the whole control. It combines with each row's own ReadOnly flag.
        /// </summary>
        private bool _bReadOnly;
        /// <summary>
        /// True while Reload rebuilds the rows. Any check event raised in that time is ignored, so
        /// it is not written back to the dictionary.
        /// </summary>
        private bool _bReloading;

        public PDOEditorControl()
        {
            _list.Dock = DockStyle.Fill;
            _list.CheckBoxes = true;
            _list.Columns.Add(Strings.PDO_ColumnName, 260);
            _list.Columns.Add(Strings.PDO_ColumnObject, 160);
            _list.Columns.Add(Strings.PDO_ColumnBitLength, 80);
            _list.ShowItemToolTips = true;
            // Every selection change refreshes the buttons, because what they may do depends on
            // the selected row.
            _list.SelectedIndexChanged += (s, e) => UpdateToolbarButtons();
            _list.ItemCheck += _list_ItemCheck;
            // A double-click edits only when the Edit button is enabled, so read-only rows and a
            // read-only control are respected.
            _list.DoubleClick += (s, e) => { if (_btEdit.Enabled) EditSelected(); };
            _btAddPDO.Click += (s, e) => AddPDO();
            _btAddMapping.Click += (s, e) => AddMapping();
            _btEdit.Click += (s, e) => EditSelected();
            _btDelete.Click += (s, e) => DeleteSelected();
            _toolStrip.Items.AddRange(new ToolStripItem[] { _btAddPDO, _btAddMapping, _btEdit, _btDelete });
            Controls.Add(_list);
            Controls.Add(_toolStrip);
            UpdateToolbarButtons();
        }

        /// <summary>
        /// Passed to each PDO row and to the properties dialog.
        /// </summary>
        public uint NodeID { get; set; }

        /// <summary>
        /// Holds the dictionary (OD) and the receive and transmit lists. While it is null the list
        /// stays empty and Add PDO is disabled.
        /// </summary>
        public PDOInfo PDOInfo { get; set; }

        /// <summary>The PDOs of the device's profile database, by communication index, that can be added.</summary>
        public SortedList<uint, PDOObject> PDOTemplates { get; set; }

        public PDOType PDOType { get; set; } = PDOType.RPDO;

        public CANSlaveParameter SlaveParameter { get; set; }

        public bool ReadOnly
        {
            get { return _bReadOnly; }
            set
            {
                _bReadOnly = value;
                UpdateToolbarButtons();
            }
        }

        private SortedList<uint, PDOObject> ConfiguredPDOs
        {
            // Chooses the live list by PDOType, so additions and removals here change PDOInfo
            // itself. PDOInfo must not be null.
            get { return PDOType == PDOType.RPDO ? PDOInfo.lRxPDOList : PDOInfo.lTxPDOList; }
        }

        /// <summary>The communication index of the selected row's PDO, or -1.</summary>
        public int SelectedPDOIndex
        {
            get
            {
                PDOObject pdo = SelectedPDO;
                return pdo != null ? (int)pdo.uiIndex : -1;
            }
        }

        /// <summary>The position of the selected mapping entry in its PDO, or -1 on a PDO row.</summary>
        public int SelectedMappingNumber
        {
            get
            {
                PDOMappingViewItem item = _list.SelectedItems.Count > 0 ? _list.SelectedItems[0] as PDOMappingViewItem : null;
                // The position comes from IndexOf on the parent PDO's own list, so it matches what
                // lMappings[...] and RemoveAt use later.
                return item != null ? item.Parent.pdo.lMappings.IndexOf(item.Mapping) : -1;
            }
        }

        private PDOObject SelectedPDO
        {
            get
            {
                if (_list.SelectedItems.Count == 0)
                    return null;
                if (_list.SelectedItems[0] is PDOViewItem)
                    return ((PDOViewItem)_list.SelectedItems[0]).pdo;
                // Any selected row that is not a PDOViewItem is taken to be a PDOMappingViewItem.
                return ((PDOMappingViewItem)_list.SelectedItems[0]).Parent.pdo;
            }
        }

        /// <summary>Lists the PDOs of this editor's type again, read from the dictionary.</summary>
        public void Reload()
        {
            // The selection is kept as an index and a mapping number, not as row objects, because
            // Reload replaces every row.
            int iIndex = SelectedPDOIndex;
            int iMapping = SelectedMappingNumber;
            _bReloading = true;
            _list.BeginUpdate();
            try
            {
                _list.Items.Clear();
                if (PDOInfo != null)
                {
                    // The SortedList yields PDOs by ascending communication index. Each PDO row is
                    // directly followed by its mapping rows.
                    foreach (PDOObject pdo in ConfiguredPDOs.Values)
                    {
                        PDOViewItem item = new PDOViewItem(pdo, NodeID);
                        _list.Items.Add(item);
                        foreach (PDOMappingViewItem mapping in item.MappingItems)
                            _list.Items.Add(mapping);
                    }
                }
            }
            finally
            {
                _list.EndUpdate();
                _bReloading = false;
            }
            // If the selected PDO or mapping no longer exists, Select finds no match and the list
            // is left without a selection.
            if (iIndex >= 0)
                Select((uint)iIndex, iMapping);
            UpdateToolbarButtons();
        }

        public void DeselectAll()
        {
            _list.SelectedItems.Clear();
        }

        public void Select(uint uiIndex)
        {
            Select(uiIndex, -1);
        }

        /// <summary>Selects the PDO at the communication index, or its mapping entry of that number.</summary>
        public void Select(uint uiIndex, int iMappingNumber)
        {
            foreach (ListViewItem item in _list.Items)
            {
                PDOViewItem pdoItem = item as PDOViewItem;
                PDOMappingViewItem mappingItem = item as PDOMappingViewItem;
                // For example, Select(5, -1) picks the row of the PDO at index 5, and Select(5, 1)
                // picks the second mapping row of that PDO.
                if ((iMappingNumber < 0 && pdoItem != null && pdoItem.pdo.uiIndex == uiIndex) ||
                    (iMappingNumber >= 0 && mappingItem != null && mappingItem.Parent.pdo.uiIndex == uiIndex
                        && mappingItem.Parent.pdo.lMappings.IndexOf(mappingItem.Mapping) == iMappingNumber))
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }

        private void UpdateToolbarButtons()
        {
            ListViewItem selected = _list.SelectedItems.Count > 0 ? _list.SelectedItems[0] : null;
            // Editable means the control is writable and a row is selected whose own ReadOnly flag
            // is false.
            bool bEditable = !_bReadOnly && selected != null
                && !(selected is PDOViewItem ? ((PDOViewItem)selected).ReadOnly : ((PDOMappingViewItem)selected).ReadOnly);
            // Adding a PDO needs both a dictionary to write to and templates to choose from. It
            // does not depend on the selection.
            _btAddPDO.Enabled = !_bReadOnly && PDOInfo != null && PDOTemplates != null;
            // A PDO of 8 bytes is full, since a CAN frame carries at most 8 data bytes.
            _btAddMapping.Enabled = bEditable && SelectedPDO.uiByteSize < 8;
            _btEdit.Enabled = bEditable;
            _btDelete.Enabled = bEditable;
        }

        /// <summary>Writes the PDO to the dictionary (which marks the device changed) and lists it again.</summary>
        private void SavePDO(PDOObject pdo)
        {
            // An index already in the list keeps its stored object, so an edit must pass the same
            // object that the list holds.
            pdo.SaveToOD(PDOInfo.OD, SlaveParameter.Database);
            if (!ConfiguredPDOs.ContainsKey(pdo.uiIndex))
                ConfiguredPDOs.Add(pdo.uiIndex, pdo);
            // Reload restores the old selection, then Select replaces it with the PDO row of the
            // saved PDO.
            Reload();
            Select(pdo.uiIndex);
        }

        private void AddPDO()
        {
            using (AddPDOForm form = new AddPDOForm())
            {
                form.SetFormData(PDOTemplates, ConfiguredPDOs);
                // When the form reports no template left to add, it is not shown at all.
                if (form.NumberOfItems == 0 || form.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (PDOObject pdo in form.GetFormData())
                {
                    // Each chosen PDO is marked as user-owned and saved on its own, so the list is
                    // rebuilt once per PDO.
                    pdo.eOwner = ObjectOwner.User;
                    SavePDO(pdo);
                }
            }
        }

        private void AddMapping()
        {
            PDOObject pdo = SelectedPDO;
            using (AddPDOMappingForm form = new AddPDOMappingForm())
            {
                form.SetFormData(pdo, null, PDOInfo.OD);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // A new entry goes behind the selected one, or behind all entries of a PDO row.
                int iInsert = SelectedMappingNumber >= 0 ? SelectedMappingNumber + 1 : pdo.lMappings.Count;
                foreach (PDOMappingEntry entry in form.GetFormData())
                    pdo.lMappings.Insert(iInsert++, entry);
                SavePDO(pdo);
            }
        }

        private void EditSelected()
        {
            PDOObject pdo = SelectedPDO;
            int iMapping = SelectedMappingNumber;
            // On a PDO row the properties dialog writes its values straight into the selected
            // PDOObject.
            if (iMapping < 0)
            {
                using (PDOPropertiesForm form = new PDOPropertiesForm())
                {
                    form.SetFormData(PDOInfo.OD, pdo, NodeID);
                    if (form.ShowDialog(this) != DialogResult.OK)
                        return;
                    form.GetFormData(pdo);
                }
            }
            else
            {
                using (AddPDOMappingForm form = new AddPDOMappingForm())
                {
                    form.SetFormData(pdo, pdo.lMappings[iMapping], PDOInfo.OD);
                    // If the dialog returns no entry, the mapping stays unchanged and nothing is
                    // saved.
                    if (form.ShowDialog(this) != DialogResult.OK || form.GetFormData().Count == 0)
                        return;
                    pdo.lMappings[iMapping] = form.GetFormData()[0];
                }
            }
            // SavePDO leaves the PDO row selected, so an edited mapping row is selected again
            // afterwards.
            SavePDO(pdo);
            if (iMapping >= 0)
                Select(pdo.uiIndex, iMapping);
        }

        private void DeleteSelected()
        {
            PDOObject pdo = SelectedPDO;
            int iMapping = SelectedMappingNumber;
            if (MessageBox.Show(this, Strings.ReallyDeleteQuestion, Strings.DeleteData, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (iMapping >= 0)
            {
                // Removing an entry rewrites the PDO's mapping in the dictionary through SavePDO.
                pdo.lMappings.RemoveAt(iMapping);
                SavePDO(pdo);
                return;
            }
            // BeginUpdate and EndUpdate bracket both deletions, and the finally block ends the
            // update even if a deletion throws.
            PDOInfo.OD.BeginUpdate();
            try
            {
                pdo.DeleteCOMObject(PDOInfo.OD);
                pdo.DeleteMappingObjects(PDOInfo.OD);
            }
            finally
            {
                PDOInfo.OD.EndUpdate();
            }
            // The PDO leaves the in-memory list only after the dictionary objects are deleted, and
            // Reload then shows the list without it.
            ConfiguredPDOs.Remove(pdo.uiIndex);
            Reload();
        }

        /// <summary>The check box of a PDO row enables or disables the PDO (bit 31 of its COB-ID).</summary>
        private void _list_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Check changes made while Reload adds rows are not user input.
            if (_bReloading)
                return;
            PDOViewItem item = _list.Items[e.Index] as PDOViewItem;
            // A read-only or non-PDO row keeps its old check state because the new value is reset.
            if (item == null || item.ReadOnly || _bReadOnly)
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            item.pdo.COBID.bEnabled = e.NewValue == CheckState.Checked;
            // The save runs after the handler returns, so the Reload inside SavePDO does not
            // rebuild the rows while this check event is still being processed.
            BeginInvoke(new MethodInvoker(() => SavePDO(item.pdo)));
        }
    }
}
