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
            string stFolder = Tool.TempFolder();
            foreach (string stFile in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(stFolder, stFile)));
                File.WriteAllText(Path.Combine(stFolder, stFile), stFile + " " + stVersion);
            }
            File.WriteAllText(Path.Combine(stFolder, "64BitCompatible"), "");
            File.WriteAllText(Path.Combine(stFolder, "package.manifest"),
                "<Package><General><Id>" + id.ToString("B") + "</Id><Version>" + stVersion + "</Version><Name>Demo " + id.ToString("N").Substring(0, 6) + "</Name><Vendor>ACME</Vendor></General>" +
                "<TargetDirectoryDefinitions><TargetDirectoryDefinition><Id>1</Id><Name>Examples</Name><DefaultDirectory>" + stTarget + "</DefaultDirectory></TargetDirectoryDefinition></TargetDirectoryDefinitions>" +
                "<Components>" + stComponents + "</Components></Package>");
            return stFolder;
        }

        /// <summary>The folder zipped into a .package file.</summary>
        internal static string Zip(string stFolder)
        {
            string stPackage = stFolder + ".package";
            using (ZipArchive zip = new ZipArchive(File.Create(stPackage), ZipArchiveMode.Create))
            {
                foreach (string stFile in Directory.GetFiles(stFolder, "*", SearchOption.AllDirectories))
                {
                    using (Stream entry = zip.CreateEntry(stFile.Substring(stFolder.Length + 1).Replace('\\', '/')).Open())
                    using (Stream source = File.OpenRead(stFile))
                        source.CopyTo(entry);
                }
            }
            return stPackage;
        }

        internal static string Component(int nId, string stName, bool bSelectable, bool bDefault, string stItems, string stRequired = "") =>
            "<Component><General><Id>" + nId + "</Id><Name>" + stName + "</Name><Selectable>" + bSelectable.ToString().ToLowerInvariant() + "</Selectable><SelectedByDefault>" + bDefault.ToString().ToLowerInvariant() + "</SelectedByDefault></General>" +
            (stRequired != "" ? "<Dependencies><Required>" + stRequired + "</Required></Dependencies>" : "") + "<Items>" + stItems + "</Items></Component>";

        internal static string FileItem(string stPath) => "<File><Path>" + stPath + "</Path><TargetDirectoryId>1</TargetDirectoryId></File>";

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
                form.DialogResult = result;
            };
            timer.Start();
        }

        private static T Find<T>(Control form, string stName) where T : Control => (T)form.Controls.Find(stName, true)[0];

        private static object Field(object o, string stName) => o.GetType().GetField(stName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>The package chosen on the install page as "CD or disk..." takes it (the file dialog aside).</summary>
        private static void Choose(InstallControl page, string stFile)
        {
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
            string stPackage = Zip(Folder(id, "1.0.0.0", stTarget,
                Component(1, "Core", false, true, FileItem("docs\\readme.txt") + "<Library><Path>libs\\" + stLibraryName + "</Path></Library>") +
                Component(2, "Examples", true, false, FileItem("examples\\a.txt"), "1") +
                Component(3, "Extras", true, false, FileItem("extras\\b.txt")),
                "docs/readme.txt", "examples/a.txt", "extras/b.txt", "libs/" + stLibraryName));
            string stInstallLog = null, stUninstallLog = null;
            string[] listed = null, listedAfterRemoval = null;
            try
            {
                WhenShown<PackageManagerDialog>(dlg =>
                {
                    InstallControl install = Find<InstallControl>(dlg, "_installControl");
                    Choose(install, stPackage);
                    WhenShown<InstallationWizardDialog>(w =>
                    {
                        CheckedListBox components = Find<CheckedListBox>(w, "_componentsList");
                        components.SetItemChecked(0, false);
                        components.SetItemChecked(1, true);
                        Find<Button>(w, "_installButton").PerformClick();
                        stInstallLog = Find<TextBox>(w, "_logTextBox").Text;
                    }, DialogResult.OK);
                    Find<Button>(install, "_startButton").PerformClick();

                    MaintainControl maintain = Find<MaintainControl>(dlg, "_maintainControl");
                    TreeTableView list = Find<TreeTableView>(maintain, "_listView");
                    listed = list.Nodes.Select(n => n.CellValues[0] + " " + n.CellValues[1]).ToArray();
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
            Assert.Empty(Directory.GetFiles(stTarget));
            Assert.False(File.Exists(Path.Combine(ComponentManager.Singleton.RootFolder, "Libraries", stLibraryName)));
            Assert.Null(Engine.GetInstalledPackage(id, new Version(1, 0, 0, 0)));
        }
    }
}
