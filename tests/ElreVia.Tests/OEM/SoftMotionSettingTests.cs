/*
 * Checks the project option page that selects a SoftMotion version, and the version change behind
 * it. The constructor makes two versions look installed by creating empty folders. Dispose deletes
 * that folder and the project's SoftMotion option key, so each test starts from the same state.
 * The "Options" collection keeps xUnit from running these tests in parallel with other tests in
 * that collection. Dialog opens the project options and returns the page's combo box. The second
 * test reaches the non-public version type through reflection to subscribe to its change event and
 * call SetVersion.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.WorkspaceObject;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The GM SoftMotion version page (109) in the options dialog, and the version change behind it.</summary>
    [Collection("Options")]
    public class SoftMotionSettingTests : IDisposable
    {
        /// <summary>
        /// Falls back to the folder of the test host's assembly when no component manager exists
        /// yet. The path is fixed once per test instance.
        /// </summary>
        private readonly string _stInstalled = Path.Combine(ComponentManager.Singleton?.RootFolder ?? Path.GetDirectoryName(typeof(Host).Assembly.Location), "SoftMotion");

        public SoftMotionSettingTests()
        {
            Host.PrimaryProject();
            Directory.CreateDirectory(Path.Combine(_stInstalled, "4.6.3.0"));
            Directory.CreateDirectory(Path.Combine(_stInstalled, "4.10.0.0"));
        }

        public void Dispose()
        {
            Directory.Delete(_stInstalled, true);
            // Removing the option keeps a version chosen here from reaching other tests.
            Host.Batch("options delete Project SoftMotion");
        }

        private static OptionsDialog Dialog(out ComboBox versions)
        {
            OptionsDialog dialog = new OptionsDialog(OptionRoot.Project);
            TabPage page = dialog.Tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "SoftMotion");
            // The page's first child control must hold exactly one ComboBox, or Single throws.
            versions = page.Controls[0].Controls.OfType<ComboBox>().Single();
            return dialog;
        }

        [Fact]
        public void ThePageShowsTheProjectsVersionAndRefusesOneThatIsNotInstalled()
        {
            // Captures the errors reported while the dialogs save, so the single error can be
            // checked at the end.
            Devices.Devices.Messages messages = Devices.Devices.Messages.Install();
            Host.Batch("options set Project SoftMotion Version 4.6.3.0");
            ComboBox versions;
            using (OptionsDialog dialog = Dialog(out versions))
            {
                Assert.Equal("4.6.3.0", versions.Text);
                Assert.True(dialog.SaveAll());
            }
            Host.Batch("options set Project SoftMotion Version 4.5.0.0");
            using (OptionsDialog dialog = Dialog(out versions))
            {
                // A version without a folder is still shown, with a suffix, and saving is refused
                // with exactly one error.
                Assert.Equal("4.5.0.0 (not available)", versions.Text);
                Assert.False(dialog.SaveAll());
            }
            Assert.Equal("The SoftMotion version 4.5.0.0 is not available.", messages.Errors.Single());
        }

        [Fact]
        public void AChangedVersionIsStoredWithTheProjectAnnouncedAndCleansAll()
        {
            Host.Batch("options set Project SoftMotion Version 4.6.3.0");
            // The code that other tests gave their applications is given back after the clean.
            IOptionKey online = SystemInstances.OptionStorage.GetRootKey(OptionRoot.Project).CreateSubKey("Online").CreateSubKey("Applications");
            // Saves each application's current code by name, because the clean that follows a
            // version change resets them; the finally block writes them back.
            var codes = online.SubKeyNames.ToDictionary(stApp => stApp, stApp => OnlineSession.ProjectCode(stApp));
            // Gives SoftMotionApp a non-empty code, so that the clean can be seen to empty it.
            OnlineSession.SetProjectCode("SoftMotionApp", "7F01");
            // The second argument true makes GetType throw at once if the type cannot be loaded,
            // instead of returning null.
            Type versionType = Type.GetType("Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor.SoftMotionVersion, Lorvolin.GMProgrammer.GMProjectSettings", true);
            EventInfo changed = versionType.GetEvent("VersionChanged", BindingFlags.NonPublic | BindingFlags.Static);
            object args = null;
            Action<object, EventArgs> record = (s, e) => args = e;
            // The event's delegate type is only known at run time, so the lambda's method is bound
            // to it here; the lambda keeps the last EventArgs in args.
            Delegate handler = Delegate.CreateDelegate(changed.EventHandlerType, record.Target, record.Method);
            // GetAddMethod(true) also returns a non-public add accessor; the null target fits the
            // static event.
            changed.GetAddMethod(true).Invoke(null, new object[] { handler });
            try
            {
                versionType.GetMethod("SetVersion", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new Version(4, 10, 0, 0) });
            }
            finally
            {
                // Unsubscribes even if SetVersion throws, so later changes do not write into args.
                changed.GetRemoveMethod(true).Invoke(null, new object[] { handler });
                foreach (var code in codes)
                    OnlineSession.SetProjectCode(code.Key, code.Value);
            }
            Assert.Equal("4.10.0.0", SystemInstances.OptionStorage.GetRootKey(OptionRoot.Project).OpenSubKey("SoftMotion")["Version"]);
            IWorkspaceObject workspace = (IWorkspaceObject)SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectManager.WorkspaceObjectGuid).Object;
            // OptionData is decoded as UTF-16 (Encoding.Unicode) and must contain the new version
            // string, which shows that the version is stored with the workspace.
            Assert.Contains("4.10.0.0", Encoding.Unicode.GetString(workspace.OptionData));
            // Old and New are read through reflection because the test cannot name the argument
            // type.
            Assert.Equal(new Version(4, 6, 3, 0), args.GetType().GetProperty("Old").GetValue(args));
            Assert.Equal(new Version(4, 10, 0, 0), args.GetType().GetProperty("New").GetValue(args));
            Assert.Equal(string.Empty, OnlineSession.ProjectCode("SoftMotionApp"));
        }
    }
}
