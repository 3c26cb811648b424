/*
 * Exercises the visual style editor window and the style repository. It covers editing a style in
 * the grid and saving it, installing it into the first repository source, and moving and removing
 * sources along with their events. It also checks that a style whose value doesn't fit its type is
 * refused, and that the editor starts through an assembly named in its configuration. The window
 * tests open the Flat style from a temporary file through FileOpenCommand and press toolbar
 * buttons with Click, which pumps the message loop so each command's effect shows before the next
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElreVia.Tests.StandAlone;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.VisualStylesEditor;
using PELTELOR.VisualStylesEditor.Commands;
using TD.SandBar;
using Xunit;

namespace ElreVia.Tests.VisualStyles
{
    /// <summary>The Visual Style Editor (036) and the style repository (063).</summary>
    public class VisualStylesEditorTests
    {
        /// <summary>
        /// Two entries: a Color and a DInt carrying the nonlocalized attribute, which a save has to
        /// keep.
        /// </summary>
        private const string Flat =
            "<VisualStyle company=\"Lorvolin\" name=\"Flat\" version=\"1.0.0.0\">" +
            "<Entry key=\"Frame-Color\" type=\"Color\" value=\"#336699\"/>" +
            "<Entry key=\"Border-Width\" type=\"DInt\" value=\"2\" attributes=\"nonlocalized\"/></VisualStyle>";

        // The toolbar's buttons, by the commands' ordinals: New, Open, Save, Save and install, new entry.
        private const int Save = 2, SaveAndInstall = 3, NewEntry = 4;

        private static void Click(MainForm form, int iButton)
        {
            ((ButtonItem)form.ToolBar.Items[iButton]).PerformClick();
            // Runs the queued UI work that the click set off.
            Application.DoEvents();
        }

        [Fact]
        public void StyleIsEditedOnItsToolbarAndSavedAndAWrongValueIsRefused()
        {
            Host.Start();
            string stFile = Path.Combine(Tool.TempFolder(), "flat.xml");
            File.WriteAllText(stFile, Flat);
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.ExecuteCommand(new FileOpenCommand(), stFile);
                // The new entry adds a third row; the rows follow the style's entries in file
                // order, and column 2 holds the value.
                Click(form, NewEntry);
                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                // "wide" is not a valid DInt, so the status text names it and the cell goes back
                // to 2.
                grid.Rows[1].Cells[2].Value = "wide";
                Application.DoEvents();
                Assert.Contains("'wide'", form.StatusText);
                Assert.Equal("2", grid.Rows[1].Cells[2].Value);
                grid.Rows[2].Cells[2].Value = "Tahoma";
                grid.Rows[1].Cells[2].Value = "3";
                // Saves to the same file the style was opened from.
                Click(form, Save);
            }
            IVisualizationStyle saved = new VisualizationStylesRepository().CreateVisualizationStyle(stFile);
            // Frame-Color is compared by key, Border-Width comes back as the number 3 and the new
            // entry as "Tahoma".
            Assert.Equal(new object[] { "Frame-Color", 3, "Tahoma" }, saved.StyleEntries.Select(e => e.Key == "Frame-Color" ? e.Key : e.Value));
            IVisualizationStyleEntry width;
            Assert.True(saved.TryGetEntry("Border-Width", out width) && width.HasAttribute("nonlocalized"));
        }

        [Fact]
        public void SourcesAreAddedMovedAndRemovedAndTheEditorInstallsInTheFirst()
        {
            Host.Start();
            string stFolder = Tool.TempFolder();
            string stFile = Path.Combine(stFolder, "flat.xml");
            File.WriteAllText(stFile, Flat);
            using (MainForm form = new MainForm())
            {
                IVisualizationStylesRepository repository = form.Repository;
                List<string> events = new List<string>();
                repository.RepositorySourceMoved += (s, e) => events.Add("moved " + e.RepositorySource.Name + " " + e.NewIndex);
                repository.StyleInstalled += (s, e) => events.Add("installed " + e.VisualizationStyle.Identification.DisplayName);
                IRepositorySource a = repository.Sources.AddRepositorySource("A", Path.Combine(stFolder, "A"), false);
                IRepositorySource b = repository.Sources.AddRepositorySource("B", Path.Combine(stFolder, "B"), false);
                // Moving B to index 0 makes it the first source, where Save and install puts the
                // style.
                repository.Sources.MoveRepositorySource(b, 0);
                form.Show();
                form.ExecuteCommand(new FileOpenCommand(), stFile);
                Click(form, SaveAndInstall);

                IRepositorySource found;
                Assert.NotNull(repository.FindStyle("Flat, 1.0.0.0 (Lorvolin)", out found));
                Assert.Same(b, found);
                // The style is installed under folders for company, name and version, in a file
                // named after the style.
                Assert.True(File.Exists(Path.Combine(stFolder, "B", "Lorvolin", "Flat", "1.0.0.0", "Flat.visualstyle")));
                // Adding sources raises neither event; only the move and the install are recorded.
                Assert.Equal(new[] { "moved B 0", "installed Flat, 1.0.0.0 (Lorvolin)" }, events);

                // Cancelling A's removal in the event makes RemoveRepositorySource throw the
                // exception given to Cancel.
                repository.RepositorySourceRemoving += (s, e) => { if (e.RepositorySource == a) e.Cancel(new VisualStylesRepositoryException("A is in use")); };
                Assert.Throws<VisualStylesRepositoryException>(() => repository.Sources.RemoveRepositorySource(a, true));
                // Removing B with true also deletes its folder, and the style installed there can
                // no longer be found.
                repository.Sources.RemoveRepositorySource(b, true);
                // The System source remains alongside A.
                Assert.Equal(new[] { "System", "A" }, repository.Sources.Select(src => src.Name));
                Assert.False(Directory.Exists(Path.Combine(stFolder, "B")));
                Assert.Null(repository.FindStyle("Flat, 1.0.0.0 (Lorvolin)"));
            }
        }

        [Fact]
        public void BrokenStyleIsRefusedAndReportedByTheConsistencyCheck()
        {
            string stFolder = Tool.TempFolder();
            string stFile = Path.Combine(stFolder, "Lorvolin", "Flat", "1.0.0.0", "Flat.visualstyle");
            Directory.CreateDirectory(Path.GetDirectoryName(stFile));
            // Replacing "2" with "two" gives Border-Width a value that is not an integer.
            File.WriteAllText(stFile, Flat.Replace("\"2\"", "\"two\""));
            VisualizationStylesRepository repository = new VisualizationStylesRepository();

            Assert.Throws<VisualStylesInvalidStyleDefinitionRepositoryException>(() => repository.CreateVisualizationStyle(stFile));
            IEnumerable<string> messages;
            // The consistency check scans the folder and reports a single message that names the
            // bad value; once the file is restored, the check passes.
            Assert.False(repository.CheckConsistency(stFolder, "T", out messages));
            Assert.Contains("'two'", messages.Single());
            File.WriteAllText(stFile, Flat);
            Assert.True(repository.CheckConsistency(stFolder, "T", out messages));
        }

        /// <summary>The start that the "SpecificStartupAssembly" section names in the test below: it notes the profile it was handed and ends the program.</summary>
        public static void ExternalStartup(Stream profileStream, MessageService messageService)
        {
            // Writes the profile it was handed to handed.txt in the program's base directory,
            // which in the test below is the copied folder; Exit then ends the editor with code 0.
            using (StreamReader reader = new StreamReader(profileStream))
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "handed.txt"), reader.ReadToEnd());
            Environment.Exit(0);
        }

        [Fact]
        public void StartupIsHandedToTheAssemblyThatTheConfigurationNames()
        {
            string stFolder = Tool.TempFolder();
            // The editor's files go into a fresh folder so its configuration can be changed
            // without touching the shared copy.
            foreach (string stFile in Directory.GetFiles(Tool.Folder("VisualStylesEditor")))
                File.Copy(stFile, Path.Combine(stFolder, Path.GetFileName(stFile)));
            File.Copy(typeof(VisualStylesEditorTests).Assembly.Location, Path.Combine(stFolder, "External.dll"));
            string stConfig = Path.Combine(stFolder, "VisualStylesEditor.exe.config");
            // The keys are inserted right after the opening tag: the assembly file, and the full
            // name of the static method to call.
            File.WriteAllText(stConfig, File.ReadAllText(stConfig).Replace("<SpecificStartupAssembly>",
                "<SpecificStartupAssembly><add key=\"assemblyName\" value=\"External.dll\"/>" +
                "<add key=\"methodToCall\" value=\"ElreVia.Tests.VisualStyles.VisualStylesEditorTests.ExternalStartup\"/>"));

            // The working directory is the copied folder, so the relative executable name and its
            // patched config resolve there.
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "VisualStylesEditor.exe")
            {
                WorkingDirectory = stFolder,
                UseShellExecute = false
            });
            // Waits up to 60 seconds; exit code 0 and the profile found in handed.txt show that
            // ExternalStartup ran and received the editor's profile.
            Assert.True(process.WaitForExit(60000));
            Assert.Equal(0, process.ExitCode);
            Assert.Contains("<Profile name=\"Visual Style Editor\">", File.ReadAllText(Path.Combine(stFolder, "handed.txt")));
        }
    }
}
