using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELREVIA.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests
{
    /// <summary>The launcher's windows, on the platform started as the launcher starts it.</summary>
    public class LauncherUITests
    {
        [Fact]
        public void ProfileDialogListsTheProfilesBesideTheLauncher()
        {
            Host.Start();
            using (SelectProfileDialog dialog = new SelectProfileDialog())
            {
                Assert.Contains("ElreVia", dialog.ProfileList.Items.Cast<string>());
                Assert.Equal("ElreVia", dialog.Profile);
            }
        }

        [Fact]
        public void MainWindowHasAMenuOfEachCommandCategoryOfTheProfilesPlugIns()
        {
            Host.Start();
            using (Frame frame = new Frame())
            {
                ToolStripMenuItem gm = frame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "GM");
                Assert.Contains("PANATERM", gm.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
                Assert.StartsWith("GM Programmer - ElreVia", frame.Text);
            }
        }

        [Fact]
        public void BugReportOfACrashIsKeptWithTheExceptionAndTheProfile()
        {
            Host.Start();
            using (BugReport report = new BugReport(new InvalidOperationException("boom in a plug-in"), ComponentManager.Singleton))
            {
                report.Process();
                string text = File.ReadAllText(report.ReportFile);
                Assert.Contains("boom in a plug-in", text);
                Assert.Contains("Profile: ElreVia", text);
                File.Delete(report.ReportFile);
            }
        }
    }
}
