using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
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
            Host.Start();
            int nProject = Host.PrimaryProject().Handle;
            var before = new System.Collections.Generic.HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(nProject));
            Host.Batch("object add Device \"Demo CAN Controller\"");
            string stBus = ObjectPaths.PathOf(SystemInstances.ObjectMgr.GetAllObjects(nProject).Single(g => !before.Contains(g))) + "/Device";
            Host.Batch("object addbelow \"" + stBus.Substring(0, stBus.Length - 7) + "\" Device CANbus");
            Host.Batch("object addbelow \"" + stBus + "\" Device \"Demo CANopen Device\"");
            Guid guid = ObjectPaths.Find(stBus + "/Device");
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

        /// <summary>Runs the action when the dialog of that type shows, then closes it with OK.</summary>
        private static void WhenShown<T>(Action<T> action) where T : Form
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
