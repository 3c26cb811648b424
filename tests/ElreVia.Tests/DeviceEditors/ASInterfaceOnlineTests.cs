using System;
using System.Linq;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The ASi master page (011) while its application App2 runs on the controller stand-in: the master's status word and master commands.</summary>
    [Collection("Options")]
    public class ASInterfaceOnlineTests : IClassFixture<ElreVia.Tests.Online.ControllerFixture>, System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        /// <summary>A master with the application App2 below it, which declares the master's instance (named like the device, unless another name is given) in a global variable list.</summary>
        private static DeviceObject Master(string stInstance = null)
        {
            DeviceObject master = Devices.Add("\"Demo ASi Master\"");
            string stName = master.MetaObject.Name;
            Host.Batch("object addbelow " + stName + " Application App2");
            // Command is four bytes and State a word; the page reads the flags from State, and the
            // master commands appear in Command.
            Host.Batch("object addbelow " + stName + "/App2 POU ASiMaster \"FUNCTION_BLOCK ASiMaster\\nVAR_INPUT Command : ARRAY[0..3] OF BYTE; END_VAR\\nVAR_OUTPUT State : WORD; END_VAR\" \"\"");
            // With stInstance set, the instance gets a name other than the device's, so the
            // master's own name has no instance in App2.
            Host.Batch("object addbelow " + stName + "/App2 GVL IoConfig_Globals \"VAR_GLOBAL\\n " + (stInstance ?? stName) + " : ASiMaster;\\nEND_VAR\"");
            return master;
        }

        /// <summary>Logs in to App2, starts it, runs the action, logs out, closes the editor and drops the master (other tests take the project's first application as theirs).</summary>
        private static void Online(DeviceObject master, Control page, Action action)
        {
            Host.Batch("online code App2 A5");
            Host.Batch("online login App2 ForceDownload");
            try
            {
                Host.Batch("online send START App2");
                action();
            }
            finally
            {
                Host.Batch("online logout App2");
                page.FindForm().Dispose();
                SystemInstances.ObjectMgr.RemoveObject(master.MetaObject.ProjectHandle, master.MetaObject.ObjectGuid);
            }
        }

        [Fact]
        public void StatusShowsTheFlagsOfTheMastersStatusWordWhileLoggedIn()
        {
            DeviceObject master = Master();
            string stName = master.MetaObject.Name;
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(master), "ASi Master").Control;
            GroupBox status = DeviceEditorPages.Find<GroupBox>(page, "_grpStatus");
            // Joins the names of the checked boxes in control order with commas, so one string
            // compares all flags at once.
            Func<string> flags = () => string.Join(",", DeviceEditorPages.All<CheckBox>(status).Where(c => c.Checked).Select(c => c.Name));
            // While offline, the status group is hidden.
            Assert.False(status.Visible);
            Online(master, page, () =>
            {
                // Configuration OK, automatic addressing, periphery OK.
                Host.Batch("online write App2 " + stName + ".State 261");
                Assert.True(status.Visible);
                // The periphery box marks a failure, so a periphery that is OK leaves it clear.
                // That is why 261 (256+4+1) checks only two boxes, while 66 (64+2) checks three.
                Assert.Equal("_chkConfigOK,_chkAutoAddressingEnabled", flags());
                // A slave with address 0 and a power failure; the periphery is no longer OK.
                Host.Batch("online write App2 " + stName + ".State 66");
                Assert.Equal("_chkAddress0Slave,_chkPowerFailure,_chkPeripheryFailure", flags());
                // Logging out inside the action already hides the group; the logout in Online's
                // finally follows it.
                Host.Batch("online logout App2");
                Assert.False(status.Visible);
            });
        }

        [Fact]
        public void MasterCommandsAreWrittenToTheMastersCommandBlockAndAnInvalidAddressIsRefused()
        {
            DeviceObject master = Master();
            string stName = master.MetaObject.Name;
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(master), "ASi Master").Control;
            Label result = DeviceEditorPages.Find<Label>(page, "_lblCommand");
            Func<string> command = () => OnlineSession.DeviceConnection.Execute("READ App2 " + stName + ".Command");
            Online(master, page, () =>
            {
                DeviceEditorPages.Find<TextBox>(page, "_txtSlave").Text = "2A";
                DeviceEditorPages.Find<TextBox>(page, "_txtNewAddress").Text = "7B";
                DeviceEditorPages.Find<Button>(page, "_btChangeAddress").PerformClick();
                Assert.Equal("Sent.", result.Text);
                // Slave 2A and new address 7B give the block [20,2,39,0]: the 2 comes from slave
                // 2A and 39 stands for 7B.
                Assert.Equal("[20,2,39,0]", command());
                DeviceEditorPages.Find<NumericUpDown>(page, "_nudParameter").Value = 5;
                DeviceEditorPages.Find<Button>(page, "_btWriteParameter").PerformClick();
                // Writing parameter 5 to the same slave 2A gives the block [5,2,5,0].
                Assert.Equal("[5,2,5,0]", command());

                // 40 is outside 1..31, so the page refuses the command with a message and the
                // block keeps the previous write.
                DeviceEditorPages.Find<TextBox>(page, "_txtSlave").Text = "40A";
                DeviceEditorPages.Find<Button>(page, "_btWriteParameter").PerformClick();
                Assert.Equal("The address must lie in 1A..31A or 1B..31B.", result.Text);
                Assert.Equal("[5,2,5,0]", command());
            });
        }

        /// <summary>
        /// App2 declares the instance as Other, so the master's name has no instance. The status
        /// group still appears while logged in, but no box is checked.
        /// </summary>
        [Fact]
        public void AMasterWhoseInstanceTheApplicationDoesNotDeclareShowsNoStatus()
        {
            DeviceObject master = Master("Other");
            string stName = master.MetaObject.Name;
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(master), "ASi Master").Control;
            GroupBox status = DeviceEditorPages.Find<GroupBox>(page, "_grpStatus");
            Online(master, page, () =>
            {
                Host.Batch("online write App2 " + stName + ".State 261");
                Assert.True(status.Visible);
                Assert.DoesNotContain(DeviceEditorPages.All<CheckBox>(status), c => c.Checked);
            });
        }
    }
}
