/*
 * Drives File > New through the real dialogs and checks the project that the wizard builds. A
 * WinForms timer fills in and closes each modal dialog as it appears. ClickFileNew runs the
 * command while its timer answers the template dialog first and then the wizard's device dialog.
 * Tree walks a project's object stubs depth first, so the built object hierarchy can be compared
 * as one string. The second test sets a LAN port's address directly through the common utility and
 * shows that a connector the device lacks makes the call return false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;
using Lorvolin.GMProgrammer.GMCommon;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM project wizard (108) through File > New.</summary>
    public class ProjectWizardTests
    {
        /// <summary>
        /// Clicks File > New while a timer answers its dialog (the template, the name, the folder; no
        /// template: Cancel) and then the wizard's dialog (the device by name; none: Cancel).
        /// </summary>
        private static void ClickFileNew(string stTemplate, string stName, string stFolder, string stDevice)
        {
            // The timer ticks on the UI thread while the modal dialogs pump messages, so its
            // handler can reach them. It keeps firing every 100 ms until the wizard's dialog is
            // answered; if the first dialog is cancelled, it runs until the using block disposes
            // it.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The wizard's dialog bears the title "New project" too.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "New project");
                    // Both dialogs carry the same title, so only the form's type name tells the
                    // wizard apart. The timer stops only here, because the wizard's dialog is the
                    // last one shown.
                    if (form?.GetType().Name == "WizardForm")
                    {
                        timer.Stop();
                        ListBox devices = (ListBox)form.Controls["_devices"];
                        // A null device becomes "\0" so that StartsWith gets a non-null argument.
                        // That case ends in Cancel on the next line, so the selection it produces
                        // does not matter.
                        devices.SelectedIndex = devices.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(stDevice ?? "\0"));
                        // Setting DialogResult on a modal form closes it and ends its ShowDialog
                        // with that result.
                        form.DialogResult = stDevice == null ? DialogResult.Cancel : DialogResult.OK;
                    }
                    else if (form != null)
                    {
                        ((ListBox)form.Controls["_templates"]).SelectedItem = stTemplate;
                        // The name and folder are filled in even when the dialog is about to be
                        // cancelled; only the button clicked decides whether a project is made.
                        form.Controls["_name"].Text = stName;
                        form.Controls["_folder"].Text = stFolder;
                        ((Button)(stTemplate == null ? form.CancelButton : form.AcceptButton)).PerformClick();
                    }
                };
                timer.Start();
                // Runs the File > New command looked up by its id; every dialog it opens is
                // answered by the timer above.
                Frame.Run(SystemInstances.Engine.CommandManager.GetCommand(GMProgrammerGuidDefine.GUIDFILENEWCOMMAND));
            }
        }

        /// <summary>
        /// Builds an outline of the object at guid and everything below it: one name per line, each
        /// level indented by one more space, in SubObjectGuids order. For example: "Device\n", then
        /// " Plc Logic\n", then "  DeviceApplication\n".
        /// </summary>
        private static string Tree(int nProject, Guid guid, string stIndent)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid);
            return stIndent + stub.Name + "\n" + string.Concat(stub.SubObjectGuids.Select(g => Tree(nProject, g, stIndent + " ")));
        }

        [Fact]
        public void FileNewWithTheWizardBuildsTheControllerProjectWithTheMappingDefaultsAndCancelMakesNone()
        {
            IProject tests = Host.PrimaryProject();
            // The "N" format gives a 32-digit GUID without dashes, so every run gets its own
            // folder; the finally block deletes it.
            string stFolder = Path.Combine(Path.GetTempPath(), "GMProjectWizard" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stFolder);
            // The engine's message service is swapped for one that records every text and answers
            // No; the old one is put back in finally.
            IMessageService old = SystemInstances.MessageService;
            var messages = new VersionHelpTests.AnsweringMessageService { Answer = PromptResult.No };
            ((Engine)SystemInstances.Engine).SetMessageService(messages);
            Frame frame = new Frame();
            // A fresh Frame gives the command a main window; it is detached and disposed in
            // finally.
            SystemInstances.Engine.Frame = frame;
            try
            {
                // The first call cancels at the template dialog; the second accepts a template but
                // cancels the wizard's device choice. Neither may add a project or replace the
                // primary one.
                ClickFileNew(null, "GMWizNone", stFolder, null);
                ClickFileNew("ProjectWizard", "GMWizCancel", stFolder, null);
                // (not a count of all projects: a library project that another test loaded may close meanwhile)
                Assert.DoesNotContain(SystemInstances.Engine.Projects.Projects, p => p.Name == "GMWizNone" || p.Name == "GMWizCancel");
                Assert.Same(tests, SystemInstances.Engine.Projects.PrimaryProject);

                // The demo controller has no LAN ports: all the rest is built, then the wizard warns.
                ClickFileNew("ProjectWizard", "GMWiz", stFolder, "Demo Controller");
                // Single fails unless the LAN port warning is the only message shown during the
                // whole successful run.
                Assert.Equal("Setting parameter of LANPort1 failed.", messages.Texts.Single());
                IProject project = SystemInstances.Engine.Projects.PrimaryProject;
                Assert.Equal("GMWiz", project.Name);
                // Single requires exactly one object of kind "Device" in the new project; its guid
                // is the root for Tree and the driver check.
                Guid device = SystemInstances.ObjectMgr.GetAllObjects(project.Handle, "Device").Single();
                Assert.Equal("Device\n Plc Logic\n  DeviceApplication\n   GVL\n   LibraryManager\n   MC_PRG\n   Task Configuration\n    1_Motion\n     MotionTask\n    2_User\n    3_System\n   Trace\n",
                    Tree(project.Handle, device, ""));
                Assert.True(CompileOptions.Current.UnicodeIdentifiers);
                // 107's defaults after File > New, on the new project's top device.
                IDriverInfo12 driver = (IDriverInfo12)((IDeviceObject2)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, device).Object).DriverInfo;
                Assert.True(driver.PlcAlwaysMapping);
                Assert.Equal(AlwaysMappingMode.AlwaysInBusCycle, driver.PlcAlwaysMappingMode);
                // A cancelled File > New leaves them.
                driver.PlcAlwaysMapping = false;
                ClickFileNew(null, "GMWizNone", stFolder, null);
                Assert.False(driver.PlcAlwaysMapping);
            }
            finally
            {
                // Closes every project named GMWiz, so a failure in the middle still leaves none
                // open.
                foreach (IProject project in SystemInstances.Engine.Projects.Projects.Where(p => p.Name == "GMWiz"))
                    project.Close();
                ((Engine)SystemInstances.Engine).SetMessageService(old);
                SystemInstances.Engine.Frame = null;
                frame.Dispose();
                Directory.Delete(stFolder, true);
            }
        }

        [Fact]
        public void TheLanPortsGetTheirAddressesAndAMissingPortFails()
        {
            // The device added here has exactly one connector, which the Single call below
            // requires.
            DeviceObject device = GMDevices.Add("GM LAN PLC", 4102, "16A9 0001");
            int nProject = device.MetaObject.ProjectHandle;
            Guid guid = device.MetaObject.ObjectGuid;
            // The three bracketed address strings are passed in that text form; the first one is
            // read back from the connector's IPAddress parameter.
            Assert.True(GMCommonUtil.SetEthernetParameter(nProject, guid, "Ethernet", "eth0", "[192, 168, 2, 5]", "[255, 255, 255, 0]", "[0, 0, 0, 0]"));
            IConnector ethernet = device.Connectors.Cast<IConnector>().Single();
            Assert.Equal("[192, 168, 2, 5]", ethernet.HostParameterSet.Cast<IParameter>().Single(p => p.Identifier == "IPAddress").Value);
            // The device has no connector named LANPort2, so the call reports failure by returning
            // false instead of throwing.
            Assert.False(GMCommonUtil.SetEthernetParameter(nProject, guid, "LANPort2", "eth1", "[192, 168, 3, 5]", "[255, 255, 255, 0]", "[0, 0, 0, 0]"));
        }
    }
}
