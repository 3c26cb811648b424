/*
 * A small fixed-size dialog that collects a ticket and a server address. On Update it asks
 * CodeMeterDongle.Update to refresh the given dongle for every firm code found in the licence
 * list. Initialize must be called before Update is clicked, because PerformUpdate reads the
 * licences and the dongle that Initialize stores. The result text is shown in the label below the
 * button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.CodeMeter.Properties;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Updates the licences of one dongle from the licence server: the user types the ticket and
    /// the server's address; the firm codes are those of the licences that the licence manager
    /// lists.
    /// </summary>
    internal class UpdateLicensesWizardDialog : Form
    {
        private readonly TextBox _ticketTextBox = new TextBox { Location = new Point(110, 12), Width = 300 };
        private readonly TextBox _serverTextBox = new TextBox { Location = new Point(110, 40), Width = 300 };
        private readonly Label _resultLabel = new Label { Location = new Point(12, 100), Size = new Size(400, 60) };
        /// <summary>
        /// Set by Initialize; it becomes an empty array when null is passed.
        /// </summary>
        private ILicenseInfo[] _licenses;
        private CodeMeterDongleInfo _dongleInfo;

        public UpdateLicensesWizardDialog()
        {
            Text = Resources.UpdateLicenses_Title;
            ClientSize = new Size(424, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var update = new Button { Text = Resources.UpdateLicenses_Update, Location = new Point(12, 70), Width = 100 };
            // The handler only writes the returned message to the label, so the dialog stays open
            // for another try.
            update.Click += (sender, e) => _resultLabel.Text = PerformUpdate();
            // Close ends the dialog with Cancel; Escape does the same through CancelButton.
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(312, 165), Width = 100 };
            CancelButton = close;
            Controls.AddRange(new Control[] {
                new Label { Text = Resources.UpdateLicenses_Ticket, Location = new Point(12, 15), AutoSize = true }, _ticketTextBox,
                new Label { Text = Resources.UpdateLicenses_Server, Location = new Point(12, 43), AutoSize = true }, _serverTextBox,
                update, _resultLabel, close });
        }

        public void Initialize(ILicenseInfo[] licenses, CodeMeterDongleInfo dongleInfo)
        {
            _licenses = licenses ?? new ILicenseInfo[0];
            _dongleInfo = dongleInfo;
        }

        /// <summary>The message of the update: the server's or the runtime's error, or success.</summary>
        internal string PerformUpdate()
        {
            // A set, so licences that share a firm code send it once; licences with firm codes 10,
            // 10 and 20 give {10, 20}.
            var firmCodes = new HashSet<uint>();
            foreach (var license in _licenses)
                firmCodes.Add(license.FirmCode);
            // Without licences there is no firm code to update, so the server is not contacted.
            if (firmCodes.Count == 0)
                return Resources.UpdateLicenses_NoFirmCode;
            // Ticket and server text are trimmed but not checked for emptiness here.
            string stResult = CodeMeterDongle.Update(_ticketTextBox.Text.Trim(), _serverTextBox.Text.Trim(), firmCodes, _dongleInfo);
            // An empty result means success and gives the done text with the dongle's display
            // name; any other text is shown as the error.
            return stResult.Length == 0 ? string.Format(Resources.UpdateLicenses_Done, _dongleInfo.DisplayName) : stResult;
        }
    }
}
