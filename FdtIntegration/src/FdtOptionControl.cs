/*
 * Shows the FDT options as a scrolling column of check boxes and two number fields, each started
 * from FdtOptionHelper's current value. Every control keeps its starting value in Tag, and every
 * check box is stored with a setter delegate. Save compares each current value with its Tag and
 * writes back only what differs: check boxes through their delegates, the two numbers directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// The FDT page of the device options: the user options that FdtOptionHelper keeps, one check box
    /// each, and the limits of the DTM instance count (number of DTMs, free memory in MB).
    /// </summary>
    internal class FdtOptionControl : UserControl
    {
        /// <summary>
        /// These ranges also bound the values taken from FdtOptionHelper in the constructor.
        /// </summary>
        NumericUpDown _maxNumberOfDtms = new NumericUpDown { Minimum = 1, Maximum = 255, Width = 80 };
        NumericUpDown _minMemory = new NumericUpDown { Minimum = 0, Maximum = 65536, Width = 80 };
        /// <summary>
        /// Pairs each check box with the delegate that writes its value to FdtOptionHelper, so Save
        /// needs no switch over the options.
        /// </summary>
        List<KeyValuePair<CheckBox, Action<bool>>> _checkBoxes = new List<KeyValuePair<CheckBox, Action<bool>>>();
        FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        internal FdtOptionControl()
        {
            AddCheckBox("Restrict the number of DTM instances", FdtOptionHelper.RestrictDtmInstanceCount, b => FdtOptionHelper.RestrictDtmInstanceCount = b);
            // The stored value is clamped before it is shown, because setting a NumericUpDown
            // outside Minimum and Maximum throws ArgumentOutOfRangeException. A stored 0 shows as
            // 1, and Tag also becomes 1. So unless the user changes the field, Save writes nothing
            // and the stored 0 stays.
            AddNumber("Maximum number of DTMs", _maxNumberOfDtms, Math.Max(1, Math.Min(255, FdtOptionHelper.MaxNumberOfDtms)));
            AddNumber("Minimum free memory (MB)", _minMemory, Math.Max(0, Math.Min(65536, FdtOptionHelper.MinMemory)));
            AddCheckBox("Open the default DTM function with the editor", FdtOptionHelper.OpenDefaultDtmFuncWithEditor, b => FdtOptionHelper.OpenDefaultDtmFuncWithEditor = b);
            AddCheckBox("Close the DTM functions with the editor", FdtOptionHelper.CloseDtmFunctionsWithEditor, b => FdtOptionHelper.CloseDtmFunctionsWithEditor = b);
            AddCheckBox("Unlock a DTM when its editor is closed", FdtOptionHelper.UnlockWhenEditorIsClosed, b => FdtOptionHelper.UnlockWhenEditorIsClosed = b);
            AddCheckBox("Disable undo when deleting DTMs", FdtOptionHelper.DisableUndoWhenDeletingDtms, b => FdtOptionHelper.DisableUndoWhenDeletingDtms = b);
            AddCheckBox("Show DTM errors in message boxes", FdtOptionHelper.EnableDtmErrorPopups, b => FdtOptionHelper.EnableDtmErrorPopups = b);
            AddCheckBox("Create temporary device description files", FdtOptionHelper.CreateTempDevdescFiles, b => FdtOptionHelper.CreateTempDevdescFiles = b);
            AddCheckBox("Use the FDT user management", FdtOptionHelper.UseFdtUserManagement, b => FdtOptionHelper.UseFdtUserManagement = b);
            AddCheckBox("Download the DTMs before login", FdtOptionHelper.DownloadDtmsBeforeLogin, b => FdtOptionHelper.DownloadDtmsBeforeLogin = b);
            AddCheckBox("Set the DTMs offline after logout", FdtOptionHelper.SetDtmsOfflineAfterLogout, b => FdtOptionHelper.SetDtmsOfflineAfterLogout = b);
            AddCheckBox("Report each FDT communication call", FdtOptionHelper.VerboseMode, b => FdtOptionHelper.VerboseMode = b);
            // The panel is added once all its rows are in it.
            Controls.Add(_panel);
        }

        void AddCheckBox(string stText, bool bValue, Action<bool> save)
        {
            // Tag keeps the state the box started with, which Save compares against.
            CheckBox checkBox = new CheckBox { Text = stText, Checked = bValue, AutoSize = true, Tag = bValue };
            _panel.Controls.Add(checkBox);
            _checkBoxes.Add(new KeyValuePair<CheckBox, Action<bool>>(checkBox, save));
        }

        void AddNumber(string stText, NumericUpDown number, int nValue)
        {
            number.Value = nValue;
            // Tag holds the clamped int, so Save compares against what was shown, not against the
            // stored value.
            number.Tag = nValue;
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.Add(new Label { Text = stText, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            row.Controls.Add(number);
            _panel.Controls.Add(row);
        }

        /// <summary>
        /// Writes what the user changed into the user options (an unchanged value keeps following the OEM
        /// default); the number fields keep their values in range.
        /// </summary>
        internal bool Save(ref string stMessage, ref Control failedControl)
        {
            // A box toggled twice ends equal to its Tag, so nothing is written for it.
            foreach (KeyValuePair<CheckBox, Action<bool>> entry in _checkBoxes)
                if (entry.Key.Checked != (bool)entry.Key.Tag)
                    entry.Value(entry.Key.Checked);
            // Value is a decimal and Tag a boxed int, so both are cast to int before comparing;
            // the field's bounds keep the value inside the int range.
            if ((int)_maxNumberOfDtms.Value != (int)_maxNumberOfDtms.Tag)
                FdtOptionHelper.MaxNumberOfDtms = (int)_maxNumberOfDtms.Value;
            if ((int)_minMemory.Value != (int)_minMemory.Tag)
                FdtOptionHelper.MinMemory = (int)_minMemory.Value;
            // Always returns true and leaves stMessage and failedControl as they were.
            return true;
        }
    }
}
