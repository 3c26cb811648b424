/*
 * Checks the dongle licensing layer when no dongle is present. The tests cover the licence manager
 * and licence repository dialogs, the dongle lookup and encryption calls, and the requests sent to
 * a licence server that refuses them. WithDialog sets up a frame, opens a dialog through a batch
 * command or ShowDialog, and polls with a timer for the modal form. It runs the check on that form
 * and then closes it. Field reads the dialogs' private controls by reflection.
 * RefusingLicenseServer records the request it receives, so the path and form sent can be
 * compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using LicenseServer;
using PELTELOR.ElreVia.CodeMeter;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.Licensing
{
    /// <summary>The dongle licensing layer (087) over the runtime stand-in that finds no dongle.</summary>
    public class LicensingTests
    {
        /// <summary>
        /// GetField returns null when no such non-public instance field exists, so a wrong name
        /// ends in a NullReferenceException on GetValue.
        /// </summary>
        internal static T Field<T>(object o, string stName) => (T)o.GetType().GetField(stName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Runs a batch line with a frame, and calls inspect on the first dialog it opens, then closes it.</summary>
        internal static void WithDialog(Action open, Action<Form> inspect)
        {
            Host.Start();
            // The engine's frame is replaced for the dialog and restored in finally, even when
            // open throws.
            IFrame saved = SystemInstances.Engine.Frame;
            Exception failure = null;
            bool bSeen = false;
            using (var frame = new Frame())
            using (var timer = new Timer { Interval = 100 })
            {
                ((Engine)SystemInstances.Engine).Frame = frame;
                // The open action blocks while the modal dialog runs. The timer ticks on that
                // dialog's message loop every 100 ms until a visible modal form exists.
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog == null || !dialog.Visible)
                        return;
                    // The timer is stopped before the check, so a later tick cannot inspect or
                    // close the dialog a second time.
                    timer.Stop();
                    bSeen = true;
                    // A failure of the check is kept and thrown after open returns, not inside the
                    // dialog's message loop.
                    try { inspect(dialog); } catch (Exception ex) { failure = ex; }
                    // Closing the dialog ends ShowDialog, so open returns.
                    dialog.Close();
                };
                timer.Start();
                try { open(); }
                finally { ((Engine)SystemInstances.Engine).Frame = saved; }
            }
            // If open returned without a visible modal dialog, the check never ran and the test
            // fails here.
            Assert.True(bSeen, "no dialog was shown");
            if (failure != null)
                throw new Exception("inspecting the dialog failed", failure);
        }

        [Fact]
        public void LicenseManagerFindsNoDongleAndListsNoLicence()
        {
            WithDialog(() => Host.Batch("licensing manager"), dialog =>
            {
                Assert.Equal("License Manager", dialog.Text);
                ComboBox dongles = Field<ComboBox>(dialog, "_dongleComboBox");
                Assert.Equal(new[] { "No dongle found" }, dongles.Items.Cast<object>().Select(o => o.ToString()));
                // With no dongle found, there are no products, and the buttons that act on a
                // dongle stay disabled.
                Assert.Empty(Field<TreeTableView>(dialog, "_productView").Nodes);
                Assert.False(Field<Button>(dialog, "_blinkButton").Enabled);
                Assert.False(Field<Button>(dialog, "_updateLicensesButton").Enabled);
            });
        }

        [Fact]
        public void RequiredLicencesShowAsMissingWithTheirDetails()
        {
            var dialog = new LicenseManagerDialog();
            // The two required licences are given before the dialog is shown.
            dialog.Initialize(new[] {
                new RequiredLicenseInfo(5000123, 11, "Motion", "Motion library", false),
                new RequiredLicenseInfo(5000123, 12, "Visu", "Web visualisation", true) });
            WithDialog(() => dialog.ShowDialog(), shown =>
            {
                TreeTableView view = Field<TreeTableView>(shown, "_productView");
                // Without a dongle, every required licence is shown as missing.
                Assert.Equal(new[] { "Motion (Missing)", "Visu (Missing)" }, view.Nodes.Select(n => n.CellValues[0]));
                // The detail boxes show the first licence.
                Assert.Equal("Motion", Field<TextBox>(shown, "_nameTextBox").Text);
                Assert.Equal("5000123", Field<TextBox>(shown, "_firmCodeTextBox").Text);
                Assert.Equal("Motion library", Field<TextBox>(shown, "_descriptionTextBox").Text);
            });
            dialog.Dispose();
        }

        [Fact]
        public void LookingUpAProductOrADongleEndsAtTheRuntimeWithoutLicence()
        {
            // Every lookup fails with the dongle library's exception, and the product-code lookup
            // names the missing licence entry.
            var notFound = Assert.Throws<PELTELOR.ElreVia.CodeMeter.CodeMeterException>(() => CodeMeterDongle.FindByProductCode(5000123, 11, true));
            Assert.Contains("No licence entry", notFound.Message);
            Assert.Throws<PELTELOR.ElreVia.CodeMeter.CodeMeterException>(() => CodeMeterDongle.CreateBySerialNumber("3-1234567", true));
            Assert.Throws<PELTELOR.ElreVia.CodeMeter.CodeMeterException>(() => CodeMeterDongle.EncryptAES(new byte[16], new byte[16], new byte[16]));
            Assert.Throws<PELTELOR.ElreVia.CodeMeter.CodeMeterException>(() => new CodeMeterProductItem(CodeMeterProductItem.FIRM_CODE_3S_LICENSING, 1));
            // The subsystem still opens, but it lists no licences.
            using (var subSystem = new CodeMeterSubSystem(true))
                Assert.Empty(subSystem.GetLicenses(null));
        }

        [Fact]
        public void LicenceUpdateIsRefusedByTheLicenceServer()
        {
            using (var server = new RefusingLicenseServer(0))
            {
                string stRequest = null;
                server.RequestReceived += s => stRequest = s;
                // PerformUpdate posts the ticket, firm code and context as a URL-encoded form:
                // "T-1/2" becomes "T-1%2F2" and "ctx+a:b" becomes "ctx%2Ba%3Ab".
                var refused = Assert.Throws<WebException>(() => CodeMeterWeb.PerformUpdate("T-1/2", 5000123, "ctx+a:b", server.Url + "gateways/getFirstLicense.php"));
                // The server's refusal reaches the caller as a WebException with a 403 response.
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)refused.Response).StatusCode);
                Assert.Equal("/gateways/getFirstLicense.php ticketidentification=T-1%2F2&firmcode=5000123&context=ctx%2Ba%3Ab", stRequest);
            }
        }

        [Fact]
        public void LicenceRepositoryAsksTheLicenceServerForTheTicketAndPicksNothingWhenRefused()
        {
            List<string> messages = new List<string>();
            MessageEventHandler onMessage = (category, message) => messages.Add(message.Text);
            using (var server = new RefusingLicenseServer(0))
            {
                string stRequest = null;
                server.RequestReceived += s => stRequest = s;
                Host.Start();
                // The handler collects the text of every message added while the dialog runs, and
                // is removed once it closes.
                SystemInstances.MessageStorage.MessageAdded += onMessage;
                WithDialog(() => Host.Batch("licensing repository"), dialog =>
                {
                    Assert.Equal("http://127.0.0.1:8090/", Field<TextBox>(dialog, "_serverTextBox").Text);
                    // The first click, with no ticket typed, only shows a prompt.
                    Field<Button>(dialog, "_showButton").PerformClick();
                    Assert.Equal("Type the ID of a ticket.", Field<Label>(dialog, "_messageLabel").Text);
                    // The dialog is pointed at the test server before the ticket is typed,
                    // replacing the default server address.
                    Field<TextBox>(dialog, "_serverTextBox").Text = server.Url;
                    Field<TextBox>(dialog, "_ticketTextBox").Text = "ABCDE-12345";
                    Field<Button>(dialog, "_showButton").PerformClick();
                    // The server's refusal text is shown, no licence is listed, and OK stays
                    // disabled.
                    Assert.Equal(RefusingLicenseServer.REFUSAL, Field<Label>(dialog, "_messageLabel").Text);
                    Assert.Empty(Field<CheckedListBox>(dialog, "_licenseList").Items);
                    Assert.False(Field<Button>(dialog, "_okButton").Enabled);
                });
                SystemInstances.MessageStorage.MessageAdded -= onMessage;
                // The ticket is asked for under the server's root path, with the ticket ID as the
                // only form field.
                Assert.Equal("/getTicketInformation.php ticketidentification=ABCDE-12345", stRequest);
            }
            // Closing the dialog with nothing picked adds this message.
            Assert.Contains("No licence was picked.", messages);
        }
    }
}
