/*
 * Edits the entries of a switchable conversion. A tree table bound to a SwitchableConversionModel
 * lists the referred conversions with their condition values, and a text box below shows the
 * condition of the first selected non-empty entry. Every change ends in Store, whether it comes
 * from the model's add or change events, the text box or a paste. Store rebuilds a clone of the
 * selected conversion's type from all non-empty rows and passes old and new types to the host as
 * one undo action. Load must be called before the members that use the model; copy and paste carry
 * an XML archive of entries as a string under the clipboard key
 * ClipboardDataTypeSwitchable.KeyWord.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>
    /// GUI of conversion type "Switchable": the table of its entries (choose a conversion in the
    /// last row to add one) and the condition value of the selected entry. Each change is an
    /// undoable change of the conversion's type. Ctrl+C copies the selected entries to the
    /// clipboard, Ctrl+V adds the entries there.
    /// </summary>
    public class TypeSwitchableControl : UserControl
    {
        private readonly IConversionTypeControlHost _Hosteditor;
        private readonly TreeTableView _table = new TreeTableView { Dock = DockStyle.Fill };
        private readonly Panel _valuePanel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
        private readonly TextBox _value = new TextBox { Name = "SwitchConditionValue", Left = 132, Top = 5, Width = 200 };
        private SwitchableConversionModel _model;
        /// <summary>
        /// True while ShowSelectedValue fills the text box, so the TextChanged this causes does not
        /// write the value back.
        /// </summary>
        private bool _bLoading;

        public TypeSwitchableControl(IConversionTypeControlHost Hosteditor)
        {
            _Hosteditor = Hosteditor;
            Size = new System.Drawing.Size(460, 116);
            _valuePanel.Controls.Add(new Label { Text = Strings.ColumnCondValue + ":", Left = 8, Top = 8, Width = 120 });
            _valuePanel.Controls.Add(_value);
            Controls.Add(_table);
            Controls.Add(_valuePanel);
            _table.SelectionChanged += (s, e) => ShowSelectedValue();
            _value.TextChanged += (s, e) => StoreSelectedValue();
            _table.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.C)
                    Copy();
                else if (e.Control && e.KeyCode == Keys.V)
                    Paste();
            };
        }

        /// <summary>Puts the selected entries on the clipboard.</summary>
        public void Copy()
        {
            // Empty rows are skipped. Each copied entry carries the row's index, conversion name
            // and condition value.
            ISwitchableTypeEntry[] entries = _table.SelectedNodes.Select(n => _table.GetModelNode(n)).OfType<SwitchableConversionNode>()
                .Where(n => !n.IsEmpty)
                .Select(n => (ISwitchableTypeEntry)new SwitchableTypeEntry { EntryId = n.GetCurrentIndex, RefConversionName = n.GetCurrentName, SwitchConditionValue = n.GetCurrentCondSetting })
                .ToArray();
            if (entries.Length == 0)
                return;
            using (MemoryStream stream = new MemoryStream())
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(new ClipboardDataTypeSwitchable(entries));
                // The archive is stored on the clipboard as UTF-8 text under the KeyWord format.
                Clipboard.SetData(ClipboardDataTypeSwitchable.KeyWord, Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>Adds the entries on the clipboard (those that refer to a conversion of this object).</summary>
        public void Paste()
        {
            string stData = Clipboard.GetData(ClipboardDataTypeSwitchable.KeyWord) as string;
            // Does nothing when the clipboard holds no text in that format, or before Load has
            // created a model.
            if (stData == null || _model == null)
                return;
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(new MemoryStream(Encoding.UTF8.GetBytes(stData)));
            ClipboardDataTypeSwitchable data = reader.Load() as ClipboardDataTypeSwitchable;
            if (data == null)
                return;
            bool bAdded = false;
            foreach (ISwitchableTypeEntry entry in data.Entries)
                bAdded |= _model.InsertEntry(entry.RefConversionName, entry.SwitchConditionValue);
            if (bAdded)
                Store();
        }

        private UnitConversionEditor Editor => (UnitConversionEditor)_Hosteditor;

        /// <summary>The table of the entries.</summary>
        public SwitchableConversionModel Model => _model;

        /// <summary>Shows the entries of the conversion; its table offers the object's other conversions.</summary>
        internal void Load(string stConversionName, TypeSwitchableObject type)
        {
            // The conversion's own name is left out, so an entry cannot refer to the conversion it
            // belongs to.
            List<string> names = Editor.GetConversionObject(false).ConversionList.Select(c => c.ConversionName)
                .Where(st => st != stConversionName).ToList();
            _model = new SwitchableConversionModel(names);
            // Handlers are attached to each new model, and the new model replaces the previous one
            // in the table.
            _model.SwitchableEntryAdded += node => Store();
            _model.SwitchableEntryChanged += (node, nEntryId) => Store();
            _model.Fill(type.Entries);
            _table.Model = _model;
        }

        /// <summary>Shows the entries anew (after an undo or a replacement).</summary>
        internal void Reload(TypeSwitchableObject type)
        {
            if (_model == null)
                return;
            // Refills the same model, so its handlers stay attached.
            _model.Fill(type.Entries);
            ShowSelectedValue();
        }

        /// <summary>Selects the rows of the entries (as clicks do).</summary>
        public void SelectEntry(params int[] nRows)
        {
            _table.DeselectAll();
            foreach (int nRow in nRows)
                _table.GetViewNode(_model.Sentinel.GetChild(nRow)).Selected = true;
            ShowSelectedValue();
        }

        private SwitchableConversionNode SelectedEntry =>
            _table.SelectedNodes.Select(n => _table.GetModelNode(n)).OfType<SwitchableConversionNode>().FirstOrDefault(n => !n.IsEmpty);

        private void ShowSelectedValue()
        {
            _bLoading = true;
            _value.Text = SelectedEntry?.GetCurrentCondSetting ?? string.Empty;
            // The text box is disabled while no entry is selected.
            _value.Enabled = SelectedEntry != null;
            _bLoading = false;
        }

        private void StoreSelectedValue()
        {
            SwitchableConversionNode node = SelectedEntry;
            if (_bLoading || node == null)
                return;
            // Column 1 of a row holds its condition value.
            node.SetValue(1, _value.Text);
            Store();
        }

        /// <summary>The entries of the table become the type of the selected conversion.</summary>
        private void Store()
        {
            ConversionTableNode conversion = Editor.SelectedNodes.FirstOrDefault();
            TypeSwitchableObject oldType = conversion?.Conversion.ConversionType as TypeSwitchableObject;
            // Nothing happens when the selected conversion is not switchable or no longer exists
            // under its name.
            if (oldType == null || Editor.GetConversionObject(false).GetConversion(conversion.Conversion.ConversionName) == null)
                return;
            TypeSwitchableObject newType = (TypeSwitchableObject)oldType.Clone();
            // The entries are rebuilt from scratch in table order, so the row order becomes the
            // entry order.
            newType.Entries.Clear();
            for (int i = 0; i < _model.Sentinel.ChildCount; i++)
            {
                SwitchableConversionNode node = (SwitchableConversionNode)_model.Sentinel.GetChild(i);
                if (node.IsEmpty)
                    continue;
                ISwitchableTypeEntry entry = newType.AddEntry(node.GetCurrentName, node.GetCurrentCondSetting);
                // A row that already has an index keeps it as the entry id. A new row instead
                // takes its index from the entry that AddEntry created.
                if (node.GetCurrentIndex >= 0)
                    entry.EntryId = node.GetCurrentIndex;
                else
                    node.SetNodeNodeIndex(entry);
            }
            _Hosteditor.ExecuteUndoAction(new TypeControlUndoAction(conversion, oldType, newType, _Hosteditor));
        }
    }
}
