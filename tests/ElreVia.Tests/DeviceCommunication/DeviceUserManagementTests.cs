using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.OnlineManager;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>The user management page of a controller device: the groups' permissions on the controller stand-in's objects.</summary>
    [Collection("Options")]
    public class DeviceUserManagementTests : IDisposable
    {
        private readonly Process _controller;
        private readonly UserManagementPage _page;
        private readonly GatewayNode _gatewayBefore;
        /// <summary>
        /// Created per test instance and disposed in Dispose, together with the page it hosts.
        /// </summary>
        private readonly Form _form = new Form();

        public DeviceUserManagementTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Start();
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            Host.Batch("online gateway GW-users localhost " + nPort);
            DeviceObject device = Devices.Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
            _page = editor.Pages.OfType<UserManagementPage>().Single();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort
                + " --group Administrator:admin --group Operator --user anna:Operator --object /Device --object /Device/App") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
            // The buttons click only when they are shown.
            _form.Controls.Add(_page);
            _form.Show();
        }

        public void Dispose()
        {
            OnlineSession.Disconnect();
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
            _form.Dispose();
        }

        private T Field<T>(string stName) => (T)typeof(UserManagementPage).GetField(stName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_page);

        /// <summary>
        /// Reads the static IMAGE_&lt;state&gt; field of GroupPermissionNode. Groups compares with
        /// ==, which matches only the same Image instance.
        /// </summary>
        private static Image Image(string stState) => (Image)typeof(UserManagementPage).Assembly.GetType("PELTELOR.ElreVia.DeviceCommunicationEditor.GroupPermissionNode").GetField("IMAGE_" + stState, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>Selects the rows of the actions' view (0 View, 1-2 its objects, 3 Modify, 4-5 its objects, ...).</summary>
        private void SelectObjects(params int[] rows)
        {
            ListView actions = Field<TreeTableView>("_actionsView");
            // Clearing first keeps a selection from adding to the one before.
            actions.SelectedIndices.Clear();
            foreach (int nRow in rows)
                actions.Items[nRow].Selected = true;
        }

        /// <summary>Each group with the image of its state on the selected objects.</summary>
        private string[] Groups() => Field<TreeTableView>("_groupsView").Nodes.Select(n => (IconLabelTreeTableViewCellData)n.CellValues[0])
            .Select(c => c.Label + " " + new[] { "GRANTED", "DENIED", "CLEARED", "NONE" }.Single(s => c.Image == Image(s))).ToArray();

        private void Do(string stButton, string stGroup)
        {
            // Selects the group's row by its label and leaves the selection of objects unchanged.
            Field<TreeTableView>("_groupsView").Nodes.Single(n => ((IconLabelTreeTableViewCellData)n.CellValues[0]).Label.Equals(stGroup)).Selected = true;
            Field<Button>(stButton).PerformClick();
        }

        [Fact]
        public void GroupsShowTheirPermissionsOnTheSelectedObjectsAndTheChangesReachTheController()
        {
            Field<Button>("_synchronizeButton").PerformClick();
            Assert.Equal(new[] { "anna Operator" }, Field<TreeTableView>("_usersView").Nodes.Select(n => n.CellValues[0] + " " + n.CellValues[1]));
            // With no object selected, every group shows NONE.
            Assert.Equal(new[] { "Administrator NONE", "Operator NONE" }, Groups());
            SelectObjects(4, 5);
            // Rows 4 and 5 are the two objects of Modify. Administrator shows GRANTED and Operator
            // CLEARED.
            Assert.Equal(new[] { "Administrator GRANTED", "Operator CLEARED" }, Groups());
            Do("_grantButton", "Operator");
            SelectObjects(2);
            // Row 2 is the second object of View. Administrator is denied on it.
            Do("_denyButton", "Administrator");
            // Sends the grant and the deny to the controller and reloads.
            Field<Button>("_synchronizeButton").PerformClick();
            // The administrators have an entry on /Device/App now, so their flag no longer grants Modify there.
            SelectObjects(4, 5);
            Assert.Equal(new[] { "Administrator NONE", "Operator GRANTED" }, Groups());
            SelectObjects(1, 2);
            // Over both View objects, Administrator differs between the two and shows NONE, while
            // Operator has nothing set and shows CLEARED.
            Assert.Equal(new[] { "Administrator NONE", "Operator CLEARED" }, Groups());
            SelectObjects(1);
            Do("_denyButton", "Operator");
            // On the first View object alone, Administrator is GRANTED and the new deny shows for
            // Operator.
            Assert.Equal(new[] { "Administrator GRANTED", "Operator DENIED" }, Groups());
            SelectObjects(0);
            Field<Button>("_clearButton").PerformClick();
            // Row 0 is the action itself, not one of its objects, so Clear only sets this status.
            Assert.Equal("Select objects of an action and a group first.", Field<Label>("_statusLabel").Text);
        }
    }
}
