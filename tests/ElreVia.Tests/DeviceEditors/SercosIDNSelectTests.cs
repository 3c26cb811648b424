using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorSercos3;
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
            DeviceEditorPages.Find<ComboBox>(page, "_comboPhase").SelectedIndex = 2;
            string[] listed = null;
            bool bRejected = false;
            Answer(page, "_btAddParameter", dlg =>
            {
                TreeTableView tree = DeviceEditorPages.Find<TreeTableView>(dlg, "_parametersTree");
                listed = tree.Items.Cast<ListViewItem>().Select(i => i.Text.Trim()).ToArray();
                tree.Items.Cast<ListViewItem>().Single(i => i.Text.Contains("P-0-0010")).Selected = true;
                TextBox value = DeviceEditorPages.Find<TextBox>(dlg, "_tbValue");
                value.Text = "200";
                DeviceEditorPages.Find<Button>(dlg, "_btOK").PerformClick();
                bRejected = dlg.Visible;
                value.Text = "140";
                DeviceEditorPages.Find<Button>(dlg, "_btOK").PerformClick();
            });
            // CP4: S-0-0032 and S-0-0103 are write protected there, S-0-0051 is read only.
            Assert.Equal(new[] { "S-0-0036", "S-0-0047", "S-0-0099", "+ S-0-1050", "P-0-0010" }, listed);
            Assert.True(bRejected);
            IDNITEM item = ((Sercos3SlavePage)page).StartupParameters.Single();
            Assert.Equal("P-0-0010 Motor temperature limit 140 INT 2", $"{item.EIDN} {item.stName} {item.stValue} {item.stDataType} {item.ulSize}");
        }

        [Fact]
        public void CyclicInputDataIsPickedFromTheMappableIDNs()
        {
            Control page = OpenPage();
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
            Assert.Equal(new[] { "S-0-0036", "S-0-0047", "S-0-0051" }, listed);
            Assert.Equal(new[] { "S-0-0047 DINT 32", "S-0-0051 DINT 32" },
                ((Sercos3SlavePage)page).CyclicData.Select(e => $"{e.EIDN} {e.PDIn.stDataType} {e.PDIn.uiChannelWidth}"));
        }

        private static Control OpenPage()
        {
            GenericDeviceEditor editor = DeviceEditorPages.Open(Devices.Add("\"Demo Sercos III Drive\""));
            return DeviceEditorPages.Page(editor, "Sercos III").Control;
        }

        /// <summary>Clicks the page's button and answers the dialog it opens as a user would.</summary>
        private static void Answer(Control page, string stButton, Action<SercosIDNSelect> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                SercosIDNSelect dlg = Application.OpenForms.OfType<SercosIDNSelect>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Stop();
                try
                {
                    answer(dlg);
                }
                finally
                {
                    if (dlg.Visible)
                        dlg.Close();
                }
            };
            timer.Start();
            DeviceEditorPages.Find<Button>(page, stButton).PerformClick();
            timer.Dispose();
        }
    }
}
