/*
 * Main window that lists the .library files below a local "branches" folder and releases the
 * checked ones through Subversion. All settings sit in private fields, which only Settings_Show
 * fills; it opens from the menu and also when the form is first shown. RefreshList rebuilds the
 * list as "name ; folder ; full path" entries, and the release handler parses the path back out of
 * the third field. For each checked file the handler opens the library and reads its project info
 * into a LibraryIdentification. It closes the project, calls RepTool.ReleaseLibWithSubversion and
 * reports any nonzero result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Core = PELTELOR.ElreVia.Core;
using AppObj = PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.RepTool
{
    public partial class ReleaseLibrariesUI : Form
    {
        /// <summary>
        /// Root folder whose "branches", "tags" and "trunk" subfolders are used. It stays empty
        /// until the settings dialog is accepted.
        /// </summary>
        private String _stLibrariesBasePath = "";
        private String _stSVNUser = "";
        private String _stSVNPwd = "";
        private String _stSVNRepository = "";
        private String _stLibUser = "";
        private String _stLibPwd = "";

        public ReleaseLibrariesUI()
        {
            InitializeComponent();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Close();
        }

        private void _refreshList_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            // Settings_Show also runs on Shown, so this is reached when the list is refreshed
            // before a base path has been accepted, or with a base path without "branches".
            if (_stLibrariesBasePath.Equals(String.Empty) || !Directory.Exists(Path.Combine(_stLibrariesBasePath, "branches")))
            {
                System.Windows.Forms.MessageBox.Show("The library base path is not available, please select an exisiting path with the settings dialog.", "Settings not correct", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only the "branches" subfolder is searched, recursively.
            String[] files = System.IO.Directory.GetFiles(Path.Combine(_stLibrariesBasePath,"branches"), "*.library", SearchOption.AllDirectories);
            // The list is cleared only after the path check passes, so an invalid path keeps the
            // previous entries.
            _librariesListBox.Items.Clear();

            StringBuilder itemToInsert = new StringBuilder();

            FileInfo fileInfo = null;

            foreach (String fileName in files)
            {
                // One builder is reused for every file, so it is emptied before each entry is
                // built.
                itemToInsert.Remove(0, itemToInsert.Length);

                fileInfo = new FileInfo(fileName);
                itemToInsert.Append(fileInfo.Name);
                itemToInsert.Append(" ; ");
                itemToInsert.Append(fileInfo.Directory.Name);
                itemToInsert.Append(" ; ");
                // The full path must stay the third field, because the release handler splits each
                // entry on ';' and takes index 2.
                itemToInsert.Append(fileName);

                _librariesListBox.Items.Add(itemToInsert.ToString());
            }
        }

        private void _releaseSelectedLibsButton_Click(object sender, EventArgs e)
        {
            // Built once for all checked libraries. The working copy is
            // branches\CurrentDeliveryVersion under the base path, next to tags and trunk.
            SubversionOptions subversionOptions = new SubversionOptions(_stSVNRepository, _stSVNUser, _stSVNPwd, Path.Combine(_stLibrariesBasePath, "branches", "CurrentDeliveryVersion"), Path.Combine(_stLibrariesBasePath, @"tags"), Path.Combine(_stLibrariesBasePath, @"trunk"));

            LibraryIdentification libraryIdentification = null;

            List<String> checkedFileNames = new List<string>();

            String stFullFileName;

            foreach (Object obj in _librariesListBox.CheckedItems)
            {
                stFullFileName = obj.ToString().Split(';')[2].Trim();
                checkedFileNames.Add(stFullFileName);
            }

            FileInfo format3Info;
            String stLibraryName;
            String stRelativeFolder;

            foreach (String stFileName in checkedFileNames)
            {
                format3Info = new FileInfo(stFileName);
                // Example: "Util.library" with extension ".library" gives "Util".
                stLibraryName = format3Info.Name.Replace(format3Info.Extension, "");
                // This is the folder above the library's own folder, relative to the working copy.
                // TrimStart drops the leading separator. Example: <wc>\A\B\Util.library gives
                // "A", and <wc>\Util\Util.library gives "".
                stRelativeFolder = format3Info.Directory.Parent.FullName.Replace(Path.Combine(_stLibrariesBasePath, "branches", "CurrentDeliveryVersion"), "").TrimStart(Path.DirectorySeparatorChar);

                // The project is opened as a primary project, and the finally block below closes
                // it whatever happens while its info is read.
                Core.IProject proj = Core.SystemInstances.Engine.Projects.OpenProject(stFileName, new Guid[] { Core.ProjectAttributes.Primary });

                try
                {
                    Core.Objects.IMetaObjectStub projectInfoStub = RepTool.FindProjectInfoObject(proj.Handle);

                    // Caught below: the library is reported and skipped, the others go on.
                    if (projectInfoStub == null)
                        throw new InvalidOperationException("Invalid library, no project info");

                    Core.Objects.IMetaObject projectInfoMetaObject = null;

                    try
                    {
                        projectInfoMetaObject = Core.SystemInstances.ObjectMgr.GetObjectToRead(projectInfoStub.ProjectHandle, projectInfoStub.ObjectGuid);
                        AppObj.IProjectInfoObject projectInfo = (AppObj.IProjectInfoObject)projectInfoMetaObject.Object;

                        // Any exception from reading the values is shown in full by the inner
                        // catch. libraryIdentification then stays null, so this library is
                        // skipped.
                        libraryIdentification = new LibraryIdentification(projectInfo.GetValue("Title").ToString(), projectInfo.GetValue("Company").ToString(), projectInfo.GetValue("Version").ToString(), stLibraryName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Only InvalidOperationException is handled here. Any other exception thrown
                    // by FindProjectInfoObject leaves the handler after the finally block has run.
                    MessageBox.Show(ex.Message, "ReleaseLibsUI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (proj != null)
                        proj.Close();
                }

                // The reset to null at the end of this block keeps a library whose info could not
                // be read from reusing the previous library's identification.
                if (libraryIdentification != null)
                {
                    // The value stays -1 if the release call throws, so that case also produces
                    // the "could not be released" message.
                    int iRetValue = -1;
                    try
                    {
                        iRetValue = RepTool.ReleaseLibWithSubversion(subversionOptions, libraryIdentification, stRelativeFolder, _stLibUser, _stLibPwd);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }

                    if (iRetValue != 0)
                    {
                        StringBuilder sbMessage = new StringBuilder("The library \"");
                        sbMessage.Append(libraryIdentification.Title);
                        sbMessage.Append("\" in the folder \"");
                        // The folder shown is the working copy joined with the relative folder,
                        // which is the parent of the library's own folder.
                        sbMessage.Append(Path.Combine(subversionOptions.WorkingCopy, stRelativeFolder));
                        sbMessage.Append("\" could not be released.");

                        // Codes 1 to 4 add a reason. Any other nonzero value, including -1, shows
                        // only the base message.
                        switch(iRetValue)
                        {
                            case 1:
                                sbMessage.Append(" Reason: An invalid username or password was used.");
                                break;
                            case 2:
                                sbMessage.Append(" Reason: The usermanagement was not available.");
                                break;
                            case 3:
                                sbMessage.Append(" Reason: No username was specified.");
                                break;
                            case 4:
                                sbMessage.Append(" Reason: The integrity check of the library failed.");
                                break;
                        }

                        MessageBox.Show(sbMessage.ToString(), "ReleaseLibsUI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    libraryIdentification = null;
                }
            }

            // This runs after every checked file has been tried. With an unusable base path, it
            // shows the warning instead.
            RefreshList();
        }

        /// <summary>
        /// Handles both the Settings menu item and the form's Shown event, so the dialog opens once
        /// on start-up.
        /// </summary>
        private void Settings_Show(object sender, EventArgs e)
        {
            ReleaseLibSettings releaseSettings = null;

            if(_stSVNRepository.Equals(String.Empty))
                releaseSettings = new ReleaseLibSettings(_stLibrariesBasePath, "svn://", _stSVNUser, _stSVNPwd, _stLibUser, _stLibPwd);
            else
                releaseSettings = new ReleaseLibSettings(_stLibrariesBasePath, _stSVNRepository, _stSVNUser, _stSVNPwd, _stLibUser, _stLibPwd);

            releaseSettings.StartPosition = FormStartPosition.CenterParent;

            if (releaseSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only a changed base path triggers a refresh. Example: the first OK with a
                // non-empty path differs from the initial "" and refreshes, but accepting an empty
                // path does not refresh.
                bool bRefreshList = ((releaseSettings.BasePath.Equals(_stLibrariesBasePath)) ? false : true);

                _stLibrariesBasePath = releaseSettings.BasePath;
                _stSVNUser = releaseSettings.SVNUser;
                _stSVNPwd = releaseSettings.SVNPassword;
                _stSVNRepository = releaseSettings.SVNRepository;
                _stLibUser = releaseSettings.LibUser;
                _stLibPwd = releaseSettings.LibPassword;

                if (bRefreshList)
                    RefreshList();
            }
        }
    }
}
