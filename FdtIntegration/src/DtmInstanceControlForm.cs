/*
 * Shows a read-only table of DTM instances, one row per instance and one column per reason the
 * instance is held. Initialize fills the table from a list, and calling it again clears and
 * refills it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Lists the DTM instances that the instance controller counts, one row each: the device and why
    /// its instance is kept (online, editor open, tree interaction, command, implicit).
    /// </summary>
    internal class DtmInstanceControlForm : Form
    {
        ListView _listView = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };

        internal DtmInstanceControlForm()
        {
            Text = Strings.CommandCheckDtmInstances_Name;
            ClientSize = new System.Drawing.Size(640, 300);
            foreach (string stColumn in new[] { "Device", "Online", "Editor", "Tree", "Command", "Implicit" })
                _listView.Columns.Add(stColumn, stColumn == "Device" ? 240 : 76);
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(_listView);
            Controls.Add(close);
            // Enter and Escape both close the window through this one button.
            AcceptButton = CancelButton = close;
        }

        internal void Initialize(List<DtmInstance> instances)
        {
            _listView.Items.Clear();
            foreach (DtmInstance instance in instances)
            {
                // Without an FdtIntegration singleton, the row shows the instance's GUID instead
                // of its tree name.
                string stName = FdtIntegration.Singleton != null ? FdtIntegration.Singleton.GetDtmDeviceTreeName(instance.ObjectGuid, true) : instance.ObjectGuid.ToString();
                // The flags are listed in the same order as the columns. Tag keeps the GUID so
                // that a selected row can be traced back to its instance.
                _listView.Items.Add(new ListViewItem(new[] { stName, Mark(instance.IsOnlineByUser), Mark(instance.IsEditorOpenedByUser),
                    Mark(instance.IsOpenedByTreeInteraction), Mark(instance.IsLockedByCommand), Mark(instance.IsLockedImplicitly) }) { Tag = instance.ObjectGuid });
            }
        }

        /// <summary>
        /// Marks a set flag with x and leaves a clear one blank.
        /// </summary>
        static string Mark(bool bSet) => bSet ? "x" : string.Empty;
    }
}
