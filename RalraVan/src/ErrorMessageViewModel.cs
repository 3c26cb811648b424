/*
 * View model for the error page. It holds one text, shown as OpenedProjectName, and two localized
 * labels, and it re-raises the labels whenever the main window's static CultureChanged event
 * fires.
 */
using RalraVan.Properties;

namespace RalraVan
{
    public class ErrorMessageViewModel : ViewModelBase
    {
        private string openedProjectName;
        public ErrorMessageViewModel(string projectName)
        {
            // Subscribing here lets a language change made while this page is shown update both
            // labels.
            MainWindowVM.CultureChanged += OnCultureChanged;
            OpenedProjectName = projectName;
        }

        public string ErrorSignString => Resources.Error;
        public string ErrorPromptMessage => Resources.ErrorPromptMessage;

        public string OpenedProjectName
        {
            get => openedProjectName;
            set
            {
                if (openedProjectName != value)
                {
                    openedProjectName = value;
                    OnPropertyChanged(nameof(OpenedProjectName));
                }
            }
        }

        private void OnCultureChanged(object sender, System.EventArgs e)
        {
            NotifyLocalizationUpdate();
        }

        protected override void NotifyLocalizationUpdate()
        {
            OnPropertyChanged(nameof(ErrorSignString));
            OnPropertyChanged(nameof(ErrorPromptMessage));
        }
    }
}
