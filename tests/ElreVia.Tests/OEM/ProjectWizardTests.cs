using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM project wizard (108) through File > New.</summary>
    public class ProjectWizardTests
    {
        private static readonly string s_stVersion = "1.0." + (DateTime.Now.Ticks % 60000) + ".0";

        /// <summary>Installs a PLC with the two LAN ports once; its identification.</summary>
        private static IDeviceIdentification InstallPlc()
        {
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceIdentification id = repository.CreateDeviceIdentification(4102, "16A9 0077", s_stVersion);
            if (repository.GetDevice(id) != null)
                return id;
            StringBuilder xml = new StringBuilder("<DeviceDescription><Device type=\"4102\" id=\"16A9 0077\" version=\"" + s_stVersion + "\"><Name>GM Wizard PLC</Name><Vendor>Test</Vendor></Device>");
            for (int n = 1; n <= 2; n++)
                xml.Append("<Connector id=\"" + n + "\" role=\"Parent\" interface=\"Common.Ethernet\" moduleType=\"110\" name=\"LANPort" + n + "\">"
                    + "<Parameter id=\"1000\" name=\"IPAddress\" type=\"ARRAY [0..3] OF BYTE\" default=\"[0, 0, 0, 0]\" />"
                    + "<Parameter id=\"1001\" name=\"SubnetMask\" type=\"ARRAY [0..3] OF BYTE\" default=\"[0, 0, 0, 0]\" /></Connector>");
            xml.Append("</DeviceDescription>");
            return repository.ImportDevice(new MemoryStream(Encoding.UTF8.GetBytes(xml.ToString())), repository.Sources[0], "GMWizardPLC.xml");
        }

        /// <summary>Runs the batch line while a timer chooses the device (by name; none: Cancel) in the wizard's dialog.</summary>
        private static void RunChoosing(string stLine, string stDevice)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "WizardForm");
                    if (form == null)
                        return;
                    timer.Stop();
                    ListBox devices = (ListBox)form.Controls["_devices"];
                    devices.SelectedIndex = devices.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(stDevice ?? "\0"));
                    form.DialogResult = stDevice == null ? DialogResult.Cancel : DialogResult.OK;
                };
                timer.Start();
                Host.Batch(stLine);
            }
        }

        private static string Tree(int nProject, Guid guid, string stIndent)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid);
            return stIndent + stub.Name + "\n" + string.Concat(stub.SubObjectGuids.Select(g => Tree(nProject, g, stIndent + " ")));
        }

        [Fact]
        public void FileNewWithTheWizardBuildsTheControllerProjectAndCancelMakesNone()
        {
            Host.PrimaryProject();
            InstallPlc();
            string stFolder = Path.Combine(Path.GetTempPath(), "GMProjectWizard" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stFolder);
            IMessageService old = SystemInstances.MessageService;
            var messages = new VersionHelpTests.AnsweringMessageService { Answer = PromptResult.No };
            ((Engine)SystemInstances.Engine).SetMessageService(messages);
            Frame frame = new Frame();
            SystemInstances.Engine.Frame = frame;
            try
            {
                int nProjects = SystemInstances.Engine.Projects.Projects.Length;
                RunChoosing("project new ProjectWizard GMWizCancel " + stFolder, null);
                Assert.Equal(nProjects, SystemInstances.Engine.Projects.Projects.Length);

                RunChoosing("project new ProjectWizard GMWiz " + stFolder, "GM Wizard PLC");
                Assert.Empty(messages.Texts);
                IProject project = SystemInstances.Engine.Projects.Projects.Single(p => p.Name == "GMWiz");
                Guid device = SystemInstances.ObjectMgr.GetAllObjects(project.Handle, "Device").Single();
                Assert.Equal("Device\n Plc Logic\n  DeviceApplication\n   GVL\n   LibraryManager\n   MC_PRG\n   Task Configuration\n    1_Motion\n     MotionTask\n    2_User\n    3_System\n   Trace\n",
                    Tree(project.Handle, device, ""));
                Assert.True(CompileOptions.Current.UnicodeIdentifiers);
                IConnector lan2 = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, device).Object).Connectors.Cast<IConnector>().Single(c => c.VisibleInterfaceName == "LANPort2");
                Assert.Equal(new[] { "[192, 168, 2, 5]", "[255, 255, 255, 0]" }, lan2.HostParameterSet.Cast<IParameter>().Select(p => p.Value).ToArray());
            }
            finally
            {
                ((Engine)SystemInstances.Engine).SetMessageService(old);
                SystemInstances.Engine.Frame = null;
                frame.Dispose();
                Directory.Delete(stFolder, true);
            }
        }
    }
}
