/*
 * Exercises the library release form, its settings dialog and the source-safe connection against
 * real folders in a temporary directory. A Subversion repository is made with svnadmin and svn in
 * child processes, and library files are written as XML archives holding a project-information
 * object. The forms' private fields and handlers are reached through reflection by Set and Call.
 * Message boxes the form raises are caught by a timer that records their titles and closes them.
 * The connection test walks items through creation, check-out, check-in, share, rename and get in
 * order, each step relying on the one before.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;
using PELTELOR.ElreVia.RepTool;
using Xunit;

namespace ElreVia.Tests.RepTool
{
    /// <summary>The library-release tool (016): its form, its settings and the version-control database connection.</summary>
    public class ReleaseToolTests
    {
        /// <summary>
        /// Runs args[0] as the program with the rest as its arguments, each wrapped in double
        /// quotes. Standard output and error are read in full and returned together, and a non-zero
        /// exit code fails the test with that text as the message.
        /// </summary>
        private static string Svn(string stCwd, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(args[0], string.Join(" ", args.Skip(1).Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = stCwd };
            using (Process p = Process.Start(psi))
            {
                string stOut = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                // WaitForExit comes after the reads so that ExitCode is set when it is checked.
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, stOut);
                return stOut;
            }
        }

        /// <summary>A library file as the platform stand-in opens it: its project-information object.</summary>
        internal static void WriteLibrary(string stPath, string stTitle, string stVersion)
        {
            ProjectInfoObject info = new ProjectInfoObject();
            info.PutValue("Title", stTitle);
            info.PutValue("Company", "ACME");
            info.PutValue("Version", stVersion);
            // File.Create needs the folder to exist, so the nested library folders are made first.
            Directory.CreateDirectory(Path.GetDirectoryName(stPath));
            using (Stream stream = File.Create(stPath))
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                // The archive's single entry is keyed "Project Information"; the title and version
                // come from the info object's values.
                writer.Save(new Dictionary<string, object> { { "Project Information", info } });
            }
        }

        /// <summary>
        /// Finds a non-public instance method by name. Names ending in Click are called as event
        /// handlers with a null sender and EventArgs.Empty, the rest with no arguments. A name that
        /// matches no method makes GetMethod return null and the Invoke throw.
        /// </summary>
        private static object Call(object form, string stMethod)
        {
            return form.GetType().GetMethod(stMethod, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, stMethod.EndsWith("Click") ? new object[] { null, EventArgs.Empty } : null);
        }

        /// <summary>
        /// Writes a non-public instance field, so the form's settings are given without its dialog.
        /// </summary>
        private static void Set(object form, string stField, object value)
        {
            form.GetType().GetField(stField, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        [Fact]
        public void ListsTheLibrariesOfTheBranchesAndTagsTheCheckedOnes()
        {
            Host.Start();
            string stRoot = StandAlone.Tool.TempFolder();
            string stRepo = Path.Combine(stRoot, "repo"), stBase = Path.Combine(stRoot, "wc");
            Svn(stRoot, "svnadmin", "create", stRepo);
            Svn(stRoot, "svn", "checkout", "file://" + stRepo, stBase);
            // Libraries sit under branches/CurrentDeliveryVersion/<group>/<name>; both here are in
            // the group Motion.
            string stDelivery = Path.Combine(stBase, "branches", "CurrentDeliveryVersion");
            WriteLibrary(Path.Combine(stDelivery, "Motion", "Util", "Util.library"), "Util", "3.5.1.0");
            WriteLibrary(Path.Combine(stDelivery, "Motion", "Axis", "Axis.library"), "Axis", "1.0.0.2");
            Directory.CreateDirectory(Path.Combine(stBase, "tags"));
            Directory.CreateDirectory(Path.Combine(stBase, "trunk"));
            // The three folders are added in one call and committed, so the repository holds the
            // working copy's layout.
            Svn(stBase, "svn", "add", "branches", "tags", "trunk");
            Svn(stBase, "svn", "commit", "-m", "libraries");

            using (ReleaseLibrariesUI form = new ReleaseLibrariesUI())
            {
                // The base path and a library user are set; the second test leaves the user unset.
                Set(form, "_stLibrariesBasePath", stBase);
                Set(form, "_stLibUser", "releaser");
                Call(form, "RefreshList");
                CheckedListBox list = (CheckedListBox)form.GetType().GetField("_librariesListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // Each item is split on ';' and its first two parts rejoined, so any later parts
                // are dropped: "Util.library ; Util" remains after Trim. The sort makes the
                // listing order irrelevant.
                Assert.Equal(new[] { "Axis.library ; Axis", "Util.library ; Util" },
                    list.Items.Cast<string>().Select(s => string.Join(";", s.Split(';').Take(2)).Trim()).OrderBy(s => s));
                // Util is found by its prefix rather than by a fixed index.
                list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("Util")), true);
                Call(form, "_releaseSelectedLibsButton_Click");
                Assert.Equal(2, list.Items.Count);
            }
            Assert.Contains("Util.library", Svn(stRoot, "svn", "ls", "file://" + stRepo + "/tags/Motion/Util/3.5.1.0"));
            Assert.DoesNotContain("Axis", Svn(stRoot, "svn", "ls", "-R", "file://" + stRepo + "/tags"));
        }

        [Fact]
        public void ABasePathWithoutBranchesAndALibraryWithoutProjectInformationOrGroupFolderAreReported()
        {
            Host.Start();
            List<string> boxes = new List<string>();
            string stBase = StandAlone.Tool.TempFolder();
            using (ReleaseLibrariesUI form = new ReleaseLibrariesUI())
            using (Timer timer = new Timer { Interval = 50 })
            {
                // Message boxes run a modal loop on this thread in which the WinForms timer still
                // ticks. Every 50 ms the handler takes the first visible form other than the tool,
                // records its title and closes it, so the calls below return.
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                    if (box != null)
                    {
                        boxes.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                Set(form, "_stLibrariesBasePath", stBase);
                // The base path has no branches folder yet, so this refresh raises the first box.
                Call(form, "RefreshList");
                string stPlain = Path.Combine(stBase, "branches", "CurrentDeliveryVersion", "Motion", "Plain", "Plain.library");
                Directory.CreateDirectory(Path.GetDirectoryName(stPlain));
                // An archive saved with no entries: a library file without a project-information
                // object.
                using (Stream stream = File.Create(stPlain))
                {
                    XmlArchiveWriter writer = new XmlArchiveWriter();
                    writer.Initialize(stream, Encoding.UTF8);
                    writer.Save(new Dictionary<string, object>());
                }
                // A library without a group folder: without a library user it is refused with code 3.
                WriteLibrary(Path.Combine(stBase, "branches", "CurrentDeliveryVersion", "Solo", "Solo.library"), "Solo", "1.0.0.0");
                Call(form, "RefreshList");
                CheckedListBox list = (CheckedListBox)form.GetType().GetField("_librariesListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // Both listed libraries are checked; each raises a box with the same title, so
                // their order does not matter.
                list.SetItemChecked(0, true);
                list.SetItemChecked(1, true);
                Call(form, "_releaseSelectedLibsButton_Click");
            }
            // Three titles in order: one from the first refresh, then one for each checked
            // library.
            Assert.Equal(new[] { "Settings not correct", "ReleaseLibsUI", "ReleaseLibsUI" }, boxes);
        }

        [Fact]
        public void SettingsTakeTheEditedValuesOnlyOnOk()
        {
            // Made with base path "/libs" and an empty repository; the edited text box leaves
            // SVNRepository unchanged until the OK handler runs.
            using (ReleaseLibSettings settings = new ReleaseLibSettings("/libs", "", "svnuser", "pw", "libuser", "lpw"))
            {
                Assert.Equal("", settings.SVNRepository);
                ((TextBox)settings.GetType().GetField("_svnRepositoryTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings)).Text = "svn://127.0.0.1/libs";
                Assert.Equal("", settings.SVNRepository);
                // The OK handler copies the edited repository, keeps the unedited base path and
                // sets DialogResult.
                Call(settings, "_okButton_Click");
                Assert.Equal("svn://127.0.0.1/libs", settings.SVNRepository);
                Assert.Equal("/libs", settings.BasePath);
                Assert.Equal(DialogResult.OK, settings.DialogResult);
            }
        }

        [Fact]
        public void ConnectionCreatesChecksOutInAndSharesItemsOfTheDatabase()
        {
            // The database is an empty srcsafe.ini beside a data folder holding Libs, under the
            // project root $/Libs; items are named relative to that root and mirrored under
            // stWork.
            string stRoot = StandAlone.Tool.TempFolder();
            string stWork = Path.Combine(stRoot, "work");
            Directory.CreateDirectory(Path.Combine(stRoot, "db", "data", "Libs"));
            File.WriteAllText(Path.Combine(stRoot, "db", "srcsafe.ini"), "");
            SourceSafeConnection connection = new SourceSafeConnection(new SourceSafeOptions("anna", "", Path.Combine(stRoot, "db", "srcsafe.ini"), "$/Libs", stWork));

            // With false, making A/B while A does not exist throws; with true the same call
            // succeeds and A/B exists afterwards.
            Assert.Throws<InvalidOperationException>(() => connection.CreateNewFolder("A/B", false));
            connection.CreateNewFolder("A/B", true);
            Assert.True(connection.Exists("A/B"));
            // The new file is taken from the working folder, so A/lib.txt is written there first
            // with v1.
            Directory.CreateDirectory(Path.Combine(stWork, "A"));
            File.WriteAllText(Path.Combine(stWork, "A", "lib.txt"), "v1");
            connection.CreateNewFile("A/lib.txt", "first", false);

            connection.Checkout("A/lib.txt");
            // A second check-out of the same item throws, naming the item in the message.
            Exception twice = Assert.Throws<Exception>(() => connection.Checkout("A/lib.txt"));
            Assert.Contains("\"A/lib.txt\" could not be checked out", twice.Message);
            File.WriteAllText(Path.Combine(stWork, "A", "lib.txt"), "v2");
            connection.Checkin("A/lib.txt", "second");
            // After the check-in the item is no longer checked out, so checking it in again
            // throws.
            Assert.Throws<Exception>(() => connection.Checkin("A/lib.txt", "again"));

            connection.ShareAndBranch("A/lib.txt", "A/B/lib.txt", "branch");
            // Renaming within a folder works; renaming into another folder throws
            // NotSupportedException.
            connection.Rename("A/B/lib.txt", "A/B/lib2.txt");
            Assert.Throws<NotSupportedException>(() => connection.Rename("A/lib.txt", "A/B/lib.txt"));
            // The local A/lib.txt is deleted, and the get writes A/B/lib2.txt holding v2, the
            // content checked in before the share.
            File.Delete(Path.Combine(stWork, "A", "lib.txt"));
            connection.GetLatestVersion("A/B/lib2.txt");
            Assert.Equal("v2", File.ReadAllText(Path.Combine(stWork, "A", "B", "lib2.txt")));
            Assert.False(connection.Exists("A/lib3.txt"));
        }
    }
}
