/*
 * Covers the Project Information command and its editor view. The command creates the
 * project-information object in the primary project only once and opens its editor, and the view's
 * SetValue writes into the object while keeping each value's type. The last test carries edited
 * values into a project file, saves it as a compiled library and installs it, showing that the
 * entered title, version and company make up the installed library's name. Objects added to the
 * shared primary project are removed again by the same test.
 */
using System;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ProjectInfoEditor;
using PELTELOR.ElreVia.ProjectInfoObject;
using ElreVia.Tests.LibraryManager;
using Xunit;

namespace ElreVia.Tests.ProjectInfo
{
    /// <summary>File > Project Information (050) and the editor of the project-information object.</summary>
    public class ProjectInfoTests
    {
        /// <summary>
        /// The object id under which the command stores project information, and by which
        /// GetObjectToRead finds it again.
        /// </summary>
        private static readonly Guid ProjectInfoGuid = new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");

        [Fact]
        public void ProjectInformationCreatesTheObjectOnceAndOpensItsEditor()
        {
            IProject project = Host.PrimaryProject();
            using (Frame frame = new Frame())
            {
                // The command opens its editor in the engine's frame. A frame is set for this test
                // and cleared in finally so other tests find none.
                SystemInstances.Engine.Frame = frame;
                try
                {
                    ICommand command = SystemInstances.Engine.CommandManager.Commands.Single(c => c is ProjectInfoCommand);
                    Assert.Equal("Project Information...", command.Name);
                    Frame.Run(command);
                    IProjectInfoObject info = (IProjectInfoObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, ProjectInfoGuid).Object;
                    // A value the newly created object already holds.
                    Assert.Equal("ElreVia", info.GetValue("CompiledLibraryCompatibilityVersion"));
                    ProjectInfoEditorView view = (ProjectInfoEditorView)frame.EditorArea.SelectedTab.Controls[0];
                    view.SetValue("Title", "Mixer");
                    view.SetValue("Released", "true");
                    // Running the command a second time reuses both the object and its tab: the
                    // tab count stays at two, the instance is the same and the entered values
                    // remain.
                    Frame.Run(command);
                    Assert.Equal(2, frame.EditorArea.TabPages.Count);
                    Assert.Same(info, SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, ProjectInfoGuid).Object);
                    Assert.Equal("Mixer", info.GetValue("Title"));
                    // Released was entered as the text "true" but is stored as a bool.
                    Assert.Equal(true, info.GetValue("Released"));
                    Assert.Contains("ActivateSigning", ProjectInfoEditorView.WellknownKeys);
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                }
            }
        }

        [Fact]
        public void ProjectInformationNeedsTheWindowAndNoArguments()
        {
            Host.PrimaryProject();
            ProjectInfoCommand command = new ProjectInfoCommand();
            // Outside the window the command refuses to run, and any argument is refused as one
            // too many.
            Assert.Throws<BatchInteractiveException>(() => command.ExecuteBatch(new string[0]));
            Assert.Throws<BatchTooManyArgumentsException>(() => command.ExecuteBatch(new[] { "x" }));
        }

        [Fact]
        public void EditorKeepsTheTypeOfAValueAndRefusesAWrongOne()
        {
            IProject project = Host.PrimaryProject();
            ProjectInfoObject info = new ProjectInfoObject();
            // The value starts as a bool, so later text for this key is parsed as a bool.
            info.PutValue("ActivateSigning", false);
            Guid guid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), info, "Info copy", -1);
            ProjectInfoEditorView view = new ProjectInfoEditorView();
            view.SetObject(project.Handle, guid);
            view.SetValue("ActivateSigning", "True");
            Assert.Equal(true, info.GetValue("ActivateSigning"));
            // FirmCode, with no previous value, becomes the int 5001, while Author keeps the text
            // "12". The stored type follows the key, not the text.
            view.SetValue("FirmCode", "5001");
            Assert.Equal(5001, info.GetValue("FirmCode"));
            view.SetValue("Author", "12");
            Assert.Equal("12", info.GetValue("Author"));
            // Text that doesn't parse as the kept type throws FormatException.
            Assert.Throws<FormatException>(() => view.SetValue("ActivateSigning", "maybe"));
            // Empty text removes the key instead of storing an empty string.
            view.SetValue("ActivateSigning", "");
            Assert.False(info.ContainsValue("ActivateSigning"));
            SystemInstances.ObjectMgr.RemoveObject(project.Handle, guid);
        }

        [Fact]
        public void AVersionEnteredInTheEditorLetsTheProjectBeSavedAsACompiledLibraryThatInstalls()
        {
            IProject project = Host.PrimaryProject();
            ProjectInfoObject info = new ProjectInfoObject();
            Guid guid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), info, "Info copy", -1);
            ProjectInfoEditorView view = new ProjectInfoEditorView();
            view.SetObject(project.Handle, guid);
            view.SetValue("Title", "Blender");
            view.SetValue("Version", "2.4.1.0");
            view.SetValue("Company", "Acme");
            // The object is removed at once; only its values, read back from info, go into the
            // project file below.
            SystemInstances.ObjectMgr.RemoveObject(project.Handle, guid);

            // a project of this information, opened and saved as a compiled library by the program, then installed
            string dir = StandAlone.Tool.TempFolder(), stCompiled = Path.Combine(dir, "Blender.compiled-library");
            string stOut = LibraryManagerTests.Run("project open " + LibraryManagerTests.ProjectFile(dir, "Blender", "Title", info.GetValue("Title"), "Version", info.GetValue("Version"), "Company", info.GetValue("Company")),
                "project savecompiledlibrary " + stCompiled);
            Assert.True(File.Exists(stCompiled), stOut);
            Host.Batch("library install " + stCompiled);
            ManagedLibraryManager manager = new ManagedLibraryManager();
            // The library is found under a name built from title, version and company, so all
            // three entered values must reach the compiled library.
            IManagedLibrary installed = manager.FindLibrary("Blender, 2.4.1.0 (Acme)", out IManagedLibraryRepository repository);
            Assert.NotNull(installed);
            manager.UninstallLibrary(repository, installed);
        }
    }
}
