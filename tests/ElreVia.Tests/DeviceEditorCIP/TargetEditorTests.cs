/*
 * Drives the adapter's editor pages and modal dialogs through WinForms controls found by name, and
 * checks what the pages store in the adapter connector's host parameters. AdapterBelowScanner puts
 * a remote adapter below a new scanner and remembers the scanner, which Dispose removes after
 * closing all editors. Answer arms a timer before a step that opens a modal dialog, so the dialog
 * is filled in and confirmed from within its own message loop. AddConnection uses Answer to add a
 * connection through the Connections page, and each test then checks parameters, sizes and
 * channels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceObject;
using ElreVia.Tests.DeviceEditors;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The editor of a remote adapter below an EtherNet/IP scanner: its pages, a connection added through the connection dialog.</summary>
    public class TargetEditorTests : IDisposable
    {
        /// <summary>
        /// Set by AdapterBelowScanner; it stays null only when a test made no adapter, and then
        /// Dispose removes nothing.
        /// </summary>
        private DeviceObject _scanner;

        public void Dispose()
        {
            DeviceEditorPages.CloseAll();
            if (_scanner != null)
                SystemInstances.ObjectMgr.RemoveObject(_scanner.MetaObject.ProjectHandle, _scanner.MetaObject.ObjectGuid);
        }

        private DeviceObject AdapterBelowScanner()
        {
            DeviceObject scanner = _scanner = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Scanner\"");
            Host.Batch("object addbelow " + PELTELOR.ElreVia.Core.Objects.ObjectPaths.PathOf(scanner.MetaObject.ObjectGuid) + " Device \"Demo EtherNet/IP Remote IO\"");
            Guid adapter = SystemInstances.ObjectMgr.GetObjectToRead(scanner.MetaObject.ProjectHandle, scanner.MetaObject.ObjectGuid).SubObjectGuids[0];
            return (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(scanner.MetaObject.ProjectHandle, adapter).Object;
        }

        /// <summary>Opens a dialog of type T and answers it when it shows: the action on it, then OK; the timer goes with the step.</summary>
        private static void Answer<T>(Action<T> action, Action open) where T : Form
        {
            // A WinForms timer ticks on the UI thread while open() runs the dialog's message loop;
            // that is how the answer reaches a modal dialog that blocks the test. Every 50 ms it
            // looks for a visible form of type T.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // The timer is stopped before acting, so the answer runs once even if the dialog
                // is still visible at the next tick.
                timer.Stop();
                try
                {
                    action(dialog);
                }
                finally
                {
                    // OK is clicked in finally, so the modal dialog closes and open() returns even
                    // when the action's assertion throws. PerformClick does nothing on a disabled
                    // button, so an action must leave OK enabled.
                    DeviceEditorPages.Find<Button>(dialog, "_btOK").PerformClick();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                // The timer lives only for this step; disposing it once open() returns keeps it
                // from answering a dialog opened later.
                timer.Dispose();
            }
        }

        /// <summary>Adds the first connection that the dialog offers, its RPI set, through the connections page.</summary>
        private static ConnectionEditorPage AddConnection(GenericDeviceEditor editor, decimal rpi, Action<Form> check = null)
        {
            ConnectionEditorPage page = (ConnectionEditorPage)DeviceEditorPages.Page(editor, "Connections");
            Answer<EthernetIPConnectionForm>(dialog =>
            {
                // The check runs before the RPI is set, so it sees the dialog as it first opens.
                check?.Invoke(dialog);
                // The RPI control is in milliseconds, and the stored value is in microseconds: 8
                // becomes 8000 and 12 becomes 12000.
                DeviceEditorPages.Find<NumericUpDown>(dialog, "_numRPI").Value = rpi;
            }, () => DeviceEditorPages.Find<Button>(page.Control, "_btAdd").PerformClick());
            return page;
        }

        [Fact]
        public void AConnectionOfTheEdsIsAddedWithItsRpiAndStoredWithItsChannels()
        {
            DeviceObject adapter = AdapterBelowScanner();
            GenericDeviceEditor editor = DeviceEditorPages.Open(adapter);
            // The dialog offers both EDS connections. The answer selects nothing, so the first
            // one, Exclusive Owner, is added.
            Assert.Equal(new[] { "Overview", "Assemblies", "Connections", "EtherNet/IP Remote Adapter" }, editor.Pages.Select(p => p.PageName));
            ConnectionEditorPage page = AddConnection(editor, 8, dialog =>
            {
                TreeTableView connections = DeviceEditorPages.Find<TreeTableView>(dialog, "_parametersTree");
                Assert.Equal(new[] { "Exclusive Owner", "Input Only" }, connections.Nodes.Cast<TreeTableViewNode>().Select(n => n.CellValues[0].ToString()));
            });

            PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP.EthernetIPConnection connection = Assert.Single(page.Connections);
            Assert.Equal("Exclusive Owner", connection.stConnectionName);
            IParameterSet set = adapter.Connectors[0].HostParameterSet;
            Assert.Equal("1", set.GetParameter(268435456).Value);
            Assert.Equal("8000", set.GetParameter(268435457).SubElements["RPI"].Value);
            Assert.Equal("[16#20,16#04,16#24,16#66,16#2C,16#64,16#2C,16#65]", set.GetParameter(268443649).Value);
            Assert.Equal(ChannelType.Input, set.GetParameter(0x10010000).ChannelType);
            Assert.Equal(ChannelType.Output, set.GetParameter(0x10020000).ChannelType);

            // Stays -1 if the answer never runs, which makes the check below fail.
            int nSettingsTop = -1;
            Answer<EthernetIPConnectionForm>(dialog =>
            {
                nSettingsTop = DeviceEditorPages.Find<Panel>(dialog, "_pnSettingsPanel").Top;
                DeviceEditorPages.Find<NumericUpDown>(dialog, "_numRPI").Value = 12;
            }, () => page.EditConnection(page.Connections[0]));
            Assert.Equal("12000", set.GetParameter(268435457).SubElements["RPI"].Value);
            // the edit keeps the sizes that it does not change; no room is left for the hidden connection choice
            Assert.Equal(new[] { 1u, 1u }, new[] { page.Connections[0].uiOTSize, page.Connections[0].uiTOSize });
            Assert.Equal(0, nSettingsTop);
            Assert.Equal("Exclusive Owner", Assert.Single(page.Connections).stConnectionName);

            // Deleting the only connection sets the count back to 0 and drops its settings and its
            // channels.
            page.DeleteConnection(page.Connections[0]);
            Assert.Equal("0", set.GetParameter(268435456).Value);
            Assert.False(set.Contains(268435457));
            Assert.False(set.Contains(0x10010000));
        }

        /// <summary>
        /// The array at 268439553 starts as [1]. Choosing index 2 ("10 ms") for Input filter stores
        /// [2].
        /// </summary>
        [Fact]
        public void AConfigurationParameterOfTheConnectionIsSetThroughItsNodeAndStoredInTheConfigurationData()
        {
            DeviceObject adapter = AdapterBelowScanner();
            GenericDeviceEditor editor = DeviceEditorPages.Open(adapter);
            ConnectionEditorPage page = AddConnection(editor, 10);
            IParameterSet set = adapter.Connectors[0].HostParameterSet;
            Assert.Equal("[1]", set.GetParameter(268439553).Value);

            TreeTableView parameters = DeviceEditorPages.Find<TreeTableView>(page.Control, "_userParameterTree");
            parameters.ExpandAll();
            // All flattens the tree, since the parameter may sit below a group node.
            TreeTableViewNode filter = All(parameters.Nodes.Cast<TreeTableViewNode>()).Single(n => n.CellValues[0].ToString() == "Input filter");
            FixedChoiceCellTreeTableViewCellData choice = (FixedChoiceCellTreeTableViewCellData)filter.CellValues[1];
            Assert.Equal(new[] { "Off", "3 ms", "10 ms" }, choice.Items.Cast<string>());
            parameters.GetModelNode(filter).SetValue(1, new FixedChoiceCellTreeTableViewCellData(2, choice.Items));

            Assert.Equal("[2]", set.GetParameter(268439553).Value);
        }

        /// <summary>
        /// "70000" disables OK. The action sets "2" before it returns, so Answer's click in finally
        /// can close the dialog. Size 2 then gives two output channels, both named Outputs.
        /// </summary>
        [Fact]
        public void ASizeAboveItsLimitKeepsTheDialogFromClosingUntilItFits()
        {
            DeviceObject adapter = AdapterBelowScanner();
            bool bRefused = false;
            ConnectionEditorPage page = AddConnection(DeviceEditorPages.Open(adapter), 10, dialog =>
            {
                ComboBox size = DeviceEditorPages.Find<ComboBox>(dialog, "_comboOTSize");
                size.Text = "70000";
                bRefused = !DeviceEditorPages.Find<Button>(dialog, "_btOK").Enabled;
                size.Text = "2";
            });

            Assert.True(bRefused);
            Assert.Equal(2u, Assert.Single(page.Connections).uiOTSize);
            IParameterSet set = adapter.Connectors[0].HostParameterSet;
            Assert.Equal(new[] { "Outputs", "Outputs" }, new long[] { 0x10020000, 0x10020001 }.Select(id => set.GetParameter(id).Identifier));
        }

        [Fact]
        public void AnAdapterUpdatedToTheRevisionWithANewerEdsKeepsItsConnectionAndOffersTheNewSizes()
        {
            DeviceObject adapter = AdapterBelowScanner();
            Assert.Equal(1u, AddConnection(DeviceEditorPages.Open(adapter), 10).Connections.Single().uiTOSize);
            DeviceEditorPages.CloseAll();

            Host.Batch("device update " + PELTELOR.ElreVia.Core.Objects.ObjectPaths.PathOf(adapter.MetaObject.ObjectGuid) + " 101 \"0EA1 2101\" 2.2.0.0");

            // The adapter is read again by its guid to get the object as it is after the update.
            DeviceObject updated = (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(adapter.MetaObject.ProjectHandle, adapter.MetaObject.ObjectGuid).Object;
            Assert.Equal("2.2.0.0", updated.DeviceIdentification.Version);
            GenericDeviceEditor editor = DeviceEditorPages.Open(updated);
            ConnectionEditorPage page = AddConnection(editor, 20, dialog =>
            {
                TreeTableView connections = DeviceEditorPages.Find<TreeTableView>(dialog, "_parametersTree");
                connections.DeselectAll();
                connections.Nodes.Cast<TreeTableViewNode>().Single(n => n.CellValues[0].ToString() == "Input Only").Selected = true;
            });
            Assert.Equal(new[] { "Exclusive Owner", "Input Only" }, page.Connections.Select(c => c.stConnectionName));
            Assert.Equal(new uint[] { 10, 20 }, page.Connections.Select(c => c.uiRPI));
            Assert.Equal(new uint[] { 2, 2 }, page.Connections.Select(c => c.uiTOSize));
        }

        /// <summary>
        /// Depth-first, each node before its descendants; the recursion ends at nodes without
        /// children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<TreeTableViewNode> All(System.Collections.Generic.IEnumerable<TreeTableViewNode> nodes) =>
            nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes.Cast<TreeTableViewNode>())));

        /// <summary>
        /// Once a connection exists, the input assembly control is enabled with one entry. Adding
        /// Input filter through ParamSelect gives a second input channel at 0x10010001 and an entry
        /// at 0x10070001 whose Name and DataType are IEC strings in single quotes.
        /// </summary>
        [Fact]
        public void AParameterAddedToTheInputAssemblyGetsAChannelWithItsDescription()
        {
            DeviceObject adapter = AdapterBelowScanner();
            GenericDeviceEditor editor = DeviceEditorPages.Open(adapter);
            AddConnection(editor, 10);
            Control page = DeviceEditorPages.Page(editor, "Assemblies").Control;
            PELTELOR.ElreVia.DeviceEditorCIP.Controls.AssemblyControl inputs = DeviceEditorPages.Find<PELTELOR.ElreVia.DeviceEditorCIP.Controls.AssemblyControl>(page, "_inputAssemblyControl");
            Assert.True(inputs.Enabled);
            Assert.Equal(1, DeviceEditorPages.Find<TreeTableView>(inputs, "_ttVParamNEntries").Nodes.Count);

            Answer<ParamSelect>(dialog =>
            {
                TreeTableView parameters = DeviceEditorPages.Find<TreeTableView>(dialog, "_parametersTree");
                parameters.DeselectAll();
                parameters.Nodes.Cast<TreeTableViewNode>().Single(n => n.CellValues[0].ToString() == "Input filter").Selected = true;
            }, () => DeviceEditorPages.Find<ToolStrip>(inputs, "_toolStrip").Items["_btnAdd"].PerformClick());

            IParameterSet set = adapter.Connectors[0].HostParameterSet;
            Assert.Equal(new[] { "Inputs", "Input filter" }, DeviceEditorPages.Find<TreeTableView>(inputs, "_ttVParamNEntries").Nodes.Cast<TreeTableViewNode>().Select(n => n.CellValues[0].ToString()));
            Assert.Equal(ChannelType.Input, set.GetParameter(0x10010001).ChannelType);
            Assert.Equal("'Input filter'", set.GetParameter(0x10070001).SubElements["Name"].Value);
            Assert.Equal("'USINT'", set.GetParameter(0x10070001).SubElements["DataType"].Value);
        }
    }
}
