/*
 * Provides the library user-interface services: converting a foreign file into a library and
 * installing it, exporting an installed library's compiled or source file, picking a library, and
 * showing the add, details and dependencies dialogs. Conversion imports the file into a temporary
 * project beside it, runs the type and project-info dialogs, saves, and installs from that file
 * before deleting it. Export offers save filters only for the file kinds the library has, then
 * copies the matching file by extension. The class keeps no instance state, so one shared instance
 * serves every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;


namespace PELTELOR.ElreVia.LibManEditor
{
    [TypeGuid("{881AEB4E-87AD-46e8-AEC5-486B81054262}")]
    public class LibraryUIServices : ILibraryUIServices3, ILibraryUIServices2, ILibraryUIServices
    {
        /// <summary>
        /// Typed as the second interface, but the object also implements the first and third, so
        /// callers can cast to reach every service.
        /// </summary>
        internal static readonly ILibraryUIServices2 Singleton = new LibraryUIServices();

        #region ILibraryUIServices Members

        /// <summary>
        /// Returns the installed library, or null when the project-info dialog is cancelled; in
        /// either case the finally block closes any open project and removes the temporary target
        /// file.
        /// </summary>
        public IManagedLibrary ConvertAndInstallLibrary(IWin32Window owner, IManagedLibraryRepository repos, string stPath, Guid converterFactoryGuid)
        {
            // Als Zielpfad ohne Warnung die gleiche Datei wie beim Import - dann ist die interne nach dem Import vorhanden
            string stTarget = null;

            // Stays null until the import succeeds and is reset after a normal close, so the
            // finally block closes the project only when an early exit or exception left it open.
            IProject project = null;

            try 
            {
                // For example "C:\Libs\Motor.lib" becomes "C:\Libs\Motor.library", the temporary
                // project that is later installed and then deleted.
                stTarget = Path.ChangeExtension(stPath, ".library");

                project = APEnvironment.Engine.Projects.ImportProject(stPath, stTarget, converterFactoryGuid, new[] { ProjectAttributes.ProvidesLanguageModel, ProjectAttributes.Library });

                // Start the Visual Interface type wizard that lets the user modify
                // the generic Visual Interface type IDs to individual ones
                IProjectInfoObject infoObject = null;
                VisualInterfacePropertyModelProvider provider = new VisualInterfacePropertyModelProvider(project.Handle);
                // The type wizard appears only when the imported project offers at least one root
                // node to edit; otherwise this step is skipped.
                if (provider.PropertyRootNodes.Length > 0)
                {
                    // Load the model so that the editor has access to all the objects. If we don't do this, the editor can't find a previously set article number
                    APEnvironment.ObjectMgr.FinishLoadProject(project.Handle);
                
                    VisualInterfaceTypesDialog dlg = new VisualInterfaceTypesDialog();
                    dlg.SetPropertyModelProvider(provider);
                    if (dlg.ShowDialog(owner) == DialogResult.OK)
                        provider.SaveChanges();
                }

                // ProjectInfoObject might have been created implicit with CreateProjectInfoObject() here
                // so it has to be integrated into the project model in order to save it
                if (!APEnvironment.ObjectMgr.ExistsObject(project.Handle, Common.GUID_PROJECTINFOOBJECT))
                {
                    infoObject = APEnvironment.CreateProjectInfoObject();
                    Debug.Assert(infoObject != null);
                    // Guid.Empty as the parent places the info object at the top level of the
                    // project, so the later lookup by its fixed GUID finds it.
                    APEnvironment.ObjectMgr.AddObject(project.Handle, Guid.Empty, Common.GUID_PROJECTINFOOBJECT, infoObject, "Project Information", -1);
                }

                // Start the Project Info dialog that lets the user modify
                // the TITLE and VERSION attributes
                ProjectInfoInputDialog infoDialog = new ProjectInfoInputDialog();
                infoDialog.Initialize(stPath);
                // A cancel here aborts the whole conversion; nothing is installed, and the finally
                // block still closes the project and removes the temporary file.
                if (infoDialog.ShowDialog(owner) != DialogResult.OK)
                    return null;

                // Changes are made on the object returned for modification and only take effect
                // when SetObject commits it below.
                IMetaObject modifiableMetaObject = APEnvironment.ObjectMgr.GetObjectToModify(project.Handle, Common.GUID_PROJECTINFOOBJECT);
                Debug.Assert(modifiableMetaObject != null);
                infoObject = modifiableMetaObject.Object as IProjectInfoObject;
                Debug.Assert(infoObject != null);

                infoObject.PutValue("Title", infoDialog.Title);
                infoObject.PutValue("Version", infoDialog.Version);
                infoObject.PutValue("Company", infoDialog.Company);

                APEnvironment.ObjectMgr.SetObject(modifiableMetaObject, /*FireEvents*/true, /*ChangeInfo*/null);
                modifiableMetaObject = null;

                project.Save();
                project.Close();
                // Clearing the reference marks the project as already closed so the finally block
                // does not close it a second time.
                project = null;

                // bOverwrite = true: an installed library of the same title, version and company is replaced
                IManagedLibrary result = APEnvironment.ManagedLibraryMgr.InstallLibrary(repos, stTarget, bOverwrite: true);

                // The install runs before the finally block deletes stTarget, so the file still
                // exists while the library is installed from it.
                return result;
            } 
            finally
            {
                if (project != null)
                    project.Close();
                if (AuthFile.Exists(stTarget))
                    AuthFile.Delete(stTarget);
            }
        }

        public bool ExportLibrary(IWin32Window owner, IManagedLibrary managedLibrary)
        {
            // The path fetched with true is the one copied for the compiled extensions below; the
            // one fetched with false is copied for ".library". Either may be null, which decides
            // which filters are offered.
            string stCompiledFile = APEnvironment.ManagedLibraryMgr.GetFilePath(managedLibrary, true);
            string stSourceFile = APEnvironment.ManagedLibraryMgr.GetFilePath(managedLibrary, false);

            SaveFileDialog dlg = new SaveFileDialog();

            string stFilters = string.Empty;
            if (stCompiledFile != null)
            {
                // For example a compiled file "X.compiled-library" gives ".compiled-library",
                // stripped to "compiled-library", so the suggested name becomes
                // "Title.compiled-library".
                string stProjectExtension = Path.GetExtension(stCompiledFile);
                if (stProjectExtension.Length > 0)
                    stProjectExtension = stProjectExtension.Substring(1);
                else
                    stProjectExtension = "compiled-library";

                dlg.DefaultExt = stProjectExtension;
                dlg.FileName = managedLibrary.Title + "." + dlg.DefaultExt;
                // Joining onto an empty string leaves a leading separator, e.g. "|F1" or "|F1|F2";
                // the Trim below removes it.
                stFilters = string.Join("|", stFilters, Strings.FileOpenFilter1);
            }

            if (stSourceFile != null)
            {
                // The source extension becomes the default only when there is no compiled file, so
                // a compiled export is suggested first.
                if (stCompiledFile == null)
                {
                    dlg.DefaultExt = "library";
                    dlg.FileName = managedLibrary.Title + "." + dlg.DefaultExt;
                }

                stFilters = string.Join("|", stFilters, Strings.FileOpenFilter2);
            }

            // Filteritems at index 0 and 1 are never allowed to be empty.
            dlg.Filter = stFilters.Trim('|');

            dlg.Title = Strings.ExportLibrary;
            // Falls back to the user's Personal folder when no export directory has been
            // remembered yet.
            dlg.InitialDirectory = OptionsHelper.ExportLibrariesDirectory ?? Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                string stTargetPath = dlg.FileName;
                // The chosen directory is remembered before copying, so it is kept even if the
                // copy fails.
                OptionsHelper.ExportLibrariesDirectory = Path.GetDirectoryName(stTargetPath);
                string stTargetExtension = Path.GetExtension(stTargetPath);
                try
                {
                    if (stCompiledFile != null)
                    {
                        // Both compiled extensions are accepted and the copy overwrites an
                        // existing target; any other extension falls through to the source check.
                        if (stTargetExtension.Equals(".compiled-library", StringComparison.InvariantCultureIgnoreCase)
                         || stTargetExtension.Equals(".compiled-library-v3", StringComparison.InvariantCultureIgnoreCase))
                        {
                            AuthFile.Copy(stCompiledFile, stTargetPath, true);
                            return true;
                        }
                    }
                    if (stSourceFile != null)
                    {
                        if (stTargetExtension.Equals(".library", StringComparison.InvariantCultureIgnoreCase))
                        {
                            AuthFile.Copy(stSourceFile, stTargetPath, true);
                            return true;
                        }
                    }

                    // Reached when the chosen extension has no matching file, for example
                    // ".library" for a library with only a compiled file.
                    APEnvironment.MessageService.Error(Strings.InvalidExtensionForExportLibrary, "InvalidExtensionForExportLibrary", stTargetPath);
                    return false;
                }
                catch (Exception exception)
                {
                    // Copy failures are reported to the user and turned into a false result
                    // instead of being rethrown.
                    APEnvironment.MessageService.Error(exception.Message, "ExportLibrary", exception);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first selected library when the dialog closes with OK, otherwise null.
        /// </summary>
        public string SelectLibrary(IWin32Window owner, string stCaption, string stDescription)
        {
            AddManagedLibraryDialog dlg = new AddManagedLibraryDialog();
            dlg.Initialize(stCaption, stDescription, false, -1, Guid.Empty);
            if (dlg.ShowDialog(owner) == DialogResult.OK)
                return dlg.SelectedLibraries[0];

            return null;
        }

        #endregion

        #region ILibraryUIServices2 Members

        /// <summary>
        /// Delegates entirely to the second add dialog, which creates, shows and returns the
        /// selected libraries.
        /// </summary>
        public IEnumerable<string> DisplayAddLibraryDialog(IWin32Window owner, int nProjectHandle, Guid objectGuid)
        {
            return AddManagedLibraryDialog2.CreateAndShowDialog(owner, nProjectHandle, objectGuid);
        }

        /// <summary>
        /// Same as the overload above, but uses the first dialog, with a caption, a description and
        /// an optional placeholder tab.
        /// </summary>
        public IEnumerable<string> DisplayAddLibraryDialog(IWin32Window owner, string stCaption, string stDescription, bool bShowPlaceholderTab, int nProjectHandle, Guid objectGuid)
        {
            return AddManagedLibraryDialog.CreateAndShowDialog(owner, stCaption, stDescription, bShowPlaceholderTab, nProjectHandle, objectGuid);
        }

        public void DisplayDetailsDialog(IWin32Window owner, IManagedLibrary managedLibrary, IManagedLibraryRepository repository, Guid objectGuidToSelect)
        {
            ManagedLibraryDetailsDialog dlg = new ManagedLibraryDetailsDialog();
            dlg.Initialize(managedLibrary, repository, objectGuidToSelect);
            dlg.ShowDialog(owner);
        }

        /// <summary>
        /// Returns false without showing anything when the library has no dependencies (null or
        /// empty); true means the dialog was shown.
        /// </summary>
        public bool DisplayDependenciesDialog(IWin32Window owner, IManagedLibrary managedLibrary)
        {
            if (managedLibrary.Dependencies == null || managedLibrary.Dependencies.Length == 0)
                return false;

            ManagedLibraryDependenciesDialog dlg = new ManagedLibraryDependenciesDialog();
            dlg.Initialize(managedLibrary);
            dlg.ShowDialog(owner);
            return true;
        }

        #endregion
    }
}
