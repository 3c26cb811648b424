/*
 * Asks for the address range and time-out of a bus scan. Initialize fills the fields, the caller
 * shows the dialog, and after OK reads the trimmed addresses, the time-out and the addressing flag
 * through the properties. The OK button has no DialogResult of its own, so only OnOk decides
 * whether the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// The options of a bus scan through a DTM: the first and last bus address, the time-out in seconds
    /// and whether the addresses are full addresses. OK is refused while an address is empty.
    /// </summary>
    internal class FdtScanOptionsForm : Form
    {
        TextBox _startAddress = new TextBox { Left = 140, Top = 12, Width = 160 };
        TextBox _endAddress = new TextBox { Left = 140, Top = 42, Width = 160 };
        NumericUpDown _timeOut = new NumericUpDown { Left = 140, Top = 72, Width = 160, Minimum = 1, Maximum = 3600 };
        CheckBox _fullAddressing = new CheckBox { Left = 12, Top = 102, Width = 288, Text = "Full addressing" };

        internal FdtScanOptionsForm()
        {
            Text = "Scan options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(312, 168);
            Controls.Add(new Label { Left = 12, Top = 15, Width = 120, Text = "Start address" });
            Controls.Add(new Label { Left = 12, Top = 45, Width = 120, Text = "End address" });
            Controls.Add(new Label { Left = 12, Top = 75, Width = 120, Text = "Time-out (s)" });
            Controls.AddRange(new Control[] { _startAddress, _endAddress, _timeOut, _fullAddressing });
            Button ok = new Button { Left = 144, Top = 132, Text = "OK" };
            Button cancel = new Button { Left = 226, Top = 132, Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        internal void Initialize(int nTimeoutSecs, string stStartAddress, string stEndAddress)
        {
            // The time-out is clamped to 1..3600 seconds before it is shown, because NumericUpDown
            // rejects values outside its range: 0 shows as 1 and 5000 as 3600.
            _timeOut.Value = Math.Max(_timeOut.Minimum, Math.Min(_timeOut.Maximum, nTimeoutSecs));
            // A null address becomes an empty field.
            _startAddress.Text = stStartAddress ?? string.Empty;
            _endAddress.Text = stEndAddress ?? string.Empty;
        }

        /// <summary>
        /// Trimming makes an address of only spaces count as empty in OnOk.
        /// </summary>
        internal string StartAddress => _startAddress.Text.Trim();

        internal string EndAddress => _endAddress.Text.Trim();

        internal int TimeOut => (int)_timeOut.Value;

        internal bool UseFullAddressing => _fullAddressing.Checked;

        void OnOk(object sender, EventArgs e)
        {
            if (StartAddress.Length == 0 || EndAddress.Length == 0)
            {
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the input.
                MessageBox.Show(this, "Enter a start and an end address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult on a modal form closes it with that result.
            DialogResult = DialogResult.OK;
        }
    }
}
