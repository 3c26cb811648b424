/*
 * Tests the OEM project wizard and the add-device command. Each dialog is answered by a WinForms
 * timer that polls Application.OpenForms every 100 ms for the form's type name, fills the form in
 * and clicks its accept button while the batch command that opened it waits. Prompts are caught by
 * swapping the engine's message service for the answering service from VersionHelpTests. A Frame
 * supplies the project tree. Every test restores the message service and the frame, and removes
 * the projects or devices it added, in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM project wizards and "Add Device..." (108).</summary>
    public class ObjectManagementTests
    {
        /// <summary>Runs the batch line while a timer chooses the first template of the library wizard's dialog.</summary>
        private static void RunChoosingFirstTemplate(string stLine)
        {
            // Started before Host.Batch so that its ticks fire while the wizard dialog runs
            // modally; it stops on the first tick that finds the form, so the template is picked
            // only once.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "LibraryWizardForm");
                    if (form == null)
                        return;
                    timer.Stop();
                    ((ListBox)form.Controls["_templates"]).SelectedIndex = 0;
                    ((Button)form.AcceptButton).PerformClick();
                };
                timer.Start();
                Host.Batch(stLine);
            }
        }

        [Fact]
        public void LibraryWizardCopiesTheChosenTemplateAndAsksBeforeOverwriting()
        {
            Host.Start();
            // A fresh Guid in the folder name keeps runs apart; the folder is deleted recursively
            // at the end.
            string stFolder = Path.Combine(Path.GetTempPath(), "GMLibraryWizard" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stFolder);
            IMessageService old = SystemInstances.MessageService;
            // Every prompt is answered No, and its text is collected for the assertions.
            var prompts = new VersionHelpTests.AnsweringMessageService { Answer = PromptResult.No };
            ((Engine)SystemInstances.Engine).SetMessageService(prompts);
            Frame frame = new Frame();
            try
            {
                // The name "MyLib.v1" yields the project MyLib and the file MyLib.library, as the
                // assertions below read them.
                RunChoosingFirstTemplate("project wizard LibraryWizard MyLib.v1 " + stFolder);
                Assert.True(File.Exists(Path.Combine(stFolder, "MyLib.library")), string.Join("|", prompts.Texts));
                IProject library = SystemInstances.Engine.Projects.Projects.Single(p => p.Name == "MyLib");
                Assert.Equal(stFolder, library.Location);
                // the template's project information holds the compatibility version that a compiled library needs
                Assert.Equal("ElreVia", ((PELTELOR.ElreVia.ProjectInfoObject.IProjectInfoObject)SystemInstances.ObjectMgr.GetObjectToRead(library.Handle,
                    new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}")).Object).GetValue("CompiledLibraryCompatibilityVersion"));
                // The first run, into an empty folder, must not have asked anything.
                Assert.Empty(prompts.Texts);
                // The file exists now: the wizard asks, and "No" keeps it and makes no project.
                int nProjects = SystemInstances.Engine.Projects.Projects.Length;
                // Same folder again, so MyLib.library exists now.
                RunChoosingFirstTemplate("project wizard LibraryWizard MyLib " + stFolder);
                Assert.Equal("The project file exists already. Overwrite it?", prompts.Texts.Single());
                Assert.Equal(nProjects, SystemInstances.Engine.Projects.Projects.Length);
            }
            finally
            {
                // Closes every project named MyLib before its folder is deleted.
                foreach (IProject project in SystemInstances.Engine.Projects.Projects.Where(p => p.Name == "MyLib"))
                    project.Close();
                frame.Dispose();
                ((Engine)SystemInstances.Engine).SetMessageService(old);
                Directory.Delete(stFolder, true);
            }
        }

        [Fact]
        public void AddDeviceIsOfferedOnlyForWhitelistedDevicesAndAddsAFittingDevice()
        {
            IProject project = Host.PrimaryProject();
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid("{9BC40226-8B83-41A6-BA95-A62D780AF392}"));
            using (Frame frame = new Frame())
            using (Timer timer = new Timer { Interval = 100 })
            {
                SystemInstances.Engine.Frame = frame;
                // One device the add-device command is offered on and one it is not, as the two
                // visibility assertions show.
                var listed = GMDevices.Add("ListedPLC", 4102, "16A9 0001");
                var other = GMDevices.Add("OtherPLC", 4096, "0EA1 1001");
                try
                {
                    frame.Show();
                    Cursor.Position = frame.PointToScreen(new System.Drawing.Point(100, 100));
                    // Selects the device's tree node, focuses the tree and pumps messages so that
                    // the command's state follows the selection, then reports whether it is both
                    // visible and enabled.
                    Func<string, bool> visibleOn = stName =>
                    {
                        frame.ProjectTree.SelectedNode = frame.ProjectTree.Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith(stName));
                        frame.ProjectTree.Focus();
                        Application.DoEvents();
                        return command.IsVisible(true) && command.Enabled;
                    };
                    Assert.True(visibleOn("ListedPLC"));
                    Assert.False(visibleOn("OtherPLC"));
                    // Selects the listed device again, so that "gm appenddevice" runs on it.
                    visibleOn("ListedPLC");
                    string[] offered = null;
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "GMAppendDeviceForm");
                        if (form == null)
                            return;
                        timer.Stop();
                        ListBox list = (ListBox)form.Controls["_deviceList"];
                        offered = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        // Index 1 of the offered list is the EtherNet/IP adapter, which the last
                        // assertion expects as the listed device's only child.
                        list.SelectedIndex = 1;
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    Host.Batch("gm appenddevice");
                    Assert.Equal(new[] { "Demo EtherCAT Master (ElreVia Demo)", "Demo EtherNet/IP Adapter (ElreVia Demo)", "Demo IO Module (ElreVia Demo)", "Demo PROFINET Controller (ElreVia Demo)" }, offered);
                    Assert.Equal("Demo EtherNet/IP Adapter", SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, listed.MetaObject.SubObjectGuids.Single()).Name);
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                    SystemInstances.ObjectMgr.RemoveObject(project.Handle, listed.MetaObject.ObjectGuid);
                    SystemInstances.ObjectMgr.RemoveObject(project.Handle, other.MetaObject.ObjectGuid);
                }
            }
        }

        [Fact]
        public void AddDeviceOnTheEtherCATMasterRefusesANameInUse()
        {
            IProject project = Host.PrimaryProject();
            IMessageService old = SystemInstances.MessageService;
            var messages = new VersionHelpTests.AnsweringMessageService();
            using (Frame frame = new Frame())
            using (Timer timer = new Timer { Interval = 100 })
            {
                SystemInstances.Engine.Frame = frame;
                ((Engine)SystemInstances.Engine).SetMessageService(messages);
                var master = GMDevices.Add("Master", 64, "0000 1002");
                try
                {
                    var module = (PELTELOR.ElreVia.DeviceObject.DeviceDescription)PELTELOR.ElreVia.DeviceObject.DeviceObjectFactory.FindDescription(new[] { "Demo IO Module" });
                    // Adds a Demo IO Module named Drive1 below the master first, so that the name
                    // the dialog tries first is already taken.
                    SystemInstances.ObjectMgr.AddObject(project.Handle, master.MetaObject.ObjectGuid, Guid.NewGuid(), module.CreateDevice(), "Drive1", -1);
                    frame.ProjectTree.SelectedNode = frame.ProjectTree.Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("Master"));
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "GMAppendDeviceForm");
                        if (form == null)
                            return;
                        timer.Stop();
                        ((ListBox)form.Controls["_deviceList"]).SelectedIndex = 0;
                        // The first accept with Drive1 is refused with one message and the dialog
                        // stays open; the second accept, with Drive2, adds the device.
                        form.Controls["_name"].Text = "Drive1";
                        ((Button)form.AcceptButton).PerformClick();
                        form.Controls["_name"].Text = "Drive2";
                        ((Button)form.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    Host.Batch("gm appenddevice");
                    Assert.Equal("The name 'Drive1' cannot be used: choose another.", messages.Texts.Single());
                    // The master's children in order: the Drive1 added beforehand and the Drive2
                    // added through the dialog.
                    Assert.Equal(new[] { "Drive1", "Drive2" }, SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, master.MetaObject.ObjectGuid).SubObjectGuids
                        .Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g).Name));
                }
                finally
                {
                    ((Engine)SystemInstances.Engine).SetMessageService(old);
                    SystemInstances.Engine.Frame = null;
                    SystemInstances.ObjectMgr.RemoveObject(project.Handle, master.MetaObject.ObjectGuid);
                }
            }
        }
    }
}
