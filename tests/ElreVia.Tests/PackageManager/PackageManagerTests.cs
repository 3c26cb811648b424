/*
 * Builds package archives on the fly and drives the package engine both directly and through its
 * dialogs. Folder writes a manifest and plain files into a temp folder, Component and FileItem
 * build the XML fragments that Folder embeds, and Zip packs the folder into a .package archive
 * that Load or the install page reads. For dialogs, a test queues a WhenShown callback before the
 * call that opens the modal dialog. A timer then finds that dialog, acts on it and closes it;
 * callbacks nest when one dialog opens another. Each package gets a new GUID so installs never
 * clash, and tests uninstall what they installed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.Tests.StandAlone;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.PackageManagement;
using PELTELOR.ElreVia.PackageManagementUI;
using Xunit;

namespace ElreVia.Tests.PackageManager
{
    /// <summary>The package manager (067, 121): packages loaded, installed, listed, removed, blocked, and their updates.</summary>
    public class PackageManagerTests
    {
        /// <summary>
        /// Starts the host, fetches the engine registered under the IPackageEngine full name, and
        /// casts it to IPackageEngine9.
        /// </summary>
        internal static IPackageEngine9 Engine
        {
            get
            {
                Host.Start();
                return (IPackageEngine9)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IPackageEngine).FullName);
            }
        }

        /// <summary>A package folder: its manifest (components given as XML) and the files it names, marked 64-bit compatible.</summary>
        internal static string Folder(Guid id, string stVersion, string stTarget, string stComponents, params string[] files)
        {
            // Each file gets the text "name version", so files of different versions differ in
            // content.
            string stFolder = Tool.TempFolder();
            foreach (string stFile in files)
            {
                // Paths such as "docs/a.txt" hold subfolders, so the folder is created before the
                // file is written.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(stFolder, stFile)));
                File.WriteAllText(Path.Combine(stFolder, stFile), stFile + " " + stVersion);
            }
            File.WriteAllText(Path.Combine(stFolder, "64BitCompatible"), "");
            // The id is written in "B" format, with braces, and the name is "Demo " plus the first
            // six hex digits of the id. The single target directory has Id 1 and defaults to
            // stTarget, and FileItem points at Id 1, so every file item installs below stTarget.
            File.WriteAllText(Path.Combine(stFolder, "package.manifest"),
                "<Package><General><Id>" + id.ToString("B") + "</Id><Version>" + stVersion + "</Version><Name>Demo " + id.ToString("N").Substring(0, 6) + "</Name><Vendor>ACME</Vendor></General>" +
                "<TargetDirectoryDefinitions><TargetDirectoryDefinition><Id>1</Id><Name>Examples</Name><DefaultDirectory>" + stTarget + "</DefaultDirectory></TargetDirectoryDefinition></TargetDirectoryDefinitions>" +
                "<Components>" + stComponents + "</Components></Package>");
            return stFolder;
        }

        /// <summary>The folder zipped into a .package file.</summary>
        internal static string Zip(string stFolder)
        {
            // The archive is placed next to the folder, not inside it, so Directory.GetFiles below
            // never finds the archive being written.
            string stPackage = stFolder + ".package";
            // Disposing the ZipArchive writes the archive's directory and closes the FileStream
            // from File.Create, so the file is only complete after this block.
            using (ZipArchive zip = new ZipArchive(File.Create(stPackage), ZipArchiveMode.Create))
            {
                foreach (string stFile in Directory.GetFiles(stFolder, "*", SearchOption.AllDirectories))
                {
                    // Entry names are made relative, and backslashes become slashes: with stFolder
                    // "C:\t\x", the file "C:\t\x\docs\a.txt" becomes "docs/a.txt"; the +1 skips
                    // the separator.
                    using (Stream entry = zip.CreateEntry(stFile.Substring(stFolder.Length + 1).Replace('\\', '/')).Open())
                    using (Stream source = File.OpenRead(stFile))
                        source.CopyTo(entry);
                }
            }
            return stPackage;
        }

        /// <summary>
        /// bool.ToString gives "True" or "False", hence the lower-casing; Dependencies is written
        /// only when stRequired is not empty, and holds another component's id, such as "1".
        /// </summary>
        internal static string Component(int nId, string stName, bool bSelectable, bool bDefault, string stItems, string stRequired = "") =>
            "<Component><General><Id>" + nId + "</Id><Name>" + stName + "</Name><Selectable>" + bSelectable.ToString().ToLowerInvariant() + "</Selectable><SelectedByDefault>" + bDefault.ToString().ToLowerInvariant() + "</SelectedByDefault></General>" +
            (stRequired != "" ? "<Dependencies><Required>" + stRequired + "</Required></Dependencies>" : "") + "<Items>" + stItems + "</Items></Component>";

        internal static string FileItem(string stPath) => "<File><Path>" + stPath + "</Path><TargetDirectoryId>1</TargetDirectoryId></File>";

        private static void WhenShown<T>(Action<T> action, DialogResult result) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread through the message loop, which keeps
            // running inside ShowDialog, so it must be started before the call that shows the
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Modal and Visible skip any form of type T that is open but not yet shown as a
                // dialog.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                // Stopping before the action keeps the callback from running twice if the action
                // takes longer than one tick.
                timer.Stop();
                action(form);
                // Setting DialogResult on a modal form closes it and lets the waiting ShowDialog
                // return.
                form.DialogResult = result;
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all nested controls; indexing [0] throws if no control has that name.
        /// </summary>
        private static T Find<T>(Control form, string stName) where T : Control => (T)form.Controls.Find(stName, true)[0];

        /// <summary>The package chosen on the install page as "CD or disk..." takes it (the file dialog aside).</summary>
        private static void Choose(InstallControl page, string stFile)
        {
            // Sets the same private state that choosing a file in the dialog would set, then
            // refreshes the page's controls. The field and method names must match the page's
            // private members; if one is renamed, GetField or GetMethod returns null and the call
            // throws NullReferenceException.
            page.GetType().GetField("_stCurrentPackageLocation", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, stFile);
            using (Stream stream = File.OpenRead(stFile))
                page.GetType().GetField("_currentPackage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, Engine.LoadCompressedPackage(stream));
            page.GetType().GetMethod("UpdateControlStates", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
        }

        [Fact]
        public void InstallsAPackageFromThePackageManagerListsItAndRemovesIt()
        {
            Ide.Start(true);
            Guid id = Guid.NewGuid();
            string stTarget = Tool.TempFolder();
            string stLibraryName = "Lib" + id.ToString("N").Substring(0, 8) + ".library";
            // Core is not selectable and selected by default, and installs a file and a library;
            // Examples is optional and requires component 1; Extras is optional. The file list
            // matches the item paths.
            string stPackage = Zip(Folder(id, "1.0.0.0", stTarget,
                Component(1, "Core", false, true, FileItem("docs\\readme.txt") + "<Library><Path>libs\\" + stLibraryName + "</Path></Library>") +
                Component(2, "Examples", true, false, FileItem("examples\\a.txt"), "1") +
                Component(3, "Extras", true, false, FileItem("extras\\b.txt")),
                "docs/readme.txt", "examples/a.txt", "extras/b.txt", "libs/" + stLibraryName));
            string stInstallLog = null, stUninstallLog = null;
            string[] listed = null, listedAfterRemoval = null;
            try
            {
                // The callback is queued before "tools packagemanager" below opens the dialog, and
                // it runs inside that dialog's modal loop.
                WhenShown<PackageManagerDialog>(dlg =>
                {
                    InstallControl install = Find<InstallControl>(dlg, "_installControl");
                    Choose(install, stPackage);
                    WhenShown<InstallationWizardDialog>(w =>
                    {
                        CheckedListBox components = Find<CheckedListBox>(w, "_componentsList");
                        // Unchecks the first list item and checks the second; the asserts expect
                        // examples\a.txt installed and nothing from Extras.
                        components.SetItemChecked(0, false);
                        components.SetItemChecked(1, true);
                        Find<Button>(w, "_installButton").PerformClick();
                        // The log is read right after the click, so the installation has finished
                        // by the time PerformClick returns.
                        stInstallLog = Find<TextBox>(w, "_logTextBox").Text;
                    }, DialogResult.OK);
                    // The wizard callback above is queued first, because this click opens the
                    // wizard modally.
                    Find<Button>(install, "_startButton").PerformClick();

                    MaintainControl maintain = Find<MaintainControl>(dlg, "_maintainControl");
                    TreeTableView list = Find<TreeTableView>(maintain, "_listView");
                    listed = list.Nodes.Select(n => n.CellValues[0] + " " + n.CellValues[1]).ToArray();
                    // Only the new package's row is selected, so Remove acts on it alone.
                    list.DeselectAll();
                    list.Nodes.First(n => (string)n.CellValues[0] == "Demo " + id.ToString("N").Substring(0, 6)).Selected = true;
                    WhenShown<UninstallationWizardDialog>(u =>
                    {
                        Find<Button>(u, "_uninstallButton").PerformClick();
                        stUninstallLog = Find<TextBox>(u, "_logTextBox").Text;
                    }, DialogResult.OK);
                    Find<Button>(maintain, "_removeButton").PerformClick();
                    listedAfterRemoval = list.Nodes.Select(n => n.CellValues[0] + " " + n.CellValues[1]).ToArray();
                }, DialogResult.Cancel);
                Host.Batch("tools packagemanager");
            }
            finally
            {
                Ide.CloseWindow();
            }

            Assert.Contains("The package was installed.", stInstallLog);
            Assert.Contains("Demo " + id.ToString("N").Substring(0, 6) + " 1.0.0.0", listed);
            Assert.DoesNotContain("Demo " + id.ToString("N").Substring(0, 6) + " 1.0.0.0", listedAfterRemoval);
            Assert.Contains("File 'examples\\a.txt' installed to", stInstallLog);
            Assert.DoesNotContain("extras", stInstallLog);
            Assert.Contains("removed", stUninstallLog);
            // GetFiles looks only at the top level of the target folder, which must hold no files
            // after removal.
            Assert.Empty(Directory.GetFiles(stTarget));
            // The library item installs into the Libraries folder under the root folder, and
            // removal deletes it there.
            Assert.False(File.Exists(Path.Combine(ComponentManager.Singleton.RootFolder, "Libraries", stLibraryName)));
            Assert.Null(Engine.GetInstalledPackage(id, new Version(1, 0, 0, 0)));
        }
    
        private static IPackage Load(string stPackage)
        {
            using (Stream stream = File.OpenRead(stPackage))
                return Engine.LoadCompressedPackage(stream);
        }

        [Fact]
        public void ABlacklistedPackageIsRefusedAndOneListedWithoutPreventionIsInstalledWithANote()
        {
            Ide.Start(true);
            Guid blocked = Guid.NewGuid(), noted = Guid.NewGuid();
            string stTarget = Tool.TempFolder();
            // The blacklist file is placed in a BlackList folder beside the engine's assembly. It
            // is deleted in finally so other tests' installs are not refused.
            string stBlackList = Path.Combine(Path.GetDirectoryName(typeof(IPackageEngine).Assembly.Location), "BlackList", "BlackList.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(stBlackList));
            File.WriteAllText(stBlackList, "<BlackList>\n" +
                " <BlackListEntry>\n  <PackageGuid>" + blocked.ToString("B") + "</PackageGuid>\n  <VersionOlderThan>2.0.0.0</VersionOlderThan>\n  <PreventInstallation>true</PreventInstallation>\n </BlackListEntry>\n" +
                " <BlackListEntry>\n  <PackageGuid>" + noted.ToString("B") + "</PackageGuid>\n  <VersionOlderThan>*</VersionOlderThan>\n </BlackListEntry>\n</BlackList>");
            List<string> logs = new List<string>();
            try
            {
                foreach (Guid id in new[] { blocked, noted })
                {
                    // Both packages install into one target folder, but each file name holds the
                    // package's id, so they never collide.
                    IPackageInstallationContext context = Engine.CreateContext(Load(Zip(Folder(id, "1.0.0.0", stTarget, Component(1, "Core", false, true, FileItem("a" + id.ToString("N") + ".txt")), "a" + id.ToString("N") + ".txt"))));
                    WhenShown<InstallationWizardDialog>(w =>
                    {
                        Find<Button>(w, "_installButton").PerformClick();
                        logs.Add(Find<TextBox>(w, "_logTextBox").Text);
                    }, DialogResult.OK);
                    // The wizard is shown directly, without the package manager dialog, so only
                    // the wizard callback is needed.
                    using (InstallationWizardDialog wizard = new InstallationWizardDialog())
                    {
                        wizard.Initialize(context);
                        wizard.ShowDialog();
                    }
                }
                Assert.Contains("is blocked and cannot be installed", logs[0]);
                // The refusal also reaches the IDE's message list as an error.
                Assert.Contains(Ide.Messages, m => m.StartsWith("Error: The installation failed: The package 'Demo " + blocked.ToString("N").Substring(0, 6) + "' 1.0.0.0 is blocked"));
                Assert.Null(Engine.GetInstalledPackage(blocked, new Version(1, 0, 0, 0)));
                Assert.Contains("is on the blacklist", logs[1]);
                Assert.Contains("The package was installed.", logs[1]);
                // Only noted was installed, so only it has to be removed again.
                Engine.Uninstall(Engine.GetInstalledPackage(noted, new Version(1, 0, 0, 0)));
            }
            finally
            {
                File.Delete(stBlackList);
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void TheUpdateSearchTellsTheNewerVersionsThatTheConfiguredServerOffers()
        {
            Host.Start();
            Guid id = Guid.NewGuid(), other = Guid.NewGuid();
            string stTarget = Tool.TempFolder();
            IPackageInstallationContext context = Engine.CreateContext(Load(Zip(Folder(id, "1.0.0.0", stTarget, Component(1, "Core", false, true, ""), new string[0]))));
            Assert.True(Engine.Install(context));
            int nPort;
            // Binding to port 0 lets the system pick a free port; the listener is then stopped so
            // HttpListener can take that port.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            nPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            System.Net.HttpListener server = new System.Net.HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            server.Start();
            // Answers exactly one request with two entries: a newer version of the installed
            // package, and a package that is not installed.
            System.Threading.Tasks.Task serving = System.Threading.Tasks.Task.Run(() =>
            {
                System.Net.HttpListenerContext request = server.GetContext();
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<Packages>" +
                    "<Package><Id>" + id.ToString("B") + "</Id><Version>1.1.0.0</Version><Url>http://127.0.0.1/demo-1.1.package</Url></Package>" +
                    "<Package><Id>" + other.ToString("B") + "</Id><Version>9.0.0.0</Version><Url>http://127.0.0.1/other.package</Url></Package></Packages>");
                request.Response.OutputStream.Write(body, 0, body.Length);
                request.Response.Close();
            });
            IPackageEngine9 engine = Engine;
            // The update search reads the UpdateServer value from this Machine subkey.
            PELTELOR.ElreVia.Core.Options.IOptionKey key = SystemInstances.OptionStorage.GetRootKey(PELTELOR.ElreVia.Core.Options.OptionRoot.Machine).CreateSubKey("{8C1A62E4-3B7D-4F0A-9E25-6D4B1C7F8A30}");
            try
            {
                key["UpdateServer"] = "http://127.0.0.1:" + nPort + "/";
                Host.Batch("tools packageupdates");
                // Waits up to five seconds for the single request to be served.
                serving.Wait(5000);
                // With the server value empty, the second search must report that no updates are
                // available, which is the last batch message.
                key["UpdateServer"] = "";
                Host.Batch("tools packageupdates");
            }
            finally
            {
                server.Stop();
                engine.Uninstall(engine.GetInstalledPackage(id, new Version(1, 0, 0, 0)));
            }
            string[] texts = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BatchMessageCategory.Instance).Select(m => m.Text).ToArray();
            Assert.Contains("Demo " + id.ToString("N").Substring(0, 6) + " 1.0.0.0: version 1.1.0.0 is available at http://127.0.0.1/demo-1.1.package", texts);
            // The other package was never installed, so no message may name it.
            Assert.DoesNotContain(texts, t => t.Contains(other.ToString("B")));
            Assert.Equal("No updates of the installed packages are available.", texts.Last());
        }

        [Fact]
        public void LoadingReadsAnExtractedManifestAndRefusesAnArchiveWithoutOneAFileThatIsNoZipAndAnUnknownElement()
        {
            Guid id = Guid.NewGuid();
            string stFolder = Folder(id, "2.1.0.0", Tool.TempFolder(), Component(1, "Core", false, true, FileItem("docs\\a.txt")), "docs/a.txt");
            IPackage extracted;
            using (Stream stream = File.OpenRead(Path.Combine(stFolder, "package.manifest")))
                extracted = Engine.LoadExtractedPackage(stream, stFolder);
            Assert.Equal(new Version(2, 1, 0, 0), extracted.Version);
            Assert.Equal("Core", extracted.FindComponent(1).Name.LocalizedString);
            Assert.Equal("docs\\a.txt", extracted.FindComponent(1).Items[0].GetDataText());

            string stEmpty = Tool.TempFolder();
            File.WriteAllText(Path.Combine(stEmpty, "readme.txt"), "no manifest");
            // A valid archive without a package.manifest entry is refused.
            Assert.Equal("The package holds no package.manifest.", Assert.Throws<FormatException>(() => Load(Zip(stEmpty))).Message);
            string stNoZip = Path.Combine(Tool.TempFolder(), "x.package");
            File.WriteAllText(stNoZip, "no zip");
            // A plain text file named .package is refused before any manifest is read.
            Assert.Equal("The file is no package (no zip archive).", Assert.Throws<FormatException>(() => Load(stNoZip)).Message);
            // Inserting an element that the manifest schema does not allow in General must fail
            // validation when the archive is loaded.
            File.WriteAllText(Path.Combine(stFolder, "package.manifest"), File.ReadAllText(Path.Combine(stFolder, "package.manifest")).Replace("<Vendor>", "<Colour>red</Colour><Vendor>"));
            Assert.Equal("The element <Colour> is not allowed in <General>.", Assert.Throws<System.Xml.Schema.XmlSchemaException>(() => Load(Zip(stFolder))).Message);
        }

        [Fact]
        public void AFileThatTwoPackagesInstallStaysUntilTheLastIsRemovedAndAChangedFileIsKept()
        {
            string stTarget = Tool.TempFolder();
            string stShared = Path.Combine(stTarget, "shared.txt");
            IPackageInstallationContext[] contexts = new[] { Guid.NewGuid(), Guid.NewGuid() }
                .Select(id => Engine.CreateContext(Load(Zip(Folder(id, "1.0.0.0", stTarget, Component(1, "Core", false, true, FileItem("shared.txt") + FileItem("own" + id.ToString("N") + ".txt")), "shared.txt", "own" + id.ToString("N") + ".txt")))))
                .ToArray();
            foreach (IPackageInstallationContext context in contexts)
                Assert.True(Engine.Install(context));
            // Each package brings its own file, and shared.txt is written only once: three files
            // in all.
            Assert.Equal(3, Directory.GetFiles(stTarget).Length);

            IPackageInstallationContext first = Engine.GetInstalledPackage(contexts[0].Package.Id, contexts[0].Package.Version);
            // Removing the first package keeps shared.txt, because the second still uses it; only
            // the first package's own file goes.
            Engine.Uninstall(first);
            Assert.True(File.Exists(stShared));
            Assert.Equal(2, Directory.GetFiles(stTarget).Length);
            // The log is read from the context returned by GetInstalledPackage, which receives the
            // uninstall messages.
            Assert.Contains("File '" + stShared + "' is still used 1 times; kept.", first.Log);

            // Changing the file after installation makes the last uninstall keep it, though no
            // package uses it any more.
            File.AppendAllText(stShared, " changed by the user");
            IPackageInstallationContext second = Engine.GetInstalledPackage(contexts[1].Package.Id, contexts[1].Package.Version);
            Engine.Uninstall(second);
            Assert.Equal(new[] { stShared }, Directory.GetFiles(stTarget));
            Assert.Contains("File '" + stShared + "' was changed after its installation; kept.", second.Log);
            // Neither package is still installed.
            Assert.Empty(Engine.GetInstalledPackages().Where(i => contexts.Any(c => c.Package.Id == i.Id)));
        }
}
}
