/*
 * Tests the frame selection dialog that "visu frames" opens on a frame element. The test checks
 * that the dialog lists the application's other visualizations and that adding one sets the
 * frame's contained visualization. A 50 ms timer, started before the command, finds the modal
 * dialog, reads the list, adds an entry and closes the dialog with OK. AddVisu is shared with
 * other test classes to create a visualization under a chosen name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.VisualEditor
{
    /// <summary>The visual editor's frame selection dialog (136), opened on a frame element with "visu frames".</summary>
    [Collection("TextEditing")]
    public class FrameSelectionTests
    {
        internal static void AddVisu(string stApp, string stName)
        {
            Host.Batch("object addbelow " + stApp + " Visualization");
            // The visualization's generated name isn't returned by the command. It is therefore
            // taken from the last object below the application whose type is a visualization,
            // which is the one just added.
            string stVisu = SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, Ide.Find(stApp)).SubObjectGuids
                .Select(gd => SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, gd)).Last(mos => typeof(IVisualObject).IsAssignableFrom(mos.ObjectType)).Name;
            Host.Batch("visu rename \"" + stApp + "/" + stVisu + "\" " + stName);
        }

        [Fact]
        public void TheFrameShowsTheVisualisationsAddedInTheDialog()
        {
            Ide.Start(true);
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            AddVisu(stApp, "Main");
            AddVisu(stApp, "Sub1");
            AddVisu(stApp, "Sub2");
            Host.Batch("visu element " + stApp + "/Main Frame F1 0 0 100 100");
            string[] available = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FrameSelectionEditor" && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                ListBox list = (ListBox)dialog.Controls.Find("_lbAvailableVisuals", true)[0];
                available = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // Index 1 is Sub2, since the list holds only Sub1 and Sub2.
                list.SelectedIndex = 1;
                ((Button)dialog.Controls.Find("_btnAdd", true)[0]).PerformClick();
                // Setting DialogResult on a modal form closes it, which lets the "visu frames"
                // command return.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
            Host.Batch("visu frames " + stApp + "/Main F1");
            timer.Dispose();
            Ide.CloseWindow();

            // Main is not offered, so a frame cannot be pointed at the visualization that holds
            // it.
            Assert.Equal(new[] { "Sub1", "Sub2" }, available);
            GenericVisualElem frame = ((IVisualObject)Ide.Object(stApp + "/Main")).VisualElemList.OfType<GenericVisualElem>().Single();
            Assert.Equal("Sub2", frame.ContainedVisu);
        }
    }
}
