using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.UnitConversionEditor.ConversionTable;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>
    /// The table of a switchable conversion's entries: the conversion chosen among the object's
    /// other conversions (the value is its index in their list) and its condition value; the last
    /// row is empty and takes a new entry.
    /// </summary>
    public class SwitchableConversionModel : DefaultTreeTableModel
    {
        private readonly List<string> _conversionNames;

        public SwitchableConversionModel(List<string> conversionNames)
        {
            _conversionNames = conversionNames;
            AddColumn(Strings.ColumnConversion, HorizontalAlignment.Left, new OwnDefaultTextFixedChoiceRenderer(_conversionNames, 200, string.Empty),
                new FixedChoiceTreeTableViewEditor(_conversionNames), true);
            AddColumn(Strings.ColumnCondValue, HorizontalAlignment.Left, new OwnLabelTreeTableViewRenderer(200), TextBoxTreeTableViewEditor.TextBox, false);
        }

        /// <summary>A new entry was chosen in the empty row.</summary>
        public event SwitchableTypeEventHandler SwitchableEntryAdded;

        /// <summary>The conversion of an entry was chosen anew.</summary>
        public event SwitchableTypeNameEventHandler SwitchableEntryChanged;

        /// <summary>Shows the entries, then the empty row.</summary>
        public void Fill(IEnumerable<ISwitchableTypeEntry> entries)
        {
            ClearRootNodes();
            foreach (ISwitchableTypeEntry entry in entries)
                AddRootNode(new SwitchableConversionNode(entry.RefConversionName, entry.SwitchConditionValue, entry.EntryId, this));
            AddRootNode(new SwitchableConversionNode(this));
        }

        /// <summary>A row for a pasted entry, before the empty row; false when the object has no such conversion to refer to.</summary>
        public bool InsertEntry(string stRefConversionName, string stSwitchConditionValue)
        {
            if (!_conversionNames.Contains(stRefConversionName))
                return false;
            InsertRootNode(Sentinel.ChildCount - 1, new SwitchableConversionNode(stRefConversionName, stSwitchConditionValue, -1, this));
            return true;
        }

        public int GetComboBoxIndexByRefConvName(string stName) => _conversionNames.IndexOf(stName);

        public string GetConversionNameByComboIndex(int nIndex) => _conversionNames[nIndex];

        public void RaiseSwitchableEntryAdded(SwitchableConversionNode node)
        {
            RaiseChangedForView(node);
            SwitchableEntryAdded?.Invoke(node);
            AddRootNode(new SwitchableConversionNode(this));
        }

        public void RaiseSwitchableEntryChanged(SwitchableConversionNode node, int nEntryId)
        {
            RaiseChangedForView(node);
            SwitchableEntryChanged?.Invoke(node, nEntryId);
        }

        public void RaiseChangedForView(SwitchableConversionNode node)
        {
            RaiseChanged(new TreeTableModelEventArgs(Sentinel, Sentinel.GetIndex(node), node));
        }
    }
}
