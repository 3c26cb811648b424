/*
 * Drives the option storage mostly through text commands sent with Host.Batch, then reads the
 * outcome back through the storage interface from the Storage property. Every test uses a new key
 * name from Unique and new files from Temp. Tests that share the one started host and its User and
 * Machine roots therefore never touch each other's keys. The Collection attribute keeps these
 * tests from running in parallel with one another. Event handlers and the active feature profile
 * are restored in finally blocks, because the storage and the profile outlive each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;
using Xunit;

namespace ElreVia.Tests.Options
{
    /// <summary>The option storage (073) as the platform serves it, reached through the "options" batch command.</summary>
    [Collection("Options")]
    public class OptionStorageTests
    {
        /// <summary>
        /// Calls Host.Start on every read, so whichever test reaches the storage first starts the
        /// host; the cast throws InvalidCastException if the system instance does not implement
        /// IOptionStorage3.
        /// </summary>
        private static IOptionStorage3 Storage
        {
            get { Host.Start(); return (IOptionStorage3)SystemInstances.OptionStorage; }
        }

        /// <summary>
        /// A new GUID in every name keeps files from different tests and runs apart, and stName
        /// stays at the end so the extension is kept: Temp("user.opt") gives the temp folder plus
        /// "t21_", 32 hex digits, "_user.opt".
        /// </summary>
        private static string Temp(string stName) => Path.Combine(Path.GetTempPath(), "t21_" + Guid.NewGuid().ToString("N") + "_" + stName);

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, and the "K" prefix makes the name
        /// always start with a letter.
        /// </summary>
        private static string Unique() => "K" + Guid.NewGuid().ToString("N");

        [Fact]
        public void OptionStorageIsTheProductsSystemInstance()
        {
            // Compares the full type name as a string, so the test needs no reference to the
            // assembly that holds the implementation.
            Assert.Equal("PELTELOR.ElreVia.OptionStorage.OptionStorage", Storage.GetType().FullName);
        }

        [Fact]
        public void SaveAndLoadRestoreARootWithTypedValues()
        {
            string stKey = Unique(), stFile = Temp("user.opt");
            // A slash in the key path addresses a subkey, here Sub under the new key.
            Host.Batch("options set User " + stKey + "/Sub Speed 12");
            Host.Batch("options set User " + stKey + " Mode fast");
            Host.Batch("options save User \"" + stFile + "\"");
            // Speed is changed and Mode deleted after the save, so the load below must bring back
            // both the old value and the removed one.
            Host.Batch("options set User " + stKey + "/Sub Speed 3");
            Host.Batch("options delete User " + stKey + " Mode");
            Host.Batch("options load User \"" + stFile + "\"");
            IOptionKey key = Storage.GetRootKey(OptionRoot.User).OpenSubKey(stKey);
            // The command text "12" comes back as the int 12, not the string "12": the value was
            // parsed into a typed value and its type survives the save and load.
            Assert.Equal(12, key.OpenSubKey("Sub")["Speed"]);
            Assert.True(key.OpenSubKey("Sub").HasValue("Speed", typeof(int)));
            Assert.Equal("fast", key["Mode"]);
            Assert.Equal("<UserRoot>", Storage.GetRootKey(OptionRoot.User).Name);
        }

        [Fact]
        public void AnUnreadableStreamLeavesTheRootAsItWas()
        {
            string stKey = Unique();
            Host.Batch("options set Machine " + stKey + " Port 1217");
            // The stream is well-formed XML but not a saved option archive, so the load must fail.
            var e = Assert.Throws<OptionStorageLoadException>(() => Storage.Load(OptionRoot.Machine, new MemoryStream(Encoding.UTF8.GetBytes("<NoArchive/>"))));
            Assert.Equal(OptionRoot.Machine, e.Root);
            // The value set before the failed load is still there, so a failed load does not clear
            // or half-fill the root.
            Assert.Equal(1217, Storage.GetRootKey(OptionRoot.Machine).OpenSubKey(stKey)["Port"]);
        }

        [Fact]
        public void MergeAddsAndOverwritesButKeepsTheRest()
        {
            string stSource = Unique(), stTarget = Unique(), stFile = Temp("key.opt");
            Host.Batch("options set User " + stSource + " A 1");
            Host.Batch("options set User " + stSource + "/Deep B two");
            // Naming a key after the root saves only that key's subtree into the file.
            Host.Batch("options save User " + stSource + " \"" + stFile + "\"");
            Host.Batch("options set User " + stTarget + " A 5");
            Host.Batch("options set User " + stTarget + " C true");
            int nMerged = 0;
            // The handler only counts raisings; the file holds two values, A and Deep/B, and the
            // test expects two merged events.
            EventHandler<OptionEventArgs> onMerged = (s, e) => nMerged++;
            ((IOptionStorage5)Storage).OptionMerged += onMerged;
            try
            {
                Host.Batch("options merge User " + stTarget + " \"" + stFile + "\"");
            }
            finally
            {
                ((IOptionStorage5)Storage).OptionMerged -= onMerged;
            }
            IOptionKey target = Storage.GetRootKey(OptionRoot.User).OpenSubKey(stTarget);
            // A went from 5 to 1 (overwritten from the file), C keeps true (not in the file), and
            // Deep/B is added.
            Assert.Equal(1, target["A"]);
            Assert.Equal(true, target["C"]);
            Assert.Equal("two", target.OpenSubKey("Deep")["B"]);
            Assert.Equal(2, nMerged);
        }

        [Fact]
        public void ExportAndImportASelection()
        {
            string stUser = Unique(), stMachine = Unique(), stOther = Unique(), stFile = Temp("export.xml");
            Host.Batch("options set User " + stUser + "/Colors Back white");
            Host.Batch("options set Machine " + stMachine + " Port 1217");
            Host.Batch("options set User " + stOther + " X 1");
            // Each selection is a root:key pair; two keys from two roots are exported, and stOther
            // is left out.
            Host.Batch("options export \"" + stFile + "\" User:" + stUser + " Machine:" + stMachine);
            Host.Batch("options delete User " + stUser);
            Host.Batch("options set Machine " + stMachine + " Port 1");
            Host.Batch("options set Machine " + stMachine + " Kept yes");
            // The import rebuilds the deleted User key, sets Port back from 1 to 1217, and keeps
            // Kept, which the file never held.
            Host.Batch("options import \"" + stFile + "\"");
            Assert.Equal("white", Storage.GetRootKey(OptionRoot.User).OpenSubKey(stUser).OpenSubKey("Colors")["Back"]);
            IOptionKey machine = Storage.GetRootKey(OptionRoot.Machine).OpenSubKey(stMachine);
            Assert.Equal(1217, machine["Port"]);
            Assert.Equal("yes", machine["Kept"]);
        }

        [Fact]
        public void ExportRefusesMissingKeysAndOtherRootsBeforeWriting()
        {
            var stream = new MemoryStream();
            // Three bad selections: a key that does not exist, the Project root, and a null path.
            Assert.Throws<OptionStorageExportKeyNotFoundException>(() => Storage.Export(new[] { new ExportableOption(OptionRoot.User, new[] { Unique() }) }, stream));
            Assert.Throws<OptionStorageExportInvalidRootException>(() => Storage.Export(new[] { new ExportableOption(OptionRoot.Project, new string[0]) }, stream));
            Assert.Throws<OptionStorageExportInvalidPathException>(() => Storage.Export(new[] { new ExportableOption(OptionRoot.User, null) }, stream));
            // The same stream served all three calls and is still empty, so every check runs
            // before anything is written.
            Assert.Equal(0, stream.Length);
        }

        [Fact]
        public void KeyEventsFireAndAreQueuedDuringAnUpdate()
        {
            string stKey = Unique();
            var events = new System.Collections.Generic.List<string>();
            // Records kind, key name and value name; a key event has an empty value name.
            OptionEventHandler created = (s, e) => events.Add("created " + e.OptionKey.Name + " " + e.Value);
            OptionEventHandler changed = (s, e) => events.Add("changed " + e.OptionKey.Name + " " + e.Value);
            Storage.OptionCreated += created;
            Storage.OptionChanged += changed;
            try
            {
                Host.Batch("options set User " + stKey + " V 1");
                Host.Batch("options set User " + stKey + " V 2");
                Host.Batch("options set User " + stKey + " V 2");
                // The first set creates the key and then the value; setting 2 raises changed;
                // setting 2 again raises nothing, because the value did not change.
                Assert.Equal(new[] { "created " + stKey + " ", "created " + stKey + " V", "changed " + stKey + " V" }, events);
                events.Clear();
                // Between BeginUpdate and EndUpdate the two assignments raise nothing; EndUpdate
                // then delivers a single changed event for the key, with no value name, instead of
                // one per assignment.
                Storage.BeginUpdate();
                IOptionKey key = Storage.GetRootKey(OptionRoot.User).OpenSubKey(stKey);
                key["V"] = 3;
                key["V"] = 4;
                Assert.Empty(events);
                Storage.EndUpdate();
                Assert.Equal(new[] { "changed " + stKey + " " }, events);
                // A second EndUpdate with no matching BeginUpdate throws, so the calls must be
                // paired.
                Assert.Throws<InvalidOperationException>(() => Storage.EndUpdate());
            }
            finally
            {
                Storage.OptionCreated -= created;
                Storage.OptionChanged -= changed;
            }
        }

        [Fact]
        public void ALiveOptionFileDroppedInTheFolderIsPickedUp()
        {
            string stKey = Unique(), stFile = Temp("live.opt");
            Host.Batch("options set User " + stKey + " Speed 12");
            Host.Batch("options save User " + stKey + " \"" + stFile + "\"");
            Host.Batch("options delete User " + stKey);
            string stFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElreVia", "LiveOptions");
            Directory.CreateDirectory(stFolder);
            // The file name joins a LIVE_ prefix, the root name and the key name.
            string stLive = Path.Combine(stFolder, "LIVE_UserRoot_" + stKey + ".opt");
            File.Copy(stFile, stLive);
            // Turning live mode on reads the dropped file, so Speed is back at 12 although the key
            // was deleted.
            Host.Batch("options live on");
            try
            {
                IOptionKey user = Storage.GetRootKey(OptionRoot.User);
                Assert.Equal(12, user.OpenSubKey(stKey)["Speed"]);
                Host.Batch("options set User " + stKey + " Speed 99");
                // A change made through the storage is written straight into the live file.
                Assert.Contains(">99<", File.ReadAllText(stLive));
                // The edited file is written as UTF-16, and the storage reads the new value 55
                // back from it.
                File.WriteAllText(stLive, File.ReadAllText(stLive).Replace(">99<", ">55<"), Encoding.Unicode);
                Assert.Equal(55, user.OpenSubKey(stKey)["Speed"]);
            }
            finally
            {
                Host.Batch("options live off");
            }
            // Turning live mode off removes the file from the folder, but the value last read from
            // it stays in the root.
            Assert.False(File.Exists(stLive));
            Assert.Equal(55, Storage.GetRootKey(OptionRoot.User).OpenSubKey(stKey)["Speed"]);
        }

        [Fact]
        public void TheFeatureSettingsProfileChosenChangesWhatTheFrameShows()
        {
            Host.Start();
            // Casts to the concrete FeatureSettingsManager to reach GetFeatureSettingValue and
            // ActiveProfile.
            var features = (FeatureSettingsManager)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.GetSystemInstance(typeof(IFeatureSettingsManager).FullName);
            try
            {
                Host.Batch("features use Professional");
                Assert.Contains("Install device...", ToolsMenu());
                Host.Batch("features use Standard");
                Assert.DoesNotContain("Install device...", ToolsMenu());
                Assert.Contains("Options", ToolsMenu());
                // An unknown group and setting give back the default passed in, here true.
                Assert.True(features.GetFeatureSettingValue("no-such-group", "x", true));
                // An unknown profile name throws and leaves Standard active.
                Assert.Throws<ArgumentException>(() => Host.Batch("features use Expert"));
                Assert.Equal("Standard", features.ActiveProfile.Name);
            }
            finally
            {
                // Resets to Standard so later tests open frames with the Standard menus.
                Host.Batch("features use Standard");
            }
        }

        /// <summary>The items of the "Tools" menu of a main window opened now.</summary>
        private static string[] ToolsMenu()
        {
            // A new Frame per call builds its menu from the profile active at that moment; Single
            // throws unless exactly one top-level item is titled Tools.
            using (PELTELOR.ElreVia.Core.Views.Frame frame = new PELTELOR.ElreVia.Core.Views.Frame())
                return frame.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripMenuItem>().Single(m => m.Text == "Tools")
                    .DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void TheMessageStorageListsMessagesByCategory()
        {
            // The output of the features get command is filed under the script category, as the
            // two asserts below show.
            Host.Batch("features get language-model support-extended-programming-features");
            IMessageStorage storage = SystemInstances.MessageStorage;
            Assert.Equal("PELTELOR.ElreVia.MessageStorage.MessageStorage", storage.GetType().FullName);
            Assert.Contains(storage.GetMessages(new ScriptMessageCategory()), m => m.Text == "language-model/support-extended-programming-features: off");
            // No batch message starts with the group name, so the output is not also filed as a
            // batch message.
            Assert.DoesNotContain(storage.GetMessages(BatchMessageCategory.Instance), m => m.Text.StartsWith("language-model/"));
        }
    }
}
