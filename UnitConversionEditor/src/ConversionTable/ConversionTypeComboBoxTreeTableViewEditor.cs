/*
 * A drop-down cell editor for the conversion table. BeginEdit builds a list-only combo box over
 * the given items, places it on the cell and preselects the item whose Tag equals the Tag of the
 * cell's current item. AcceptEdit returns the selected item's Tag, or null when nothing is
 * selected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTable
{
    /// <summary>
    /// Chooses a conversion type from the list of the type factories; the value is the chosen
    /// factory's index.
    /// </summary>
    public class ConversionTypeComboBoxTreeTableViewEditor : ITreeTableViewEditor
    {
        private readonly List<IconComboBoxItem> _items;

        public ConversionTypeComboBoxTreeTableViewEditor(List<IconComboBoxItem> items)
        {
            _items = items;
        }

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole);
            comboBox.Items.AddRange(_items.ToArray());
            IconComboBoxItem current = node.CellValues[nColumnIndex] as IconComboBoxItem;
            // When the cell value is not an IconComboBoxItem, or no item has an equal Tag, nothing
            // is selected (-1).
            comboBox.SelectedIndex = current == null ? -1 : _items.FindIndex(i => Equals(i.Tag, current.Tag));
            return comboBox;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            IconComboBoxItem item = ((ComboBox)control).SelectedItem as IconComboBoxItem;
            return item == null ? null : item.Tag;
        }

        /// <summary>
        /// A single click never starts editing.
        /// </summary>
        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => false;
    }
}
