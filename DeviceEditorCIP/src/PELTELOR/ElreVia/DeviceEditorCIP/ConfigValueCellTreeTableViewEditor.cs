/*
 * Turns the control used to edit a generic value cell back into new cell data when an edit is
 * accepted, for choice cells and 32-bit range text cells.
 */
namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    using PELTELOR.ElreVia.Controls.Collections;
    using PELTELOR.ElreVia.Controls.Controls;
    using System;
    using System.Windows.Forms;

    internal class ConfigValueCellTreeTableViewEditor : GenericCellTreeTableViewEditor
    {
        /// <summary>
        /// Reads the cell data from control.Tag. A choice cell becomes new choice data with the
        /// combo box's selected index. A range cell keeps its limits but takes the text box's text,
        /// trimmed by the data when Validate rejects it. Any other data type or Tag class returns
        /// null.
        /// </summary>
        public object AcceptEdit(TreeTableViewNode node, Control control)
        {
            GenericCellTreeTableViewCellData tag = (GenericCellTreeTableViewCellData)control.Tag;
            if (tag.Type == GenericCellDataType.Choice)
            {
                FixedChoiceCellTreeTableViewCellData data2 = tag as FixedChoiceCellTreeTableViewCellData;
                if (data2 != null)
                {
                    return new FixedChoiceCellTreeTableViewCellData(((ComboBox)control).SelectedIndex, data2.Items);
                }
            }
            else if (tag.Type == GenericCellDataType.Text)
            {
                Range32CellTreeTableViewCellData data3 = tag as Range32CellTreeTableViewCellData;
                if (data3 != null)
                {
                    string s = ((TextBox)control).Text;
                    if (!data3.Validate(s))
                    {
                        s = data3.Trim(s);
                    }
                    return new Range32CellTreeTableViewCellData(s, data3.Min, data3.Max, data3.Signed, data3.Converter);
                }
            }
            return null;
        }

        public ConfigValueCellTreeTableViewEditor() : base(true)
        {
        }

        /// <summary>
        /// One shared instance, built with true passed to the base constructor.
        /// </summary>
        internal static ConfigValueCellTreeTableViewEditor Editor = new ConfigValueCellTreeTableViewEditor();
    }
}
