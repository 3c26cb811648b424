/*
 * Drives the main window. At construction it reads the process command line and puts one page into
 * CurrentView: a repair page, an error page, a version selector or a download page, each built
 * around a shared OpenCommandVM. It also owns the language list. Choosing a language switches the
 * UI culture and raises the static CultureChanged event, which the page view models subscribe to
 * so their text is read again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using RalraVan.Common;
using RalraVan.ViewModel;
using System.Linq;
using System.Globalization;
using RalraVan.View;

namespace RalraVan
{
    public class MainWindowVM : ViewModelBase
    {
        private readonly Window customeWindow;
        private LanguageItemInfo selectedLanguageItem;
        private object currentView;

        /// <summary>
        /// The event is static so any page view model can subscribe without holding a reference to
        /// this instance; it is raised with a null sender.
        /// </summary>
        public static event EventHandler<EventArgs> CultureChanged;

        public MainWindowVM(Window window)
        {
            customeWindow = window;

            var commandArgs = Environment.GetCommandLineArgs();
            var openCommandVM = new OpenCommandVM(commandArgs);

            CancelButtonCommand = new DelegateCommand(CancelButtonClick);
            LanguageItemSource = new List<LanguageItemInfo>()
            {
                new LanguageItemInfo(){LanguageName="English", LanguageType = "en-US"},
                new LanguageItemInfo(){LanguageName="简体中文", LanguageType = "zh-CN"},
            };
            var currentCulture = Thread.CurrentThread.CurrentUICulture.Name;

            // Matches on the first two letters of the current UI culture name. For example,
            // "zh-TW" gives "zh" and picks the "zh-CN" entry, while "fr-FR" matches no entry and
            // leaves the selection null. Assigning the field directly bypasses the setter, so no
            // culture is changed here.
            selectedLanguageItem = LanguageItemSource.Find(x => x.LanguageType.Contains(currentCulture.Substring(0, 2)));

            // The first element of GetCommandLineArgs is the executable path, so a length of 1
            // means the tool started with no arguments and runs in repair mode.
            if (commandArgs.Length == 1)
            {
                ValidateAdministratorRights.GetAdministerRights();

                var repairPageViewModel = new RepairPageViewModel(openCommandVM);
                CurrentView = new RepairPageUserControl(repairPageViewModel);
            }
            else
            {
                var supportAXVersionInfo = openCommandVM.ParseCommand();

                // A parse error ends construction with the error page, and the version list is
                // never looked at.
                if (openCommandVM.errorMessage != null)
                {
                    var errorMessageViewModel = new ErrorMessageViewModel(openCommandVM.errorMessage);
                    CurrentView = new ErrorMessageUserControl(errorMessageViewModel);

                    return;
                }

                if (supportAXVersionInfo.Count > 0)
                {
                    var versionSelectorsViewModel = new VersionSelectorsViewModel(customeWindow, supportAXVersionInfo);
                    CurrentView = new VersionSelectorsUserControl(versionSelectorsViewModel);
                    openCommandVM.OpenCommandVMExtension(versionSelectorsViewModel);
                }
                else
                {
                    var localInstaller = SearchRegistry.GetLocalInstaller();
                    // With no supported version found, the page is given the locally found
                    // installer if there is one, otherwise the fixed download address.
                    var recommendVersion = localInstaller != null ? localInstaller : Constants.DOWNLOAD_LINK;
                    var newVersionDownloadViewModel = new NewVersionDownloadViewModel(openCommandVM.ProjectInfo, recommendVersion);
                    CurrentView = new NewVersionDownloadUserControl(newVersionDownloadViewModel);
                }
            }
        }        

        public string CancelButtonContent => RalraVan.Properties.Resources.Cancel;
        public string ToolTitle => RalraVan.Properties.Resources.ToolTitle;

        public List<LanguageItemInfo> LanguageItemSource { get; }

        public LanguageItemInfo SelectedLanguageItem
        {
            get => selectedLanguageItem;
            set
            {
                if (value != selectedLanguageItem)
                {
                    selectedLanguageItem = value;

                    // Sets both the default for threads created later and the current thread's UI
                    // culture, so resource reads on either thread use the new language.
                    CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(selectedLanguageItem.LanguageType);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(selectedLanguageItem.LanguageType);

                    // These text properties are computed from resources on each read, so raising
                    // their change makes bindings fetch the new text; the pages update through
                    // CultureChanged.
                    OnPropertyChanged(nameof(ToolTitle));
                    OnPropertyChanged(nameof(CancelButtonContent));
                    OnPropertyChanged(nameof(SelectedLanguageItem));
                    CultureChanged?.Invoke(null, EventArgs.Empty);
                }
            }
        }

        public object CurrentView
        {
            get => currentView;
            set
            {
                if (currentView != value)
                {
                    currentView = value;
                    OnPropertyChanged(nameof(CurrentView));
                }
            }
        }

        public ICommand CancelButtonCommand { get; private set; }
        private void CancelButtonClick()
        {
            // Closes the host window passed to the constructor.
            SystemCommands.CloseWindow(customeWindow);
        }
    }
}
