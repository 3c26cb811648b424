using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceObject;
using ElreVia.Tests.DeviceEditors;
using Xunit;

namespace ElreVia.Tests.CANopen
{
    /// <summary>The CANopen local device (089) as a user adds it below a CANbus and edits its PDOs.</summary>
    public class CANopenLocalDeviceTests
    {
        [Fact]
        public void ThePDOPageAddsAReceivePDOToTheObjectDictionaryImportedFromTheEdsFile()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = ObjectPaths.Find(AddDevice());
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                PDOEditorControl rpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.RPDO);
                // the objects of the EDS file, imported when the device was added, read back from its connector
                Assert.Equal(new uint[] { 0x1000, 0x1001, 0x2000, 0x2001 }, rpdos.PDOInfo.OD.Select(o => o.Index));
                ListView list = DeviceEditorPages.All<ListView>(rpdos).Single();
                Assert.Empty(list.Items);

                // the user adds the first receive PDO that the templates offer: its COB-ID is that of node 5
                WhenShown<AddPDOForm>(form => DeviceEditorPages.All<ListView>(form).Single().Items[0].Selected = true);
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[0].PerformClick();
                Assert.Equal(new[] { "16#1400: Receive PDO Communication Parameter", "16#205 ($NODEID+16#200)" },
                    list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(x => x.Text));

                // then maps the EDS file's Setpoint (16#2000, INT) into it
                list.Items[0].Selected = true;
                WhenShown<AddPDOMappingForm>(form => typeof(AddPDOMappingForm).GetMethod("SelectObjects", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new System.Collections.Generic.List<PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject> { rpdos.PDOInfo.OD.Single(o => o.Index == 0x2000) } }));
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[1].PerformClick();
                Assert.Equal(2, list.Items.Count);
                Assert.Contains("16#2000", list.Items[1].Text + " " + string.Join(" ", list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)));

                editor.Save(true);
                IConnector con = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single();
                Assert.Equal("6", con.HostParameterSet.GetParameter(0x100).Value);
                Assert.Contains("(wIndex := 5120, bySubCnt := 3)", con.HostParameterSet.GetParameter(0x101).SubElements.Cast<IDataElement>().Select(e => e.Value));
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void AConfiguredDeviceIsExportedAsAnEdsFileThatTheCheckPassesWhereABrokenFileIsReported()
        {
            int nProject = Host.PrimaryProject().Handle;
            string stDevice = AddDevice();
            string stFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eds");
            try
            {
                // the user adds a receive PDO on the PDO page and saves
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(stDevice)).Object);
                PDOEditorControl rpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.RPDO);
                WhenShown<AddPDOForm>(form => DeviceEditorPages.All<ListView>(form).Single().Items[0].Selected = true);
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[0].PerformClick();
                editor.Save(true);

                // "Install to device repository" (General page) writes the dictionary to a file and installs it as a remote device
                IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
                int nDevices = repository.GetAllDevices().Length;
                DeviceEditorPages.Find<Button>(DeviceEditorPages.Page(editor, "General").Control, "_btInstallToRepo").PerformClick();
                IDeviceDescription installed = repository.GetAllDevices().Skip(nDevices).Single();
                Assert.Equal(new object[] { "Demo CANopen Device", 18 }, new object[] { installed.DeviceInfo.Name, installed.DeviceIdentification.Type });
                // The repository is shared by the tests: the installed description goes again.
                ((System.Collections.IList)repository.GetType().GetField("_devices", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(repository)).Remove(installed);

                Host.Batch("canopen eds export \"" + stDevice + "\" \"" + stFile + "\"");
                string stText = File.ReadAllText(stFile);
                Assert.Contains("ProductName=Demo CANopen Device", stText);
                Assert.Contains("[1400sub1]", stText);
                Assert.Contains("DefaultValue=$NODEID+0x200", stText);

                IMessage[] messages = Check(stFile);
                Assert.Equal("No errors!", messages.Single().Text);

                // the same file without its object lists and with a sub-object less
                File.WriteAllText(stFile, stText.Replace("[MandatoryObjects]", "[Mandatory]").Replace("[1400sub1]", "[1400x]"));
                Assert.Contains(Check(stFile), m => m.Severity == Severity.Error);
            }
            finally
            {
                DeviceEditorPages.CloseAll();
                File.Delete(stFile);
            }
        }

        private static IMessage[] Check(string stFile)
        {
            Host.Batch("canopen eds check \"" + stFile + "\"");
            return SystemInstances.MessageStorage.GetMessages(SystemInstances.MessageStorage.Categories.Single(c => c.Text == "EDS Check"));
        }

        /// <summary>Adds a CAN controller with a CANbus and the Demo CANopen Device below it; gives the device's path.</summary>
        private static string AddDevice()
        {
            int nProject = Host.PrimaryProject().Handle;
            var before = new System.Collections.Generic.HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(nProject));
            Host.Batch("object add Device \"Demo CAN Controller\"");
            string stBus = ObjectPaths.PathOf(SystemInstances.ObjectMgr.GetAllObjects(nProject).Single(g => !before.Contains(g))) + "/Device";
            Host.Batch("object addbelow \"" + stBus.Substring(0, stBus.Length - 7) + "\" Device CANbus");
            Host.Batch("object addbelow \"" + stBus + "\" Device \"Demo CANopen Device\"");
            return stBus + "/Device";
        }

        /// <summary>Runs the action when the dialog of that type shows, then closes it with OK.</summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                timer.Dispose();
                action(form);
                form.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }
    }
}
