/*
 * Edits the slave's I/O ranges in a tree view by adding and deleting them. The constructor copies
 * each range into a working list, and all edits act on that list rather than on
 * IoRangeMgr.IoRanges. Adding opens FormAddIORange with the working list and the deleted-index
 * set, then appends the range it returns. Deleting asks for confirmation, removes the selected
 * ranges and records their indexes. Each edit sets the changed flag and calls ShowConfig to
 * rebuild the tree from the working list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// Lists the slave's I/O ranges to add and delete them, as FormEditSDORange does its SDO
    /// ranges. It works on copies of the slave's ranges; the caller takes IoRangeList on OK when
    /// bConfigChanged.
    /// </summary>
    public class FormEditIORange : Form
    {
        private readonly CANSlaveParameter _SlaveParameter;
        private List<IoRange> _liIoRange = new List<IoRange>();
        /// <summary>Object indexes of ranges deleted here; an index leaves the set when a range takes it again.</summary>
        private readonly HashSet<uint> _hDeletedObjects = new HashSet<uint>();
        private readonly TreeTableView _treeOverview = new TreeTableView();
        private readonly Button _btAddArea = new Button { Text = "Add I/O range..." };
        private readonly Button _btDelete = new Button { Text = "Delete" };
        private bool _bConfigChanged;

        public FormEditIORange(CANSlaveParameter SlaveParameter)
        {
            _SlaveParameter = SlaveParameter;
            // Each range is cloned, so adding to or removing from the working list leaves the
            // manager's collection as it was.
            foreach (IoRange range in SlaveParameter.IoRangeMgr.IoRanges)
                _liIoRange.Add(range.Clone() as IoRange);

            Button btOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            _treeOverview.Dock = DockStyle.Fill;
            _treeOverview.MultiSelect = true;
            // Delete is enabled only while at least one node is selected.
            _treeOverview.SelectionChanged += (s, e) => _btDelete.Enabled = _treeOverview.SelectedNodes.Count > 0;
            _btAddArea.Click += _btAddArea_Click;
            _btDelete.Click += _btDelete_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.AddRange(new Control[] { btCancel, btOk, _btDelete, _btAddArea });
            _btAddArea.AutoSize = true;
            Controls.Add(_treeOverview);
            Controls.Add(buttons);
            AcceptButton = btOk;
            CancelButton = btCancel;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 320);
            Text = Strings.GeneralConfigPage;
            // The tree is first filled on Shown, when the form and its tree view already exist.
            Shown += (s, e) => ShowConfig();
        }

        public bool bConfigChanged
        {
            get { return _bConfigChanged; }
        }

        public List<IoRange> IoRangeList
        {
            get { return _liIoRange; }
            set { _liIoRange = value; }
        }

        private void _btAddArea_Click(object sender, EventArgs e)
        {
            using (FormAddIORange dlg = new FormAddIORange(_SlaveParameter, _liIoRange, _hDeletedObjects))
            {
                // Any result other than OK leaves the list, the deleted set and the changed flag
                // unchanged.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                IoRange range;
                dlg.GetForm(out range);
                _liIoRange.Add(range);
                _hDeletedObjects.Remove(range.uiIndex);
                _bConfigChanged = true;
                ShowConfig();
            }
        }

        private void _btDelete_Click(object sender, EventArgs e)
        {
            // With no selection, or any answer other than Yes, the method returns before anything
            // is removed.
            if (_treeOverview.SelectedNodes.Count == 0 || APEnvironment.Engine.MessageService.Prompt(Strings.DeleteData,
                PELTELOR.ElreVia.Core.PromptChoice.YesNo, PELTELOR.ElreVia.Core.PromptResult.Yes) != PELTELOR.ElreVia.Core.PromptResult.Yes)
                return;
            foreach (TreeTableViewNode node in _treeOverview.SelectedNodes)
            {
                IoRangeSelectNode selectNode = _treeOverview.GetModelNode(node) as IoRangeSelectNode;
                // An index is recorded only when the range was actually removed from the list;
                // nodes that are not IoRangeSelectNode are skipped.
                if (selectNode != null && _liIoRange.Remove(selectNode.ItemData))
                    _hDeletedObjects.Add(selectNode.ItemData.uiIndex);
            }
            // The flag is set once the user confirms, even if no selected node matched a range.
            _bConfigChanged = true;
            ShowConfig();
        }

        private void ShowConfig()
        {
            // A new model is built on every call, so the tree always shows the current working
            // list, and the earlier selection does not carry over.
            IoRangeSelectModel model = new IoRangeSelectModel(_treeOverview);
            _treeOverview.Model = model;
            foreach (IoRange range in _liIoRange)
                model.AddSDONode(range);
            for (int i = 0; i < _treeOverview.Columns.Count; i++)
                _treeOverview.AdjustColumnWidth(i, true);
            // Delete is enabled from the new selection, which is usually empty after the rebuild.
            _btDelete.Enabled = _treeOverview.SelectedNodes.Count > 0;
        }
    }
}
