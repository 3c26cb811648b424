/*
 * Drives the Sercos III page of a drive to open the IDN selection dialog, answers that dialog in
 * code, and checks what the page holds afterwards. A third test builds a master with a drive and
 * checks the messages for IDNs whose data type is not supported. Answer clicks a page button and
 * uses a polling timer to reach the modal dialog, which blocks the click until it closes. Each
 * page comes from a freshly added drive, and Dispose closes the editors after every test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorSercos3;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The Sercos IDN selection dialog (060), opened from the Sercos III page of a drive.</summary>
    public class SercosIDNSelectTests : System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        [Fact]
        public void StartupParameterIsPickedFromTheIDNsWritableInThePhase()
        {
            Control page = OpenPage();
            // Phase index 2 selects the phase whose write rules filter the listed IDNs.
            DeviceEditorPages.Find<ComboBox>(page, "_comboPhase").SelectedIndex = 2;
            string[] listed = null;
            bool bRejected = false;
            Answer(page, "_btAddParameter", dlg =>
            {
                TreeTableView tree = DeviceEditorPages.Find<TreeTableView>(dlg, "_parametersTree");
                listed = tree.Items.Cast<ListViewItem>().Select(i => i.Text.Trim()).ToArray();
                // Only the item's text is matched, so the test depends on the IDN code appearing
                // in the row text.
                tree.Items.Cast<ListViewItem>().Single(i => i.Text.Contains("P-0-0010")).Selected = true;
                TextBox value = DeviceEditorPages.Find<TextBox>(dlg, "_tbValue");
                value.Text = "200";
                DeviceEditorPages.Find<Button>(dlg, "_btOK").PerformClick();
                // After OK with an invalid value the dialog stays open, so Visible still being
                // true shows that 200 was refused. The later OK with 140 then closes it.
                bRejected = dlg.Visible;
                value.Text = "140";
                DeviceEditorPages.Find<Button>(dlg, "_btOK").PerformClick();
            });
            // CP4: S-0-0032 and S-0-0103 are write protected there, S-0-0051 is read only.
            Assert.Equal(new[] { "S-0-0036", "S-0-0047", "S-0-0099", "+ S-0-1050", "P-0-0010" }, listed);
            Assert.True(bRejected);
            // Single requires that exactly one startup parameter was added, with the value
            // accepted second.
            IDNITEM item = ((Sercos3SlavePage)page).StartupParameters.Single();
            Assert.Equal("P-0-0010 Motor temperature limit 140 INT 2", $"{item.EIDN} {item.stName} {item.stValue} {item.stDataType} {item.ulSize}");
        }

        [Fact]
        public void CyclicInputDataIsPickedFromTheMappableIDNs()
        {
            Control page = OpenPage();
            // Unchecking output makes the dialog list input IDNs that can be mapped.
            DeviceEditorPages.Find<CheckBox>(page, "_ckbOutput").Checked = false;
            string[] listed = null;
            Answer(page, "_btAddCyclic", dlg =>
            {
                TreeTableView tree = DeviceEditorPages.Find<TreeTableView>(dlg, "_parametersTree");
                listed = tree.Items.Cast<ListViewItem>().Select(i => i.Text.Trim()).ToArray();
                foreach (ListViewItem item in tree.Items.Cast<ListViewItem>().Where(i => i.Text.Contains("S-0-0047") || i.Text.Contains("S-0-0051")))
                    item.Selected = true;
                DeviceEditorPages.Find<Button>(dlg, "_btOK").PerformClick();
            });
            // The input list contains S-0-0051, which the read-only phase list excluded, and omits
            // the IDNs with write access only.
            Assert.Equal(new[] { "S-0-0036", "S-0-0047", "S-0-0051" }, listed);
            // Each selected IDN becomes its own cyclic entry, with its input data type and channel
            // width in bits.
            Assert.Equal(new[] { "S-0-0047 DINT 32", "S-0-0051 DINT 32" },
                ((Sercos3SlavePage)page).CyclicData.Select(e => $"{e.EIDN} {e.PDIn.stDataType} {e.PDIn.uiChannelWidth}"));
        }

        [Fact]
        public void BuildReportsTheDriveIDNsOfATypeTheMasterCannotTransfer()
        {
            DeviceObject master = Devices.Add("\"Demo Sercos III Master\"");
            Host.Batch("object addbelow " + master.MetaObject.Name + " Application");
            Host.Batch("object addbelow " + master.MetaObject.Name + " Device \"Demo Sercos III Drive\"");
            // The Application is also below the master, so the drive is picked out as the only
            // sub-object that is a DeviceObject.
            IMetaObject drive = master.MetaObject.SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(master.MetaObject.ProjectHandle, g)).Single(m => m.Object is DeviceObject);
            // As a drive's description gives them: a TIME IDN of the cyclic data, and one of the parameters.
            IParameterSet set = ((DeviceObject)drive.Object).Connectors[0].HostParameterSet;
            // Parameter id 37 shows up as S-0-0037 in the message. It is a cyclic input, so its
            // unsupported type is an Error.
            set.AddParameter(37, "Cycle time feedback", AccessRight.Read, AccessRight.Read, ChannelType.Input, "TIME");
            // A plain parameter with no channel and the same TIME type yields only a Warning.
            set.AddParameter(1002, "Communication cycle time", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.None, "TIME");
            SystemInstances.MessageStorage.ClearMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance);
            Host.Batch("build application " + master.MetaObject.Name + "/Application");
            // Severity is kept in front of the text here, because the two expected lines differ in
            // it.
            string[] messages = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Select(m => m.Severity + " " + m.Text).ToArray();
            // Other tests take the project's first application as theirs.
            SystemInstances.ObjectMgr.RemoveObject(master.MetaObject.ProjectHandle, master.MetaObject.ObjectGuid);
            Assert.Equal(new[]
            {
                "Error " + drive.Name + ", S-0-0037 Cycle time feedback: The data type of this parameter is not supported.",
                "Warning " + drive.Name + ", S-0-1002 Communication cycle time: The data type of this parameter is not supported.",
            }, messages);
        }

        private static Control OpenPage()
        {
            GenericDeviceEditor editor = DeviceEditorPages.Open(Devices.Add("\"Demo Sercos III Drive\""));
            return DeviceEditorPages.Page(editor, "Sercos III").Control;
        }

        /// <summary>Clicks the page's button and answers the dialog it opens as a user would.</summary>
        private static void Answer(Control page, string stButton, Action<SercosIDNSelect> answer)
        {
            // PerformClick opens the dialog modally and does not return until the dialog closes. A
            // WinForms timer still ticks inside the dialog's message loop, so it can reach the
            // dialog and answer it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog may not be shown yet on the first ticks, so each tick without a
                // visible dialog just waits for the next 50 ms tick.
                SercosIDNSelect dlg = Application.OpenForms.OfType<SercosIDNSelect>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                // Stopping before answering keeps later ticks from handling the same dialog again
                // while the answer runs.
                timer.Stop();
                try
                {
                    answer(dlg);
                }
                finally
                {
                    // Closing a dialog that the answer left open lets PerformClick return even
                    // when the answer throws or never presses OK.
                    if (dlg.Visible)
                        dlg.Close();
                }
            };
            timer.Start();
            DeviceEditorPages.Find<Button>(page, stButton).PerformClick();
            // The timer has stopped once the dialog was found, so disposing it here only frees it.
            timer.Dispose();
        }
    }
}
