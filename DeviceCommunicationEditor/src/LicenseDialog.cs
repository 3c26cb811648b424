/*
 * Lets the user see a controller's licence containers and their licences, activate the licences of
 * a ticket in the selected container, and return licences. Each read opens its own runtime
 * communication manager and disposes it at once. The licences read last are kept in _licenses and
 * used both for activation and for the return dialog. Changing the container rereads its licences,
 * and activation and return reread them when they finish, so the view follows the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.LicenseManagement;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The licences of a controller: its licence containers (read through the runtime's licence
    /// services), the licences of the one selected; a ticket's licences are activated in it over the
    /// licence server (DeviceLicenseContainer), and "Return licenses..." gives activated ones back
    /// (ReturnLicensesDialog).
    /// </summary>
    public class LicenseDialog : Form
    {
        private readonly ComboBox _containerComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 12), Width = 400 };
        private readonly TreeTableView _licenseView = new TreeTableView { Location = new Point(12, 44), Size = new Size(498, 180) };
        private readonly TextBox _ticketTextBox = new TextBox { Location = new Point(110, 236), Width = 300 };
        /// <summary>
        /// The box starts with the default server, and a blank entry falls back to it at
        /// activation.
        /// </summary>
        private readonly TextBox _serverTextBox = new TextBox { Location = new Point(110, 264), Width = 300, Text = LicenseHelper.DefaultLicenseServer };
        private readonly Label _statusLabel = new Label { Location = new Point(12, 326), Size = new Size(498, 48) };
        private IOnlineDevice5 _onlineDevice;
        /// <summary>
        /// Empty until a container's licences are read, and set back to empty before each read.
        /// </summary>
        private IList<LicenseItem> _licenses = new List<LicenseItem>();

        public LicenseDialog()
        {
            Text = Strings.LicenseDialog_Title;
            ClientSize = new Size(522, 410);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var activate = new Button { Text = Strings.LicenseDialog_Activate, Location = new Point(12, 294), Width = 120 };
            activate.Click += (s, e) => Activate();
            var returnLicenses = new Button { Text = Strings.LicenseDialog_Return, Location = new Point(140, 294), Width = 140 };
            returnLicenses.Click += (s, e) => ReturnLicenses();
            var close = new Button { Text = Strings.LicenseDialog_Close, DialogResult = DialogResult.Cancel, Location = new Point(410, 378), Width = 100 };
            CancelButton = close;
            _containerComboBox.SelectedIndexChanged += (s, e) => ShowLicenses();
            Controls.AddRange(new Control[] {
                new Label { Text = Strings.LicenseDialog_Container, Location = new Point(12, 15), AutoSize = true }, _containerComboBox, _licenseView,
                new Label { Text = Strings.LicenseDialog_Ticket, Location = new Point(12, 239), AutoSize = true }, _ticketTextBox,
                new Label { Text = Strings.LicenseDialog_Server, Location = new Point(12, 267), AutoSize = true }, _serverTextBox,
                activate, returnLicenses, _statusLabel, close });
        }

        /// <summary>Reads the controller's licence containers and shows the licences of the first.</summary>
        public void Initialize(IOnlineDevice5 onlineDevice)
        {
            // Null is rejected at once, because every later read and activation goes through this
            // device.
            _onlineDevice = onlineDevice ?? throw new ArgumentNullException(nameof(onlineDevice));
            _containerComboBox.Items.Clear();
            try
            {
                bool bOk;
                using (var rts = new RTSCommunicationManager(onlineDevice))
                    _containerComboBox.Items.AddRange(rts.ReadListOfDongles(out bOk).ToArray());
                _statusLabel.Text = _containerComboBox.Items.Count == 0 ? Strings.LicenseDialog_NoContainer : string.Empty;
            }
            catch (Exception ex)
            {
                _statusLabel.Text = string.Format(Strings.LicenseDialog_NoConnection, ex.Message);
            }
            // Selecting the first container raises SelectedIndexChanged, which reads and shows its
            // licences; with no containers, the licence view is left as it was.
            if (_containerComboBox.Items.Count > 0)
                _containerComboBox.SelectedIndex = 0;
        }

        private DongleItem Container => _containerComboBox.SelectedItem as DongleItem;

        private void ShowLicenses()
        {
            // The list is replaced before the read, so a failed read shows an empty view instead
            // of the previous container's licences.
            _licenses = new List<LicenseItem>();
            if (Container != null)
            {
                try
                {
                    bool bOk;
                    using (var rts = new RTSCommunicationManager(_onlineDevice))
                        _licenses = rts.ReadLicenses(Container.Handle, out bOk);
                }
                catch (Exception ex)
                {
                    _statusLabel.Text = string.Format(Strings.LicenseDialog_NoConnection, ex.Message);
                }
            }
            // The view gets a new model every time, even when no container is selected.
            _licenseView.Model = new LicenseModel(_licenses);
        }

        /// <summary>
        /// Activates the ticket's licences that may be activated in the selected container; the
        /// licence server's or the controller's refusal is shown.
        /// </summary>
        private void Activate()
        {
            string stTicket = _ticketTextBox.Text.Trim();
            // The checks run in order: a container, then a valid ticket ID, and only then is the
            // server contacted.
            if (Container == null)
                _statusLabel.Text = Strings.LicenseDialog_NoContainer;
            else if (!StoreTicket.IsValidTicketId(stTicket))
                _statusLabel.Text = Strings.InvalidTicketId;
            else
            {
                string stServer = _serverTextBox.Text.Trim().Length == 0 ? LicenseHelper.DefaultLicenseServer : _serverTextBox.Text.Trim();
                try
                {
                    ITicketInformation ticket = new CmCommunicationManager(stServer).GetTicketInformation(stTicket);
                    // Only licences that can still be activated are sent; if there are none, a
                    // message is shown and nothing changes.
                    int[] licenseIds = ticket.TicketLicenses.Where(l => l.CanBeActivated).Select(l => l.TicketLicenseId).ToArray();
                    if (licenseIds.Length == 0)
                        _statusLabel.Text = Strings.NoLicensesFound;
                    else
                    {
                        // The firm codes of the licences already read from the container are
                        // passed as a set, so a code held by several licences appears only once.
                        new DeviceLicenseContainer(Container, _onlineDevice).Activate(stServer, stTicket, new HashSet<uint>(_licenses.Select(l => l.FirmCode)), licenseIds);
                        _statusLabel.Text = Strings.LicenseDialog_Activated;
                        // Rereading puts the newly activated licences into the view.
                        ShowLicenses();
                    }
                }
                catch (Exception ex)
                {
                    // A failure of either the server query or the activation ends here, with its
                    // message in the status line.
                    _statusLabel.Text = string.Format(Strings.LicenseDialog_ActivationFailed, ex.Message);
                }
            }
        }

        private void ReturnLicenses()
        {
            if (Container == null)
                return;
            using (var dialog = new ReturnLicensesDialog())
            {
                // The dialog gets the licences last read for this container.
                dialog.Initialize(Container, _licenses.Cast<ILicenseInfo>().ToList(), _onlineDevice);
                dialog.ShowDialog(this);
            }
            // The licences are reread after the dialog closes, whatever its result, so any
            // returned licences leave the view.
            ShowLicenses();
        }
    }
}
