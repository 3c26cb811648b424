/*
 * View model that opens a project file with a chosen installed version and repairs file
 * associations. The constructor exits the process unless it received one or three arguments.
 * ParseCommand asks OpenCommandModel for installations, exits when the project path is invalid or
 * the model reports a local match for a non-empty project version, and otherwise wraps each
 * installation in an AXVersionInfo. OpenCommandVMExtension must run before the main window raises
 * MethodExecutionRequested, since OpenProject reads the selected version from that view model.
 */
using RalraVan.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using static RalraVan.Model.AssociateFileExtension;

namespace RalraVan.ViewModel
{
    public class OpenCommandVM : ViewModelBase
    {
        private VersionSelectorsViewModel _mainWindowVM;
        private readonly string[] _commandParameters;

        public string ProjectInfo;
        public string errorMessage;

        private readonly OpenCommandModel _model;
        public OpenCommandModel Model => _model;

        // Repair file type association
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        public IList<string> FailedRepairList { get; set; }


        public OpenCommandVM(string[] commandParameters)
        {
            _commandParameters = commandParameters;
            _model = new OpenCommandModel(_commandParameters);

            ValidateParameters();
        }

        /// <summary>
        /// OpenProject dereferences _mainWindowVM, which stays null until this method runs. Calling
        /// this twice subscribes twice, so each request would open the project twice.
        /// </summary>
        public void OpenCommandVMExtension(VersionSelectorsViewModel mainWindowVM)
        {
            _mainWindowVM = mainWindowVM;

            _mainWindowVM.MethodExecutionRequested +=
                new EventHandler(HandleMethodExecutionRequested);
        }

        public void HandleMethodExecutionRequested(object sender, EventArgs e)
        {
            OpenProject();
        }

        public void OpenProject()
        {
            // The selection copied into the model decides which installation ActivateAXExe uses.
            Model.SelectedInstallation = _mainWindowVM.SelectedAXVersion.Installation;
            Model.ActivateAXExe();
        }

        public ObservableCollection<AXVersionInfo> ParseCommand()
        {
            try
            {
                IEnumerable<Installation> installations = Model.OpenProject();
                ObservableCollection<AXVersionInfo> versionInfos = new ObservableCollection<AXVersionInfo>();
                errorMessage = Model.errorMessage;
                ProjectInfo = Model.ProjectVersion;

                // Example: a valid path whose version matches a local install exits with code 0
                // here; only a valid, unmatched project reaches the version list.
                bool projectMatch = Model.IsMatchingLocalAX && Model.ProjectVersion != string.Empty;
                bool validProjectPath = Model.IsValidProjectPath;
                if (!validProjectPath || projectMatch)
                {
                    Environment.Exit(0);
                }
                

                foreach (Installation installation in installations)
                {
                    versionInfos.Add(new AXVersionInfo(installation.Info.Name,installation));
                }

                // An empty list and any exception both fall through to a new empty collection, so
                // callers cannot tell the two apart.
                if (versionInfos.Count != 0)
                {
                    return versionInfos;
                }

            }
            catch (Exception)
            {

            }

            return new ObservableCollection<AXVersionInfo>();
        }

        public void ValidateParameters()
        {
            // Example: one or three arguments pass, while zero, two or four end the process with
            // code 0, after the model has already been built.
            if (_commandParameters.Length != 3 && _commandParameters.Length != 1)
            {
                Environment.Exit(0);
            }
        }

        public void RepairAssociateFiles()
        {
            FileTypeRegInfo[] FileTypes =
            {
                new FileTypeRegInfo(".project"),
                new FileTypeRegInfo(".projectarchive"),
                new FileTypeRegInfo(".library")
            };

            foreach(FileTypeRegInfo info in FileTypes)
            {
                RegisterFileType(info);
            }

            // Copies the reference to the shared static list, so it also holds failures from every
            // earlier repair in this process.
            FailedRepairList = AssociateFileExtension.FailedRepairList;

            // SHChangeNotify runs once, after all three extensions have been written, with no item
            // pointers.
            SHChangeNotify(0x8000000, 0, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
