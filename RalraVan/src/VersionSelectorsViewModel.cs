/*
 * View model for the page that lists supported versions. The OK button is enabled once a version
 * is chosen, and confirming raises MethodExecutionRequested and then closes the host window. Its
 * labels follow the static culture event.
 */
using RalraVan.Properties;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace RalraVan
{
    public class VersionSelectorsViewModel : ViewModelBase
    {
        private readonly Window customeWindow;
        private AXVersionInfo selectedAXVersion;
        public event EventHandler MethodExecutionRequested;

        public VersionSelectorsViewModel(Window window, object itemDource)
        {
            customeWindow = window;
            // The as cast leaves the source null when the argument is not an ObservableCollection
            // of AXVersionInfo.
            SupportedAXVersionSource = itemDource as ObservableCollection<AXVersionInfo>;
            OKButtonCommand = new DelegateCommand(DoOKButtonClick);

            MainWindowVM.CultureChanged += OnCultureChanged;
        }

        public string OKButtonContent => Resources.OK;
        public string SelectAXVersionLabel => Resources.SelectAXVersionLabel;

        public bool IsOKButtonEnabled => SelectedAXVersion != null;

        public ObservableCollection<AXVersionInfo> SupportedAXVersionSource { get; }
        public AXVersionInfo SelectedAXVersion
        {
            get => selectedAXVersion;
            set
            {
                if (selectedAXVersion != value)
                {
                    selectedAXVersion = value;
                    // IsOKButtonEnabled is derived from the selection, so its change is raised on
                    // every new selection; clearing the selection to null disables the button.
                    OnPropertyChanged(nameof(IsOKButtonEnabled));
                    OnPropertyChanged(nameof(SelectedAXVersion));
                }
            }
        }

        public ICommand OKButtonCommand { get; private set; }
        private void DoOKButtonClick()
        {
            // Handlers run synchronously before the window closes, so their work finishes while
            // the page is still open; with no subscribers, the window just closes.
            if (MethodExecutionRequested != null)
            {
                OnMethodExecutionRequested();
            }

            SystemCommands.CloseWindow(customeWindow);
        }

        private void OnCultureChanged(object sender, EventArgs e)
        {
            NotifyLocalizationUpdate();
        }
        protected override void NotifyLocalizationUpdate()
        {
            OnPropertyChanged(nameof(OKButtonContent));
            OnPropertyChanged(nameof(SelectAXVersionLabel));
        }

        public void OnMethodExecutionRequested()
        {
            MethodExecutionRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
