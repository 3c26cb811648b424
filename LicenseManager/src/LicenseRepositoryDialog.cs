/*
 * Builds a fixed-size form in code where the user enters a licence server and a ticket ID and
 * presses Show licences. ShowTicket initialises the server client with that address, fetches the
 * ticket and fills a checked list with one row per licence. Checking rows enables OK, and
 * SelectedLicenses turns the current checks into a result: the ticket ID, the checked and
 * unchecked licence IDs, the distinct firm codes of the checked licences and whether there is more
 * than one. Initialize prefills the default server before showing, and any failure while fetching
 * appears as text in the message label instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.LicenseManagement;

namespace LicenseManager
{
    /// <summary>What the licence repository is opened for (the one way the service opens it).</summary>
    public enum LicenseRepositoryMode
    {
        /// <summary>Picking licences of a ticket.</summary>
        Select
    }

    /// <summary>
    /// The licence repository: the user types a ticket, the licence server lists its licences, and
    /// the user checks those to use. The licences of more than one firm code make a mixed ticket.
    /// </summary>
    public class LicenseRepositoryDialog : Form
    {
        /// <summary>
        /// Controls sit at absolute positions in a 432 × 316 client area, so moving one means
        /// adjusting its neighbours.
        /// </summary>
        private readonly TextBox _serverTextBox = new TextBox { Location = new Point(100, 12), Width = 320 };
        private readonly TextBox _ticketTextBox = new TextBox { Location = new Point(100, 40), Width = 220 };
        private readonly Button _showButton = new Button { Text = "Show licences", Location = new Point(330, 38), Width = 90 };
        private readonly CheckedListBox _licenseList = new CheckedListBox { Location = new Point(12, 70), Size = new Size(408, 160), CheckOnClick = true };
        private readonly Label _messageLabel = new Label { Location = new Point(12, 236), Size = new Size(408, 40) };
        /// <summary>
        /// Disabled until at least one licence is checked; its DialogResult closes the form with
        /// OK.
        /// </summary>
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(240, 282), Width = 85, Enabled = false };
        /// <summary>
        /// The last ticket fetched successfully; null before any fetch, after a failed one and
        /// while a new fetch runs.
        /// </summary>
        private TicketInformation _ticket;

        /// <summary>
        /// The mode is not read here, and the enum has a single value.
        /// </summary>
        public LicenseRepositoryDialog(LicenseRepositoryMode mode)
        {
            Text = "License Repository";
            ClientSize = new Size(432, 316);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 282), Width = 85 };
            // Enter and Escape act on OK and Cancel.
            AcceptButton = _okButton;
            CancelButton = cancel;
            _showButton.Click += (sender, e) => ShowTicket();
            // ItemCheck fires before the check state changes, so CheckedItems still holds the old
            // set; BeginInvoke counts after the change. Example: checking the first licence counts
            // 0 inside the event but 1 afterwards, which enables OK.
            _licenseList.ItemCheck += (sender, e) => BeginInvoke((Action)(() => _okButton.Enabled = _licenseList.CheckedItems.Count > 0));
            Controls.AddRange(new Control[] {
                new Label { Text = "Licence server:", Location = new Point(12, 15), AutoSize = true }, _serverTextBox,
                new Label { Text = "Ticket ID:", Location = new Point(12, 43), AutoSize = true }, _ticketTextBox, _showButton,
                _licenseList, _messageLabel, _okButton, cancel });
        }

        public void Initialize()
        {
            // Only sets the text; nothing is fetched until Show licences is pressed.
            _serverTextBox.Text = LicenseHelper.DefaultLicenseServer;
        }

        /// <summary>Asks the licence server for the licences of the typed ticket and lists them.</summary>
        internal void ShowTicket()
        {
            // Clears the previous result first, so a failed or empty request never leaves an old
            // ticket's licences selectable.
            _ticket = null;
            _licenseList.Items.Clear();
            _okButton.Enabled = false;
            string stTicket = _ticketTextBox.Text.Trim();
            // A blank or whitespace-only ID stops here without contacting the server.
            if (stTicket.Length == 0)
            {
                _messageLabel.Text = "Type the ID of a ticket.";
                return;
            }
            try
            {
                // The client is initialised with the field's current address on every request, so
                // a changed server takes effect on the next click.
                CodeMeterWebCommunicationManager.Initialize(_serverTextBox.Text.Trim(), LicenseHelper.GetTemporaryAbsoluteFilename);
                _ticket = CodeMeterWebCommunicationManager.GetTicketInformation(stTicket);
                // Set from the typed ID so that SelectedLicenses can return it.
                _ticket.TicketId = stTicket;
                foreach (TicketLicense license in _ticket.TicketLicenses)
                    _licenseList.Items.Add(new LicenseItem(license));
                // Example: three licences show "3 licence(s) on the ticket.".
                _messageLabel.Text = string.Format("{0} licence(s) on the ticket.", _ticket.TicketLicenses.Count);
            }
            catch (Exception ex)
            {
                // Any exception clears the ticket, so SelectedLicenses returns null, and shows the
                // exception's message.
                _ticket = null;
                _messageLabel.Text = ex.Message;
            }
        }

        /// <summary>The checked licences of the ticket shown; null before a ticket is shown.</summary>
        public ILicenseRepositoryResult SelectedLicenses
        {
            get
            {
                if (_ticket == null)
                    return null;
                var items = _licenseList.Items.Cast<LicenseItem>().ToList();
                var selected = _licenseList.CheckedItems.Cast<LicenseItem>().ToList();
                // Only the checked licences count. Example: checked licences with firm codes 10,
                // 10 and 20 give [10, 20], and the last argument is true.
                List<uint> firmCodes = selected.Select(i => i.License.FirmCode).Distinct().ToList();
                // The unchecked IDs are all rows minus the checked ones; Except compares the row
                // objects by reference.
                return new LicenseRespositoryResult(_ticket.TicketId, selected.Select(i => i.License.Id).ToList(),
                    items.Except(selected).Select(i => i.License.Id).ToList(), firmCodes, firmCodes.Count > 1);
            }
        }

        private class LicenseItem
        {
            public readonly TicketLicense License;

            public LicenseItem(TicketLicense license)
            {
                License = license;
            }

            /// <summary>
            /// The list shows this text. Example: licence "Base" with firm code 10 and product 5,
            /// activated on boxes A and B, reads "Base (firm code 10, product 5), activated on A,
            /// B"; with no activations the suffix is left out.
            /// </summary>
            public override string ToString() => string.Format("{0} (firm code {1}, product {2}){3}", License.Name, License.FirmCode, License.ProductCode,
                License.Activations.Count > 0 ? ", activated on " + string.Join(", ", License.Activations.Select(a => a.CmBoxSerial)) : string.Empty);
        }
    }
}
