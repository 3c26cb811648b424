/*
 * Builds the launcher's own windows inside the test process and checks what they show: the profile
 * dialog, the main window's menu bar and project tree, an editor page's menus, the splash screen
 * and the crash handling. Every test first calls Host.Start or Host.PrimaryProject. Names created
 * here carry a GUID to stay apart from other objects in the shared project. Projects, frames and
 * handlers set on the engine are put back in finally blocks. Private launcher members are reached
 * by reflection and called with the arguments the platform would pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELREVIA.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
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
                // The ElreVia profile is both listed and selected from the start.
                Assert.Equal("ElreVia", dialog.Profile);
            }
        }

        [Fact]
        public void MainWindowHasAMenuOfEachCommandCategoryOfTheProfilesPlugIns()
        {
            Host.Start();
            using (Frame frame = new Frame())
            {
                // Exactly one top-level menu must bear this text; Single throws if there are none
                // or several.
                ToolStripMenuItem gm = frame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "GM");
                Assert.Contains("PANATERM", gm.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
                Assert.StartsWith("GM Programmer - ElreVia", frame.Text);
            }
        }

        [Fact]
        public void EveryMenuOfTheMainWindowIsOnItsBarUnderAName()
        {
            Host.PrimaryProject();
            using (Frame frame = new Frame())
            {
                frame.Show();
                // The frame is shown and its messages handled so the menu strip is laid out before
                // any bounds are read.
                Application.DoEvents();
                ToolStripMenuItem[] menus = frame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().ToArray();
                Assert.Contains("Internal", menus.Select(m => m.Text));
                Assert.Contains("Trend recording", menus.Select(m => m.Text));
                Guid guid;
                // A menu whose text parses as a GUID is showing an id instead of a name; the
                // assertion fails with that text as its message.
                Assert.All(menus, m => Assert.False(Guid.TryParse(m.Text, out guid), m.Text));
                // Each menu must sit on the bar itself, not in the overflow, and lie fully within
                // the strip's client area.
                Assert.All(menus, m => Assert.True(m.Placement == ToolStripItemPlacement.Main && frame.MainMenuStrip.ClientRectangle.Contains(m.Bounds), m.Text));
            }
        }

        [Fact]
        public void ANewProjectBecomesThePrimaryOneThatTheTreeShowsAndThatTakesTheNewObjects()
        {
            IProject first = Host.PrimaryProject();
            // The GUIDs keep these names apart from objects other tests add to the shared project.
            string stApp = "App" + Guid.NewGuid().ToString("N"), stProject = "New" + Guid.NewGuid().ToString("N");
            using (Frame frame = new Frame())
            {
                Host.Batch("object add Application " + stApp);
                // The new application's node is selected so the test can check that making a
                // project clears the selection.
                frame.ProjectTree.SelectedNode = frame.ProjectTree.Nodes.Find(ObjectPaths.Find(stApp).ToString(), false).Single();
                Host.Batch("project new " + stProject);
                IProject project = SystemInstances.Engine.Projects.PrimaryProject;
                try
                {
                    Assert.Equal(stProject, project.Name);
                    // Once the new project is primary, the selection from the old project's tree
                    // is gone.
                    Assert.Null(frame.ProjectTree.SelectedNode);
                    Host.Batch("object add Application " + stApp);
                    // The tree shows only the object added to the new project, even though an
                    // object of the same name exists in the first one.
                    Assert.Equal(new[] { stApp }, frame.ProjectTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
                finally
                {
                    // Closing the new project makes the first project primary again, which is
                    // checked below.
                    project.Close();
                }
                Assert.Same(first, SystemInstances.Engine.Projects.PrimaryProject);
            }
        }

        [Fact]
        public void TheMenuOfACommandOfAnEditorsPageJoinsTheBarWhenThePageComesInFront()
        {
            IProject project = Host.PrimaryProject();
            Guid device = Devices.Devices.Add("\"Demo Controller\"").MetaObject.ObjectGuid;
            using (Frame frame = new Frame())
            {
                // The engine is given this frame while the editor is open, and released in
                // finally.
                SystemInstances.Engine.Frame = frame;
                frame.Show();
                try
                {
                    var editor = (GenericDeviceEditor)frame.OpenEditorView(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, device), Guid.Empty, null);
                    // Bringing the options page to the front adds its command's menu entry to the
                    // bar.
                    editor.Controls.OfType<TabControl>().Single().SelectedIndex = Array.FindIndex(editor.Pages, p => p is PLCOptionsPage);
                    ToolStripMenuItem communication = frame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Communication");
                    Assert.Contains("Edit Licenses...", communication.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                }
            }
        }

        [Fact]
        public void SplashShowsTheProfileAndTheProgressOfTheSystemInstances()
        {
            Host.Start();
            Splasher.Show();
            try
            {
                var formField = typeof(Splasher).GetField("_form", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                SplashForm form = null;
                // Polls every 100 ms until the splash form exists and has its window handle.
                for (int i = 0; i < 100 && (form = (SplashForm)formField.GetValue(null)) == null || !form.IsHandleCreated; i++)
                    System.Threading.Thread.Sleep(100);
                // The launcher's progress callback, as the component manager calls it for a platform type.
                typeof(Program).GetMethod("OnCreateSystemInstances", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(new Program(), new object[] { null, Guid.Empty, 3, 4 });
                // The form does not show the progress at once, so the test polls up to 100 times,
                // 50 ms apart.
                for (int i = 0; i < 100 && form.ProgressValue != 3; i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal("ElreVia", form.ProfileText);
                Assert.Equal("", form.JobText);
                Assert.Equal(3, form.ProgressValue);
            }
            finally
            {
                Splasher.Close();
            }
        }

        [Fact]
        public void AnErrorInAWindowsHandlerShowsTheCrashDialogAndTheWindowGoesOn()
        {
            Host.Start();
            Exception told = null;
            UnhandledExceptionEventHandler tell = (s, e) => told = (Exception)e.ExceptionObject;
            // Binds the launcher's private thread-exception handler to a new Program, as a
            // delegate that Application.ThreadException can hold.
            System.Threading.ThreadExceptionEventHandler handler = (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), new Program(),
                typeof(Program).GetMethod("OnThreadException", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            // The component manager's event captures the exception that the handler reports; it is
            // checked below.
            ComponentManager.Singleton.UnhandledException += tell;
            Application.ThreadException += handler;
            string stReport = null;
            try
            {
                using (Form form = new Form())
                using (Timer timer = new Timer { Interval = 50 })
                {
                    // Closes the crash dialog; once it has gone, the window that raised the error closes.
                    timer.Tick += (s, e) =>
                    {
                        // On each tick, a visible crash dialog has its report text read and is
                        // cancelled. Once no dialog shows and a report has been read, the window
                        // is closed, which ends Application.Run.
                        CrashDialog dialog = Application.OpenForms.OfType<CrashDialog>().FirstOrDefault(f => f.Visible);
                        if (dialog != null)
                        {
                            stReport = dialog.Controls.OfType<TextBox>().Single().Text;
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                        else if (stReport != null)
                            form.Close();
                    };
                    form.Paint += (s, e) =>
                    {
                        // A running timer marks that the error has already been raised, so later
                        // paints of the same window do not throw again.
                        if (timer.Enabled)
                            return;
                        timer.Start();
                        throw new InvalidOperationException("boom in a handler");
                    };
                    // Blocks until the form closes. The error from the first paint goes to the
                    // thread-exception handler on the way.
                    Application.Run(form);
                }
            }
            finally
            {
                // Both handlers are removed so that later tests in the same process run without
                // them.
                Application.ThreadException -= handler;
                ComponentManager.Singleton.UnhandledException -= tell;
            }
            Assert.Equal("boom in a handler", told.Message);
            Assert.Contains("boom in a handler", stReport);
        }

        [Fact]
        public void BugReportOfACrashIsKeptWithTheExceptionAndTheProfile()
        {
            Host.Start();
            using (BugReport report = new BugReport(new InvalidOperationException("boom in a plug-in"), ComponentManager.Singleton))
            {
                // Process writes the report file, which the test reads and then deletes.
                report.Process();
                string text = File.ReadAllText(report.ReportFile);
                Assert.Contains("boom in a plug-in", text);
                Assert.Contains("Profile: ElreVia", text);
                File.Delete(report.ReportFile);
            }
        }
    }
}
