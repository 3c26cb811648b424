using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using System.Reflection;
using System.Windows.Forms;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtIntegration;
using ElreVia.Tests.DeviceEditors;
using Xunit;

namespace ElreVia.Tests.Fdt
{
    /// <summary>The FDT integration (041) as the IDE starts it, on the FDT container stand-in and its DTM.</summary>
    [Collection("Options")]
    public class FdtIntegrationTests
    {
        /// <summary>
        /// Host.Start runs first; the instance is cast to the concrete FdtIntegration so the tests
        /// can use its members directly.
        /// </summary>
        private static FdtIntegration Fdt()
        {
            Host.Start();
            return (FdtIntegration)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtIntegration).FullName);
        }

        /// <summary>Adds a device of the stand-in DTM and selects it, as the project tree does.</summary>
        private static Guid AddDtmDevice(string stName)
        {
            int nProject = Host.PrimaryProject().Handle;
            // Taking the objects before the add lets Single below prove that exactly one object
            // was added.
            Guid[] before = SystemInstances.ObjectMgr.GetAllObjects(nProject);
            Host.Batch("object add Device \"Stand-in DTM device\"");
            Guid guid = SystemInstances.ObjectMgr.GetAllObjects(nProject).Except(before).Single();
            // Renamed so later batch commands can name it; selecting it is what the fdt commands
            // work on.
            SystemInstances.ObjectMgr.RenameObject(nProject, guid, stName);
            Host.Batch("object select " + stName);
            return guid;
        }

        [Fact]
        public void TheCatalogueIsLoadedAtStartAndAnAddedDeviceGetsItsDtm()
        {
            FdtIntegration fdt = Fdt();
            Assert.Contains("ElreVia.StandInDtm", fdt.InstalledDtms);

            Guid first = AddDtmDevice("DtmA");
            Guid second = AddDtmDevice("DtmB");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            DTMObjectProperty a = (DTMObjectProperty)SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, first).Properties.Single(p => p is DTMObjectProperty);
            DTMObjectProperty b = (DTMObjectProperty)SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, second).Properties.Single(p => p is DTMObjectProperty);
            Assert.Equal("ElreVia.StandInDtm", a.ProgID);
            // Two devices of one DTM get DTM properties with the same ProgID but different DtmIDs.
            Assert.NotEqual(a.DtmID, b.DtmID);
            Assert.True(fdt.IsObjectDtmEnabled(nProject, first));

            Guid[] before = SystemInstances.ObjectMgr.GetAllObjects(nProject);
            Host.Batch("object add Device \"Demo Controller\"");
            // A device from a description without a DTM is not DTM-enabled.
            Assert.False(fdt.IsObjectDtmEnabled(nProject, SystemInstances.ObjectMgr.GetAllObjects(nProject).Except(before).Single()));
        }

        [Fact]
        public void TheSelectedDtmGoesOnlineTransfersItsParametersAndGoesOffline()
        {
            FdtIntegration fdt = Fdt();
            AddDtmDevice("DtmOnline");
            bool? bTransferred = null;
            // Stays null until the transfer-finished event fires, then holds its Success.
            DtmParameterTransferEventHandler handler = (s, e) => bTransferred = e.Success;
            fdt.DtmParameterTransferFinished += handler;
            try
            {
                // Offline only GoOnline is enabled; after goonline only GoOffline is.
                Assert.True(new GoOnlineCommand().Enabled);
                Assert.False(new GoOfflineCommand().Enabled);
                Host.Batch("fdt goonline");
                Assert.False(new GoOnlineCommand().Enabled);
                Assert.True(new GoOfflineCommand().Enabled);

                Host.Batch("fdt parameterupload");
                // Upload must raise the event with success. It is reset to null so the download
                // has to raise its own.
                Assert.True(bTransferred);
                bTransferred = null;
                Host.Batch("fdt parameterdownload");
                Assert.True(bTransferred);

                Host.Batch("fdt gooffline");
                Assert.True(new GoOnlineCommand().Enabled);

                // with nothing selected the command is not offered and takes no DTM online
                Host.Batch("object select");
                // With nothing selected GoOnline is disabled and goonline does nothing: after
                // reselecting, GoOnline is enabled again, so the DTM stayed offline.
                Assert.False(new GoOnlineCommand().Enabled);
                Host.Batch("fdt goonline");
                Host.Batch("object select DtmOnline");
                Assert.True(new GoOnlineCommand().Enabled);

                // an upload takes the DTM online first
                Host.Batch("fdt parameterupload");
                // GoOffline enabled shows that the upload took the DTM online.
                Assert.True(new GoOfflineCommand().Enabled);
                Host.Batch("fdt gooffline");
            }
            finally
            {
                // Unsubscribed so transfers in later tests don't reach this closure.
                fdt.DtmParameterTransferFinished -= handler;
            }
        }

        [Fact]
        public void TheDtmCommandsAreInTheContextMenuWhileTheProjectTreeIsTheActiveView()
        {
            Fdt();
            using (PELTELOR.ElreVia.Core.Views.Frame frame = new PELTELOR.ElreVia.Core.Views.Frame())
            {
                // The frame is the engine's frame only inside the try; finally clears it again.
                SystemInstances.Engine.Frame = frame;
                try
                {
                    Guid guid = AddDtmDevice("DtmMenu");
                    Assert.False(new GoOnlineCommand().IsVisible(true));
                    // Invokes the non-public OnEnter on the project tree, as a focus change would,
                    // which makes the navigator the active view.
                    typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frame.ProjectTree, new object[] { EventArgs.Empty });
                    Assert.Same(frame.Navigator, frame.ActiveView);
                    Assert.True(new GoOnlineCommand().IsVisible(true));
                    // While the navigator is active, IsVisible(true) holds and IsVisible(false)
                    // doesn't.
                    Assert.False(new GoOnlineCommand().IsVisible(false));

                    // an editor opened in front is the active view from then on
                    frame.OpenEditorView(SystemInstances.ObjectMgr.GetMetaObjectStub(SystemInstances.Engine.Projects.PrimaryProject.Handle, guid), Guid.Empty, null);
                    Assert.False(new GoOnlineCommand().IsVisible(true));
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                    // The static active view is cleared as well, so a later test doesn't start
                    // with this editor view.
                    PELTELOR.ElreVia.Core.Views.EditorViews.ActiveView = null;
                }
            }
        }

        [Fact]
        public void DtmFunctionsInTheProjectTreesContextMenuListsTheDtmsFunctionsAndRunsTheOneChosen()
        {
            Fdt();
            using (PELTELOR.ElreVia.Core.Views.Frame frame = new PELTELOR.ElreVia.Core.Views.Frame())
            using (Timer timer = new Timer { Interval = 50 })
            {
                SystemInstances.Engine.Frame = frame;
                try
                {
                    AddDtmDevice("DtmContext");
                    typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frame.ProjectTree, new object[] { EventArgs.Empty });
                    ContextMenuStrip menu = frame.ProjectTree.ContextMenuStrip;
                    // Invokes the non-public OnOpening, as opening the menu would, so the menu
                    // builds its items before they are searched.
                    typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { new System.ComponentModel.CancelEventArgs() });
                    ToolStripMenuItem functions = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "DTM functions");
                    string stCaption = null;
                    // The tick stops the timer first so it acts only once, keeps the dialog's
                    // caption and cancels. Clicking Settings blocks in the modal loop until then.
                    timer.Tick += (s, e) =>
                    {
                        Form form = Application.OpenForms.OfType<DtmModalHostControl>().FirstOrDefault(f => f.Visible);
                        if (form == null)
                            return;
                        timer.Stop();
                        stCaption = form.Text;
                        ((Button)form.Controls.Find("Cancel", true).Single()).PerformClick();
                    };
                    timer.Start();
                    functions.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Settings").PerformClick();
                    // The caption is the object name in brackets followed by the function name.
                    Assert.Equal("[DtmContext] Settings", stCaption);
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                }
            }
        }

        [Fact]
        public void TheDtmEditorPageShowsTheDeviceAndLetsGoOfItsDtmWhenClosed()
        {
            FdtIntegration fdt = Fdt();
            Guid guid = AddDtmDevice("DtmEdit");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // Reads the non-public map from object guid to frame project, to count listeners on
            // the device's DTM list events.
            var frameProjects = (Dictionary<Guid, IFrameProject>)typeof(FdtIntegration).GetField("_frameProjects", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fdt);
            DTMListEvents events = frameProjects[guid].DTMs.Events;
            // An event with no subscribers is null and counts as 0.
            Func<int> listeners = () => events.DTMParameterChanged?.GetInvocationList().Length ?? 0;
            int nBefore = listeners();
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                ListView attributes = (ListView)DeviceEditorPages.Page(editor, "DTM").Control;
                Assert.Contains(attributes.Items.Cast<ListViewItem>(), i => i.Text == "dtmProgID" && i.SubItems[1].Text == "ElreVia.StandInDtm");
                // Opening the editor adds one listener; CloseAll must remove it again, back to
                // nBefore.
                Assert.Equal(nBefore + 1, listeners());
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
            Assert.Equal(nBefore, listeners());
        }

        [Fact]
        public void WithTheInstanceCountRestrictedCheckDtmInstancesListsTheLockedDtms()
        {
            Fdt();
            // as the FDT options set it on the start page (a project is open here); no reserve of free
            // memory: Mono does not implement the MemoryFailPoint that checks it
            Type controller = typeof(FdtIntegration).Assembly.GetType("PELTELOR.ElreVia.FdtIntegration.DtmInstanceController");
            // Both settings are non-public static properties, reached by reflection; both are put
            // back in finally.
            PropertyInfo restrict = controller.GetProperty("RestrictDtmInstanceCount", BindingFlags.Static | BindingFlags.NonPublic);
            PropertyInfo memory = controller.GetProperty("MinimumFreeMemory", BindingFlags.Static | BindingFlags.NonPublic);
            object oldMemory = memory.GetValue(null);
            memory.SetValue(null, 0);
            restrict.SetValue(null, true);
            try
            {
                AddDtmDevice("DtmLockA");
                AddDtmDevice("DtmLockB");
                Host.Batch("fdt goonline");
                Assert.True(new CheckDtmInstancesCommand().Enabled);
                string[] listed = null;
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The instance dialog is found by type name, modal and visible.
                        Form form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.GetType().Name == "DtmInstanceControlForm");
                        if (form == null)
                            return;
                        timer.Stop();
                        // Each row is read as its trimmed text, then '|', then the second column.
                        listed = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text.Trim() + "|" + i.SubItems[1].Text).ToArray();
                        form.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    // The command blocks while its dialog is modal; the timer reads the rows and
                    // closes the dialog with OK.
                    Host.Batch("fdt checkdtminstances");
                }
                Assert.Contains("[DtmLockA]|", listed);
                // DtmLockA's second column is empty and DtmLockB's holds x.
                Assert.Contains("[DtmLockB]|x", listed);
                Host.Batch("fdt gooffline");
            }
            finally
            {
                restrict.SetValue(null, false);
                memory.SetValue(null, oldMemory);
            }
        }

        [Fact]
        public void AnExportedDtmIsAZipThatImportsAsANewDeviceAndADamagedZipIsRefused()
        {
            FdtIntegration fdt = Fdt();
            Guid guid = AddDtmDevice("DtmExport");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // A directory unique to this run, deleted with its contents in finally.
            string stDir = Path.Combine(Path.GetTempPath(), "fdt-export-" + Guid.NewGuid().ToString("N"));
            try
            {
                string stZip = Path.Combine(stDir, "DtmExport.zip");
                Host.Batch("fdt exportdtm " + stZip);
                using (ZipArchive zip = ZipFile.OpenRead(stZip))
                    Assert.Equal(2, zip.Entries.Count);

                Guid[] before = SystemInstances.ObjectMgr.GetAllObjects(nProject);
                // The selection is cleared before import; the import adds one new object with a
                // new guid and a name starting with the exported one.
                Host.Batch("object select");
                Host.Batch("fdt importdtm " + stZip);
                Guid imported = SystemInstances.ObjectMgr.GetAllObjects(nProject).Except(before).Single();
                IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, imported);
                Assert.NotEqual(guid, imported);
                Assert.StartsWith("DtmExport", stub.Name);
                Assert.Contains(stub.Properties, p => p is DTMObjectProperty);

                string stDamaged = Path.Combine(stDir, "Damaged.zip");
                // Only the zip's first 40 bytes are kept, so DtmImport must return false with a
                // non-empty error.
                File.WriteAllBytes(stDamaged, File.ReadAllBytes(stZip).Take(40).ToArray());
                Assert.False(fdt.DtmImport(nProject, Guid.Empty, true, stDamaged, out imported, out string stError));
                Assert.NotEmpty(stError);
            }
            finally
            {
                Directory.Delete(stDir, true);
            }
        }

        [Fact]
        public void TheDtmCatalogueInstallsItsDeviceTypesAsDescriptionsOnceAndTheirDevicesGetTheirDtm()
        {
            Fdt();
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceDescription[] descriptionsBefore = repository.GetAllDevices();
            try
            {
                Host.Batch("device installdtms");
                // The installed description's id joins the DTM device type name and the ProgID;
                // its attributes keep the ProgID, the DTM type and the device type info.
                DeviceDescription installed = repository.GetAllDevices().Cast<DeviceDescription>().Single(d => d.DeviceIdentification.Id == "Stand-in device_ElreVia.StandInDtm_0");
                Assert.Equal(4057, installed.DeviceIdentification.Type);
                Assert.Equal("ElreVia", installed.DeviceInfo.Vendor);
                Assert.Equal("ElreVia.StandInDtm", installed.Attributes["dtmProgID"]);
                Assert.Equal("device", installed.Attributes["dtmType"]);
                Assert.Contains("<DtmDeviceType name=\"Stand-in device\"", installed.Attributes["dtmDeviceTypeInfo"]);

                // a second update finds the description installed already and installs none
                int nCount = repository.GetAllDevices().Length;
                Host.Batch("device installdtms");
                // The second run leaves the count unchanged.
                Assert.Equal(nCount, repository.GetAllDevices().Length);

                int nProject = Host.PrimaryProject().Handle;
                Guid[] before = SystemInstances.ObjectMgr.GetAllObjects(nProject);
                Host.Batch("object add Device \"Stand-in device\"");
                Guid guid = SystemInstances.ObjectMgr.GetAllObjects(nProject).Except(before).Single();
                DTMObjectProperty dtm = (DTMObjectProperty)SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, guid).Properties.Single(p => p is DTMObjectProperty);
                Assert.Equal("ElreVia.StandInDtm", dtm.ProgID);
            }
            finally
            {
                // Removes whatever this test installed, even if an assert failed.
                RemoveInstalled(repository, descriptionsBefore);
            }
        }

        /// <summary>The repository is shared by the tests: the descriptions installed since 'before' go again.</summary>
        private static void RemoveInstalled(IDeviceRepository repository, IDeviceDescription[] before) =>
            Host.Uninstall(repository, repository.GetAllDevices().Except(before).ToArray());

        [Fact]
        public void TheDtmsSettingsFunctionShowsItsOwnControlInAModalDialogAndKeepsWhatOKTakes()
        {
            FdtIntegration fdt = Fdt();
            // Function 0 is Settings, as the caption checked below shows.
            Guid guid = AddDtmDevice("DtmDialog");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            string stCaption = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only the visible modal DTM host is answered.
                    Form form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f.Visible && f is DtmModalHostControl);
                    if (form == null)
                        return;
                    timer.Stop();
                    stCaption = form.Text;
                    Control control = form.Controls.OfType<StandInDtmControl>().Single();
                    control.Controls.Find("Parameters", true).Single().Text = "<Parameters><Rate>250</Rate></Parameters>";
                    ((Button)control.Controls.Find("OK", true).Single()).PerformClick();
                };
                timer.Start();
                Host.Batch("fdt dtmfunctions 0");
            }
            Assert.Equal("[DtmDialog] Settings", stCaption);
            // The DTM's instance data, fetched by a standard command, now holds the Rate typed
            // into the dialog.
            Assert.Contains("<Rate>250</Rate>", fdt.ExecuteStandardDtmCommand(nProject, guid, StandardDtmCommands.GetDtmInstanceData, string.Empty));
        }

        /// <summary>Runs the DTM's settings function, then 'scan', while a timer answers the modal dialogs: the DTM's own with
        /// the stations as its parameters, the scan options with the end address that 'endAddress' gives at that moment.</summary>
        private static void AnsweringTheScanDialogs(string stStations, Func<string> endAddress, Action scan)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                // The timer keeps running and answers every modal dialog it finds, so the settings
                // dialog and each scan's options dialog are answered in turn.
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (form is DtmModalHostControl)
                    {
                        Control control = form.Controls.OfType<StandInDtmControl>().Single();
                        control.Controls.Find("Parameters", true).Single().Text = "<Parameters>" + stStations + "</Parameters>";
                        ((Button)control.Controls.Find("OK", true).Single()).PerformClick();
                    }
                    else if (form != null && form.Text == "Scan options")
                    {
                        // The Scan options dialog's second text box takes the end address, read
                        // anew at every tick through endAddress.
                        form.Controls.OfType<TextBox>().ElementAt(1).Text = endAddress();
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                // The settings function first stores the stations as DTM parameters; scan runs
                // after it while the timer still ticks.
                Host.Batch("fdt dtmfunctions 0");
                scan();
            }
        }

        [Fact]
        public void AScanThroughTheDtmsChannelAddsTheStationsItsParametersConfigureInTheAddressRangeBelowTheDevice()
        {
            Fdt();
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceDescription[] descriptionsBefore = repository.GetAllDevices();
            try
            {
                // Installs the DTM descriptions only when missing, so the stations' type resolves;
                // finally removes only what this test installed.
                if (!repository.GetAllDevices().Any(d => d.DeviceIdentification.Id == "Stand-in device_ElreVia.StandInDtm_0"))
                    Host.Batch("device installdtms");
                Guid guid = AddDtmDevice("DtmScan");
                int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                AnsweringTheScanDialogs("<Station address=\"3\" type=\"Stand-in device_ElreVia.StandInDtm\"/>"
                    + "<Station address=\"7\" type=\"Stand-in device_ElreVia.StandInDtm\"/><Station address=\"4\" type=\"Unknown\"/>",
                    () => "5", () => Host.Batch("device scan DtmScan"));
                // station 7 is beyond the end address, station 4 of no installed device type
                IMetaObjectStub found = SystemInstances.ObjectMgr.GetAllObjects(nProject).Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, g)).Single(o => o.ParentObjectGuid == guid);
                Assert.Contains(found.Properties, p => p is DTMObjectProperty);
            }
            finally
            {
                RemoveInstalled(repository, descriptionsBefore);
            }
        }

        [Fact]
        public void AScanRepeatedOnTheSameScannerReturnsTheStationsOfItsOwnAddressRange()
        {
            Fdt();
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            IDeviceDescription[] descriptionsBefore = repository.GetAllDevices();
            try
            {
                if (!repository.GetAllDevices().Any(d => d.DeviceIdentification.Id == "Stand-in device_ElreVia.StandInDtm_0"))
                    Host.Batch("device installdtms");
                Guid guid = AddDtmDevice("DtmRescan");
                int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                IDeviceObject device = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object;
                // One scanner instance serves both scans.
                FdtDeviceScannerFactory scanner = new FdtDeviceScannerFactory();
                string stEndAddress = "5";
                int nFirst = 0, nSecond = 0;
                AnsweringTheScanDialogs("<Station address=\"3\" type=\"Stand-in device_ElreVia.StandInDtm\"/>"
                    + "<Station address=\"7\" type=\"Stand-in device_ElreVia.StandInDtm\"/>", () => stEndAddress, () =>
                {
                    nFirst = scanner.ScanForDevices(device).Count;
                    // The end address changes between the scans, and the timer reads it at the
                    // second scan's dialog.
                    stEndAddress = "8";
                    nSecond = scanner.ScanForDevices(device).Count;
                });
                // the second range takes station 7 as well, and station 3 only once
                Assert.Equal(1, nFirst);
                Assert.Equal(2, nSecond);
            }
            finally
            {
                RemoveInstalled(repository, descriptionsBefore);
            }
        }
    }
}
