/*
 * Creates a library project by copying a template file chosen in a dialog to the given location
 * and name with a .library extension, then opening that copy as the primary,
 * language-model-providing project. Execute checks its arguments, shows the dialog through
 * FormReady, then passes the chosen template path to CreateProjectTemplate; a null from any step
 * ends the run with a null result. Exceptions become a warning message and a null result.
 */
using System;
using Lorvolin.GMProgrammer.GMCommon;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using Path = System.IO.Path;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
    [TypeGuid("{B060734E-0027-4867-9621-C6FA5E78E1C9}")]
    public class LibraryWizard : IProjectWizard
    {
        #region IProjectWizard メンバ

        public IProject Execute(string stProjectName, string stProjectLocation)
        {
            try
            {
                if (string.IsNullOrEmpty(stProjectName) || string.IsNullOrEmpty(stProjectLocation))
                    return null;

                var wizardForm = FormReady();
                if (wizardForm == null)
                {
                    return null;
                }

                var project = CreateProjectTemplate(stProjectName, stProjectLocation,
                    wizardForm.TemplateAbsolutePath);
                if (project == null)
                    return null;

                SystemInstances.ObjectMgr.GetUndoManager(project.Handle).Clear();
                return project;
            }
            catch (Exception ex)
            {
                // An exception with an empty message shows no warning; the caller still gets null.
                if (ex.Message != string.Empty)
                    SystemInstances.Engine.MessageService.Warning(ex.Message);

                return null;
            }
        }

        private LibraryWizardForm FormReady()
        {
            var wizardForm = new LibraryWizardForm();
            // Any dialog result other than OK, such as closing the window, counts as cancelling.
            var result = wizardForm.ShowDialog(SystemInstances.FrameForm);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return null;
            }

            if (string.IsNullOrEmpty(wizardForm.TemplateAbsolutePath))
            {
                return null;
            }

            return wizardForm;
        }

        private IProject CreateProjectTemplate(string stProjectName, string stProjectLocation, string stTemplatePath)
        {
            if (string.IsNullOrEmpty(stProjectName) || string.IsNullOrEmpty(stProjectLocation) ||
                string.IsNullOrEmpty(stTemplatePath))
            {
                return null;
            }

            var projectFullPath = Path.Combine(stProjectLocation, stProjectName);
            // ChangeExtension replaces an extension already in the name: location C:\p and name
            // Lib.v1 give C:\p\Lib.v1, which becomes C:\p\Lib.library, not Lib.v1.library.
            projectFullPath = Path.ChangeExtension(projectFullPath, ".library");

            // An existing file is overwritten only when the user answers Yes; No is the default
            // answer.
            if (AuthFile.Exists(projectFullPath) &&
                SystemInstances.Engine.MessageService.Prompt(GMCommon.Properties.Resources.MSG_PROMPT_PROJECT_EXIST,
                    PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes)
            {
                return null;
            }

            // The working directory is process-wide, so it is saved here and restored in the
            // finally block whether the copy and open succeed or throw.
            var organDir = Environment.CurrentDirectory;
            try
            {
                // GetDirectoryName gives the parent of the location, not the location itself.
                Environment.CurrentDirectory = Path.GetDirectoryName(stProjectLocation);

                AuthFile.Copy(stTemplatePath, projectFullPath, true);
                // Clears only the ReadOnly bit, so the copy is writable even when the template
                // file was read-only, and its other attributes are kept.
                AuthFile.SetAttributes(projectFullPath,
                    AuthFile.GetAttributes(projectFullPath) & ~System.IO.FileAttributes.ReadOnly);

                return ((IProjects4)SystemInstances.Engine.Projects).OpenProject(
                    projectFullPath,
                    true,
                    new[]
                    {
                        // for make primary
                        ProjectAttributes.Primary,
                        // make sure it provides a language model
                        ProjectAttributes.ProvidesLanguageModel
                    });
            }
            finally
            {
                Environment.CurrentDirectory = organDir;
            }
        }
        #endregion
    }
}
