/*
 * Tests the Extract Archive command end to end. Helpers build a zip of a project file, a comment,
 * item folders keyed by id and additional files, and WhenShown queues actions for each modal
 * dialog before the batch command or click that opens it. The first two tests then check the disk,
 * the project list, the device repository and the messages. The third test calls the dialog's
 * private Initialize and model members by reflection to check how the archive tree groups and
 * checks items, without any zip. The first two tests need Ide.Start before any dialog helper runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ElreVia.Tests.StandAlone;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProjectArchive;
using PELTELOR.ElreVia.ProjectInfoObject;
using Xunit;

namespace ElreVia.Tests.ProjectArchive
{
    /// <summary>File > Extract Archive... (123): the archive read, its dialogs, what lands where.</summary>
    public class ExtractProjectArchiveTests
    {
        /// <summary>
        /// Folder ids under items/ in the test zip. Entries under DEVICES are expected to be
        /// installed into the device repository, and entries under LIBRARIES to land in the
        /// Libraries folder of the root folder.
        /// </summary>
        private const string DEVICES = "6e0b3c1d-2a4f-4b7e-8c91-d5f2a7b3e046";
        private const string LIBRARIES = "9b4d2e7a-1c3f-4a85-b6e0-7f2d8c5a3b19";

        /// <summary>
        /// The id is what the tests later search the device repository for. Callers build it from
        /// the unique project name, so runs don't find each other's devices.
        /// </summary>
        private static string Device(string stId, string stName) =>
            "<DeviceDescription><Device type=\"101\" id=\"" + stId + "\" version=\"1.0\"><Name>" + stName + "</Name></Device></DeviceDescription>";

        /// <summary>
        /// Writes only a ProjectInfoObject passed under the key "info", storing it as "Project
        /// Information", and ignores every other tuple. Archive() with no arguments therefore
        /// serializes an empty dictionary, which serves as the project file body.
        /// </summary>
        private static byte[] Archive(params Tuple<string, object>[] contents)
        {
            var objects = new Dictionary<string, object>();
            // With no "info" tuple, FirstOrDefault gives null and ?. passes it on, so the pattern
            // simply fails and nothing is added.
            if (contents.FirstOrDefault(c => c.Item1 == "info")?.Item2 is ProjectInfoObject info)
                objects["Project Information"] = info;
            using (MemoryStream stream = new MemoryStream())
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(objects);
                return stream.ToArray();
            }
        }

        /// <summary>A zip with the entries given as name and text (or bytes).</summary>
        private static string Zip(string stFolder, params (string Name, object Content)[] entries)
        {
            string stPath = Path.Combine(stFolder, "test.projectarchive");
            // Create mode throws if the file already exists, so each call needs its own folder.
            // The zip is complete only once this using block disposes it, which is why the path is
            // returned after it.
            using (ZipArchive zip = ZipFile.Open(stPath, ZipArchiveMode.Create))
            {
                foreach (var entry in entries)
                {
                    using (Stream s = zip.CreateEntry(entry.Name).Open())
                    {
                        // Content is either bytes, written as they are, or a string encoded as
                        // UTF-8; any other type fails the string cast.
                        byte[] data = entry.Content as byte[] ?? Encoding.UTF8.GetBytes((string)entry.Content);
                        s.Write(data, 0, data.Length);
                    }
                }
            }
            return stPath;
        }

        /// <summary>
        /// The first test expects this item to be installed as &lt;title&gt;.library under the root
        /// folder's Libraries.
        /// </summary>
        private static byte[] Library(string stTitle, string stVersion)
        {
            ProjectInfoObject info = new ProjectInfoObject();
            info.PutValue("Title", stTitle);
            info.PutValue("Version", stVersion);
            info.PutValue("Company", "ACME");
            return Archive(Tuple.Create("info", (object)info));
        }

        /// <summary>
        /// Polls every 50 ms on the UI thread, through a Windows Forms timer, for the first visible
        /// modal form of type T. The timer is stopped before the action runs, so the action runs
        /// once even if it opens further dialogs. Setting DialogResult afterwards closes the modal
        /// form. With None, closing is left to whatever the action does.
        /// </summary>
        private static void WhenShown<T>(Action<T> action, DialogResult result) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                action(form);
                if (result != DialogResult.None)
                    form.DialogResult = result;
            };
            timer.Start();
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; a name that isn't
        /// found throws IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Form form, string stName) where T : Control => (T)form.Controls.Find(stName, true)[0];

        /// <summary>The item node of the archive tree with that label, checked or not through the dialog's model.</summary>
        private static void Check(ExtractProjectArchiveDialog dlg, string stLabel, bool bCheck)
        {
            // The field and SetCheck are reached by reflection, so renaming either breaks these
            // tests at run time, not at compile time.
            object model = typeof(ExtractProjectArchiveDialog).GetField("_archiveModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
            ITreeTableNode sentinel = ((DefaultTreeTableModel)model).Sentinel;
            // Looks at two levels only: category nodes under the sentinel, each followed by its
            // items, matched on the first column's text. First throws when no label matches, and
            // when two nodes share a label the earlier one in this order wins.
            ITreeTableNode node = Enumerable.Range(0, sentinel.ChildCount).Select(sentinel.GetChild)
                .SelectMany(c => new[] { c }.Concat(Enumerable.Range(0, c.ChildCount).Select(c.GetChild)))
                .First(n => n.GetValue(0).ToString() == stLabel);
            model.GetType().GetMethod("SetCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(model, new object[] { node, bCheck });
        }

        [Fact]
        public void ExtractsTheProjectTheCheckedItemsAndTheChosenAdditionalFiles()
        {
            Ide.Start(true);
            string stFolder = Tool.TempFolder();
            string stTarget = Path.Combine(stFolder, "target");
            string stProject = Ide.Unique("Demo");
            string stArchive = Zip(stFolder,
                ("project/" + stProject + ".project", Archive()),
                ("comment.txt", "Release 1.2 of the demo line."),
                ("items/" + DEVICES + "/ArchivedIO.xml", Device("A_" + stProject, "Archived IO")),
                ("items/" + DEVICES + "/SecondIO.xml", Device("B_" + stProject, "Second IO")),
                ("items/" + LIBRARIES + "/" + stProject + ".library", Library(stProject, "1.2.0.0")),
                ("items/00000000-0000-0000-0000-0000000000ab/foo", "x"),
                ("additional/readme.txt", "readme"),
                ("additional/notes.txt", "notes"));
            // These are filled inside the timer callbacks but asserted after the batch call, so a
            // wrong value fails the test on its own stack.
            string stComment = null;
            string[] libraryRepositories = null;
            try
            {
                WhenShown<ExtractProjectArchiveDialog>(dlg =>
                {
                    Find<TextBox>(dlg, "_locationTextBox").Text = stTarget;
                    Check(dlg, "SecondIO", false);
                    // Queued before the click below: PerformClick shows the comment dialog modally
                    // and returns only after OK closes it.
                    WhenShown<DisplayCommentDialog>(c => stComment = Find<TextBox>(c, "_textBox").Text, DialogResult.OK);
                    Find<Button>(dlg, "_showCommentButton").PerformClick();
                    WhenShown<ExtractAdditionalFilesDialog>(a =>
                    {
                        TreeTableView files = Find<TreeTableView>(a, "_treeTableView");
                        // Only the selected file is extracted, so notes.txt staying unselected is
                        // what the later File.Exists check proves.
                        files.Nodes.First(n => (string)n.CellValues[0] == "readme.txt").Selected = true;
                        // This option puts readme.txt beside the project file in the target
                        // folder.
                        Find<RadioButton>(a, "_extractProjectRadioButton").Checked = true;
                    }, DialogResult.OK);
                    Find<Button>(dlg, "_extractAdditionalFilesButton").PerformClick();
                    WhenShown<AdvancedSettingsDialog>(s =>
                    {
                        ComboBox libraries = Find<ComboBox>(s, "_libraryRepComboBox");
                        libraryRepositories = libraries.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        // Index 0 is the only entry, "System", as asserted below.
                        libraries.SelectedIndex = 0;
                    }, DialogResult.OK);
                    Find<Button>(dlg, "_advancedSettingsButton").PerformClick();
                    // The extract click comes last so that every setting above is already in
                    // place; the main dialog was queued with None, so this click is what ends it.
                    Find<Button>(dlg, "_extractButton").PerformClick();
                }, DialogResult.None);
                // All queued actions run inside this call, which returns only after the dialog
                // flow ends.
                Host.Batch("project extractarchive " + stArchive);

                Assert.Equal("Release 1.2 of the demo line.", stComment);
                Assert.Equal(new[] { "System" }, libraryRepositories);
                Assert.True(File.Exists(Path.Combine(stTarget, stProject + ".project")));
                Assert.Equal("readme", File.ReadAllText(Path.Combine(stTarget, "readme.txt")));
                Assert.False(File.Exists(Path.Combine(stTarget, "notes.txt")));
                Assert.Contains(SystemInstances.Engine.Projects.Projects, p => p.Name == stProject);
                IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
                Assert.Contains(repository.GetAllDevices(), d => d.DeviceIdentification.Id.StartsWith("A_" + stProject));
                Assert.DoesNotContain(repository.GetAllDevices(), d => d.DeviceIdentification.Id.StartsWith("B_" + stProject));
                // The repository is shared by the tests: the installed description goes again.
                Host.Uninstall(repository, repository.GetAllDevices().First(d => d.DeviceIdentification.Id == "A_" + stProject));
                // Deleted after the check so later runs and tests don't find this library.
                string stLibrary = Path.Combine(ComponentManager.Singleton.RootFolder, "Libraries", stProject + ".library");
                Assert.True(File.Exists(stLibrary));
                File.Delete(stLibrary);
                // An item under an id no category knows is not extracted; instead a warning names
                // the id in braces.
                Assert.Contains(SystemInstances.MessageStorage.GetMessages(BatchMessageCategory.Instance), m => m.Severity == Severity.Warning && m.Text.Contains("{00000000-0000-0000-0000-0000000000ab}"));
            }
            finally
            {
                // Runs even when an assert fails, so the next test starts without an open window.
                Ide.CloseWindow();
            }
        }
    
        [Fact]
        public void AnEmptyFolderAMissingCommentAndAMissingTargetFolderAreToldAndKeepTheDialogsOpen()
        {
            Ide.Start(true);
            string stFolder = Tool.TempFolder();
            string stProject = Ide.Unique("Demo");
            string stArchive = Zip(stFolder, ("project/" + stProject + ".project", Archive()), ("additional/readme.txt", "readme"));
            // Both start at OK, so reading None afterwards proves each click left its dialog open.
            DialogResult afterEmptyFolder = DialogResult.OK, afterMissingTarget = DialogResult.OK;
            try
            {
                WhenShown<ExtractProjectArchiveDialog>(dlg =>
                {
                    Find<TextBox>(dlg, "_locationTextBox").Text = "";
                    Find<Button>(dlg, "_extractButton").PerformClick();
                    afterEmptyFolder = dlg.DialogResult;
                    // The zip has no comment.txt entry, so this click only shows an information
                    // message.
                    Find<Button>(dlg, "_showCommentButton").PerformClick();
                    WhenShown<ExtractAdditionalFilesDialog>(a =>
                    {
                        // Nodes[0] is readme.txt, the zip's only additional file.
                        Find<TreeTableView>(a, "_treeTableView").Nodes[0].Selected = true;
                        Find<RadioButton>(a, "_extractSpecificRadioButton").Checked = true;
                        Find<TextBox>(a, "_extractSpecificTextBox").Text = Path.Combine(stFolder, "missing");
                        Find<Button>(a, "_okButton").PerformClick();
                        afterMissingTarget = a.DialogResult;
                    }, DialogResult.Cancel);
                    Find<Button>(dlg, "_extractAdditionalFilesButton").PerformClick();
                }, DialogResult.Cancel);
                Host.Batch("project extractarchive " + stArchive);

                Assert.Equal(DialogResult.None, afterEmptyFolder);
                Assert.Equal(DialogResult.None, afterMissingTarget);
                // Ide.Messages lists the shown messages in order, each prefixed with its severity.
                Assert.Equal(new[]
                {
                    "Error: Please enter a valid folder to extract the project into.",
                    "Information: The archive has no comment.",
                    "Error: The folder '" + Path.Combine(stFolder, "missing") + "' for the file 'readme.txt' does not exist.",
                }, Ide.Messages);
                Assert.DoesNotContain(SystemInstances.Engine.Projects.Projects, p => p.Name == stProject);
            }
            finally
            {
                Ide.CloseWindow();
            }
        }

        /// <summary>
        /// Alpha redeclares Text and SelectByDefault with new and lists the interface again, so
        /// calls made through IProjectArchiveCategory reach Alpha's members rather than Beta's.
        /// Only Alpha selects by default.
        /// </summary>
        [TypeGuid("{0C1D2E3F-4A5B-4C6D-8E7F-9A0B1C2D3E4F}")]
        private class Beta : IProjectArchiveCategory
        {
            public string Text => "beta";
            public bool SelectByDefault => false;
            public string[] GetArchiveItemIds(int nProjectHandle) => new string[0];
            /// <summary>
            /// Throwing for "bad" lets the tree test check that an item whose display name fails is
            /// left out.
            /// </summary>
            public string GetArchiveItemDisplayName(string stId) => stId == "bad" ? throw new FormatException() : stId;
            public void ExtractArchiveItem(string stId, Stream data, string stDeviceRepositoryPath, string stLibraryRepositoryPath) { }
        }

        [TypeGuid("{1D2E3F4A-5B6C-4D7E-9F8A-0B1C2D3E4F5A}")]
        private class Alpha : Beta, IProjectArchiveCategory
        {
            public new string Text => "Alpha";
            public new bool SelectByDefault => true;
        }

        private class Item : IProjectArchiveItem
        {
            public IProjectArchiveCategory Category { get; set; }
            public string Id { get; set; }
        }

        [Fact]
        public void TheTreeGroupsItemsByCategoryChecksThemByDefaultAndACategoryIsCheckedWhenAllItsItemsAre()
        {
            Beta beta = new Beta();
            Alpha alpha = new Alpha();
            using (ExtractProjectArchiveDialog dlg = new ExtractProjectArchiveDialog())
            {
                // Initialize is private, so it is invoked by reflection with the project name, the
                // four items, an empty array, null and false, in that parameter order.
                typeof(ExtractProjectArchiveDialog).GetMethod("Initialize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[]
                {
                    "P.project",
                    new IProjectArchiveItem[] { new Item { Category = beta, Id = "x" }, new Item { Category = alpha, Id = "a1" }, new Item { Category = beta, Id = "bad" }, new Item { Category = alpha, Id = "a2" } },
                    new string[0], null, false,
                });
                object model = typeof(ExtractProjectArchiveDialog).GetField("_archiveModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                ITreeTableNode sentinel = ((DefaultTreeTableModel)model).Sentinel;
                Func<IEnumerable<string>> itemsToExtract = () => ((IEnumerable<IProjectArchiveItem>)typeof(ExtractProjectArchiveDialog)
                    .GetProperty("ItemsToExtract", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).Select(i => i.Category.Text + "/" + i.Id);
                Func<ITreeTableNode, bool> isChecked = n => (bool)model.GetType().GetMethod("IsChecked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(model, new object[] { n });

                // Alpha comes first even though beta's item came first in the list.
                Assert.Equal(new[] { "Alpha", "beta" }, Enumerable.Range(0, sentinel.ChildCount).Select(i => sentinel.GetChild(i).GetValue(0).ToString()));
                // beta holds only x, because "bad" is dropped when its display name throws.
                Assert.Equal(1, sentinel.GetChild(1).ChildCount);
                // Only Alpha selects by default, so at first only its items are checked, and a
                // category counts as checked when all its items are.
                Assert.Equal(new[] { "Alpha/a1", "Alpha/a2" }, itemsToExtract());
                Assert.True(isChecked(sentinel.GetChild(0)));
                Assert.False(isChecked(sentinel.GetChild(1)));

                // Unchecking one of Alpha's items unchecks the category. Checking beta then checks
                // its one item, x.
                Check(dlg, "a1", false);
                Assert.False(isChecked(sentinel.GetChild(0)));
                Check(dlg, "beta", true);
                Assert.Equal(new[] { "Alpha/a2", "beta/x" }, itemsToExtract());
            }
        }
}
}
