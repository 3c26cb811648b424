/*
 * Tests the gateway configuration dialog of a controller device's communication page against a
 * separate controller process, which reads and writes the gateway settings in a temporary
 * INI-style file. The constructor picks a free loopback port, points the online session's gateway
 * at it, adds a device and finds its communication page, writes the starting settings, then starts
 * the controller on that port and waits for its first output line. The helpers reach private
 * controls of the router and block driver pages by reflection to read the driver and router trees,
 * run context menu items and type into fields. Dispose restores the previous gateway, stops the
 * process and deletes the file. Each test opens the dialog, edits, saves, and checks the status
 * text and the file's lines, sometimes reopening the dialog to see what the gateway reads back.
 */
using System;
using System.Diagnostics;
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
using PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.OnlineManager;
using TD.SandBar;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>The gateway configuration ("Gateway configuration..." on a controller device's communication settings page) over the gateway stand-in's settings.</summary>
    [Collection("Options")]
    public class GatewayConfigurationTests : IDisposable
    {
        /// <summary>
        /// The controller process for this test instance; it gets this test's port and settings
        /// file, and Dispose kills it.
        /// </summary>
        private readonly Process _controller;
        private readonly ClassicComPage _page;
        /// <summary>
        /// The gateway that the online session had before the test; Dispose sets it back by name,
        /// address and port, so later tests in the "Options" collection see it unchanged.
        /// </summary>
        private readonly GatewayNode _gatewayBefore;
        /// <summary>
        /// The controller's settings file; Save in the dialog changes it, and the tests read it
        /// back with Config.
        /// </summary>
        private readonly string _stConfig = Path.GetTempFileName();
        /// <summary>
        /// The last dialog form that Open made; Open disposes it before making a new one, so only
        /// one dialog is alive at a time.
        /// </summary>
        private Form _form;

        public GatewayConfigurationTests()
        {
            // Port 0 lets the operating system choose a free port; the listener is stopped at once
            // so that the controller can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Start();
            // Read before Disconnect and the batch line below replace the session's gateway, so
            // that Dispose can restore it.
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            // Names a gateway "GW-config" on this host and the chosen port; the last test switches
            // to a gateway that nothing answers on.
            Host.Batch("online gateway GW-config localhost " + nPort);
            PELTELOR.ElreVia.DeviceObject.DeviceObject device = Devices.Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
            // Single requires exactly one classic communication page in the editor; that page's
            // ConfigureGateway opens the dialog.
            _page = editor.Pages.OfType<ClassicComPage>().Single();
            // Starts with two COM ports, one UDP interface named "Lab UDP", and one router whose
            // main net is Ethernet and whose subnets are COM1 and SharedMemory. The first test
            // expects the dialog to also list Ethernet among the UDP drivers and a Shared memory
            // category, although neither has a section of its own here. Only two components are
            // listed, so the test can check that a save adds the UDP and shared memory components.
            File.WriteAllLines(_stConfig, new[] { "[ComponentManager]", "Component.1=CmpRouter", "Component.2=CmpBlkDrvCom",
                "[CmpBlkDrvCom]", "Com.0.Name=COM1", "Com.0.Port=1", "Com.0.Baudrate=115200", "Com.1.Name=COM2", "Com.1.Port=2", "Com.1.Baudrate=9600",
                "[CmpBlkDrvUdp]", "Itf.0.Name=Lab UDP", "Itf.0.Address=127.0.0.1", "Itf.0.Port=1741",
                "[CmpRouter]", "NumRouters=1", "0.Name=Main router", "0.MainNet=Ethernet", "0.NumSubnets=2", "0.Subnet.0=COM1", "0.Subnet.1=SharedMemory" });
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            // Output is redirected so that the next line can wait on it; the controller is run
            // through mono with the port and the settings file.
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + " --gateway-config \"" + _stConfig + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the controller writes its first line, so that no test opens the dialog
            // before the process has got that far.
            _controller.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            _form?.Dispose();
            // The port goes through Convert.ToInt64 and is then narrowed to int, so it reads
            // whichever integer type the parameter holds.
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
            File.Delete(_stConfig);
        }

        /// <summary>
        /// Reads a private field by name through the reflection helper of the licensing tests.
        /// </summary>
        private static T Field<T>(object owner, string stName) => Licensing.LicensingTests.Field<T>(owner, stName);

        /// <summary>Opens the gateway configuration as the page's button does, shown (not modal).</summary>
        private RouterPage Open()
        {
            // Disposing the old form first means that every Open makes a new dialog, which reads
            // the settings from the gateway again.
            _form?.Dispose();
            // Show rather than ShowDialog, so the test keeps running while the dialog is open.
            _form = _page.ConfigureGateway();
            _form.Show();
            return _form.Controls.OfType<RouterPage>().Single();
        }

        /// <summary>
        /// The driver tree is held in a private field of the block driver page, which the router
        /// page holds in "_driverPage".
        /// </summary>
        private static TreeTableView DriverView(RouterPage page) => Field<TreeTableView>(Field<BlockDriverPage>(page, "_driverPage"), "driverTreeTableView");

        /// <summary>
        /// The model's sentinel is the invisible root; its children are the driver categories, in
        /// display order.
        /// </summary>
        private static ITreeTableNode[] Categories(RouterPage page) => Enumerable.Range(0, DriverView(page).Model.Sentinel.ChildCount).Select(i => DriverView(page).Model.Sentinel.GetChild(i)).ToArray();

        /// <summary>
        /// Column 0 of a node holds an icon and a label; only the label's text is used.
        /// </summary>
        private static string Label(ITreeTableNode node) => ((IconLabelTreeTableViewCellData)node.GetValue(0)).Label.ToString();

        /// <summary>Each category with its drivers.</summary>
        private static string[] Drivers(RouterPage page) => Categories(page).Select(c => Label(c) + ": " + string.Join(", ", Enumerable.Range(0, c.ChildCount).Select(i => Label(c.GetChild(i))))).ToArray();

        /// <summary>Each router and net as the router tree shows it.</summary>
        private static string[] Routers(RouterPage page) => Field<TreeView>(page, "_routerTree").Nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(n.Nodes.Cast<TreeNode>().Select(c => "  " + c.Text))).ToArray();

        /// <summary>
        /// Searches the drivers of every category; Single throws if the name is missing or appears
        /// twice, so a renamed or deleted driver can't be found by its old name.
        /// </summary>
        private static ITreeTableNode Driver(RouterPage page, string stName) => Categories(page).SelectMany(c => Enumerable.Range(0, c.ChildCount).Select(c.GetChild)).Single(n => Label(n) == stName);

        /// <summary>Selects the node in the block driver tree and chooses the first item of its context menu.</summary>
        private static MenuButtonItem MenuItem(RouterPage page, ITreeTableNode node)
        {
            // The node is selected as a click would select it, then the page's private
            // CreateContextMenu is called for it. The tests rely on the menu holding one item: on
            // a category it adds a driver, on a driver it deletes that driver.
            DriverView(page).GetViewNode(node).Selected = true;
            BlockDriverPage driverPage = Field<BlockDriverPage>(page, "_driverPage");
            MenuBarItem menu = (MenuBarItem)typeof(BlockDriverPage).GetMethod("CreateContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(driverPage, new object[] { node });
            return menu.Items.Single();
        }

        /// <summary>Types the text into the field of the COM port page of the driver selected.</summary>
        private static void Type(RouterPage page, string stField, string stText)
        {
            // The COM port page sits inside the details page of the block driver page; asserting
            // that it is visible checks that a COM driver is the selection.
            NodeDetailsPage details = Field<NodeDetailsPage>(Field<BlockDriverPage>(page, "_driverPage"), "detailsPage");
            SimpleComPortPage comPortPage = Field<SimpleComPortPage>(details, "_comPortPage");
            Assert.True(comPortPage.Visible);
            // Sets the text box directly, as typing would, and leaves the page to take the value
            // from the box.
            Field<TextBox>(comPortPage, stField).Text = stText;
        }

        private static void Rename(RouterPage page, string stName) => Type(page, "nameTextBox", stName);

        /// <summary>
        /// Read again on each call, so it shows what the controller wrote at the last save.
        /// </summary>
        private string[] Config() => File.ReadAllLines(_stConfig);

        /// <summary>Chooses the driver in the driver selection when it shows.</summary>
        private static void Choose(string stDriver)
        {
            // A Windows Forms timer ticks on the UI thread even while a modal dialog runs its
            // message loop. So Choose must be called before the page method that shows the driver
            // selection, because that method blocks until the tick closes the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Found by type name and only once it is both modal and visible, so that ticks
                // before it shows do nothing.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "SelectDriverForm" && f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Disposing the timer stops it, so a later driver selection isn't answered by this
                // choice.
                timer.Dispose();
                ListBox drivers = dialog.Controls.OfType<ListBox>().Single();
                // Single throws if the driver isn't offered in the list.
                drivers.SelectedItem = drivers.Items.Cast<object>().Single(d => d.ToString() == stDriver);
                // Setting DialogResult on a modal form closes it, and the page's call returns OK.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        [Fact]
        public void TheBlockDriversOfTheGatewayAreShownAndARenameAndADeleteAreSavedWithTheRoutersFollowingTheRename()
        {
            RouterPage page = Open();
            Assert.Equal("Configuration read from the gateway.", page.Status);
            Assert.Equal(new[] { "COM ports: COM1, COM2", "UDP drivers: Ethernet, Lab UDP", "Shared memory: SharedMemory" }, Drivers(page));
            Assert.Equal(new[] { "Main router", "  Main net: Ethernet", "  Subnet: COM1", "  Subnet: SharedMemory" }, Routers(page));

            // COM1 is selected so that the rename types into its COM port page.
            DriverView(page).GetViewNode(Driver(page, "COM1")).Selected = true;
            Rename(page, "Line A");
            // Deletes COM2 through its context menu.
            MenuItem(page, Driver(page, "COM2")).PerformActivate();
            Assert.Equal("COM ports: Line A", Drivers(page)[0]);
            // The gateway's Ethernet driver can't be deleted: its menu item is disabled.
            Assert.False(MenuItem(page, Driver(page, "Ethernet")).Enabled);
            page.Save();
            Assert.Equal("Configuration saved to the gateway.", page.Status);
            Assert.Contains("Com.0.Name=Line A", Config());
            // The deleted COM2 leaves no keys behind.
            Assert.DoesNotContain(Config(), l => l.StartsWith("Com.1."));
            // The router's subnet follows the rename of COM1.
            Assert.Contains("0.Subnet.0=Line A", Config());
            // The drivers' components are loaded by the gateway: UDP and shared memory are added.
            Assert.Contains("Component.3=CmpBlkDrvUdp", Config());
            Assert.Contains("Component.4=CmpBlkDrvShm", Config());

            // A new dialog reads back what was saved.
            page = Open();
            Assert.Equal(new[] { "COM ports: Line A", "UDP drivers: Ethernet, Lab UDP", "Shared memory: SharedMemory" }, Drivers(page));
            Assert.Equal(new[] { "Main router", "  Main net: Ethernet", "  Subnet: Line A", "  Subnet: SharedMemory" }, Routers(page));
        }

        [Fact]
        public void RoutersAreAddedWithTheDriversChosenAndDeletedRoutersLeaveNoSettings()
        {
            RouterPage page = Open();
            page.NewRouter();
            // Set before SetMainNet, which shows the driver selection; likewise COM2 before
            // AddSubnet.
            Choose("Lab UDP");
            page.SetMainNet();
            Choose("COM2");
            page.AddSubnet();
            // A third router with no nets; its default name "Router 3" is checked in the file.
            page.NewRouter();
            page.Save();
            Assert.Equal("Configuration saved to the gateway.", page.Status);
            Assert.Contains("NumRouters=3", Config());
            Assert.Contains("1.MainNet=Lab UDP", Config());
            Assert.Contains("1.Subnet.0=COM2", Config());
            Assert.Contains("2.Name=Router 3", Config());

            TreeView routers = Field<TreeView>(page, "_routerTree");
            routers.SelectedNode = routers.Nodes[0];
            // With the first router deleted, Nodes[1] is the third router, and then
            // Nodes[0].Nodes[1] is the COM2 subnet of "Router 2", below its main net.
            page.DeleteRouter();
            routers.SelectedNode = routers.Nodes[1];
            page.DeleteRouter();
            routers.SelectedNode = routers.Nodes[0].Nodes[1];
            page.RemoveNet();
            page.Save();
            // Takes the lines of the router section up to the next section header. The assertion
            // needs exactly these four lines in this order: no keys of the deleted routers and no
            // subnet left.
            Assert.Equal(new[] { "0.MainNet=Lab UDP", "0.Name=Router 2", "0.NumSubnets=0", "NumRouters=1" }, Config().SkipWhile(l => l != "[CmpRouter]").Skip(1).TakeWhile(l => !l.StartsWith("[")));
            Assert.Equal(new[] { "Router 2", "  Main net: Lab UDP" }, Routers(Open()));
        }

        [Fact]
        public void ADriverSavedAndThenDeletedIsGoneAfterTheNextSave()
        {
            RouterPage page = Open();
            // The item of the first category (COM ports) adds a driver, which gets the name "COM
            // port 3".
            MenuItem(page, Categories(page)[0]).PerformActivate();
            page.Save();
            Assert.Contains("Com.2.Name=COM port 3", Config());
            // Deletes the driver that the last save wrote.
            MenuItem(page, Driver(page, "COM port 3")).PerformActivate();
            page.Save();
            Assert.Equal("Configuration saved to the gateway.", page.Status);
            Assert.DoesNotContain(Config(), l => l.StartsWith("Com.2."));
        }

        [Fact]
        public void AWrongAddressOrAClashingOrReservedNameIsNotSavedAndAnUnreachableGatewayIsReported()
        {
            RouterPage page = Open();
            MenuItem(page, Categories(page)[0]).PerformActivate();
            Assert.Equal("COM ports: COM1, COM2, COM port 3", Drivers(page)[0]);
            // "12G" has a non-hexadecimal digit, so the save is refused.
            Type(page, "localAddressTextBox", "12G");
            page.Save();
            Assert.Equal("Not saved: COM port 3: The local address is a hexadecimal number of up to 4 digits.", page.Status);
            // A valid address, then a name that another driver already has.
            Type(page, "localAddressTextBox", "12F");
            Rename(page, "Lab UDP");
            page.Save();
            Assert.Equal("Not saved: Lab UDP: Another driver has this name.", page.Status);
            Rename(page, "Ethernet");
            page.Save();
            Assert.Equal("Not saved: Ethernet: The name is reserved for the gateway's Ethernet driver.", page.Status);
            // None of the refused saves wrote the new driver to the file.
            Assert.DoesNotContain(Config(), l => l.StartsWith("Com.2."));

            // Nothing is expected to answer on port 1, so the reopened dialog reports the failed
            // read in its status.
            Host.Batch("online gateway GW-none localhost 1");
            Assert.StartsWith("The gateway's configuration could not be read: ", Open().Status);
        }
    }
}
