/*
 * View model for the page that offers a download when no supported version was found. It shows one
 * text in two properties and keeps a link target; the link command opens that target and then ends
 * the application. Only its label follows the culture switch.
 */
using RalraVan.Properties;
using System.Diagnostics;
using System.Windows.Input;

namespace RalraVan
{
    public class NewVersionDownloadViewModel : ViewModelBase
    {
        string recommendAXVersion;
        string needDownloadAXVersion;
        string needDownloadAXVersionUrl;

        public NewVersionDownloadViewModel(string recommandVersion, string selectDownloadMethod)
        {
            // The first argument fills both the recommended and the needed version text; the
            // second becomes the target opened by the link command.
            this.needDownloadAXVersion = recommandVersion;
            this.recommendAXVersion = recommandVersion;
            this.needDownloadAXVersionUrl = selectDownloadMethod;

            HyperlinkCommand = new DelegateCommand(HyperLinkClick);

            MainWindowVM.CultureChanged += OnCultureChanged;
        }

        public string RecommendAXVersionText => Resources.RecommendAXVersionText;

        public string RecommendAXVersion
        {
            get => recommendAXVersion;
            set
            {
                if (recommendAXVersion != value)
                {
                    recommendAXVersion = value;
                    OnPropertyChanged(nameof(RecommendAXVersion));
                }
            }
        }
        public string NeedDownloadAXVersion
        {
            get => needDownloadAXVersion;
            set
            {
                if (needDownloadAXVersion != value)
                {
                    needDownloadAXVersion = value;
                    OnPropertyChanged(nameof(NeedDownloadAXVersion));
                }
            }
        }

        public string NeedDownloadAXVersionUrl
        {
            get => needDownloadAXVersionUrl;
            set
            {
                if (needDownloadAXVersionUrl != value)
                {
                    needDownloadAXVersionUrl = value;
                    OnPropertyChanged(nameof(NeedDownloadAXVersionUrl));
                }
            }
        }

        public ICommand HyperlinkCommand { get; private set; }
        private void HyperLinkClick()
        {
            // Starts whatever the target names, then ends the whole application with exit code 0
            // without returning to the window. If starting throws, the exception propagates before
            // the exit call.
            Process.Start(new ProcessStartInfo(NeedDownloadAXVersionUrl));
            System.Environment.Exit(0);
        }

        private void OnCultureChanged(object sender, System.EventArgs e)
        {
            NotifyLocalizationUpdate();
        }

        protected override void NotifyLocalizationUpdate()
        {
            // Only the label comes from resources; the version texts and the link are data and
            // need no refresh.
            OnPropertyChanged(nameof(RecommendAXVersionText));
        }
    }
}
