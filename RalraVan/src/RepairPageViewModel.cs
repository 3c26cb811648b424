/*
 * View model for the repair page shown when the tool starts without arguments. The OK command asks
 * the shared OpenCommandVM to repair file associations, then publishes the outcome through
 * IsRepairEnd, Status and FailedResult. ResultTitle picks a success or failure heading from
 * Status, and all labels are re-raised on the static culture event.
 */
using System;
using System.Linq;
using System.Windows.Input;
using RalraVan.ViewModel;
using RalraVan.Properties;

namespace RalraVan
{
    public class RepairPageViewModel : ViewModelBase
    {
        readonly OpenCommandVM openCommandVM;
        string failedResult;

        public RepairPageViewModel(OpenCommandVM viewModel)
        {
            openCommandVM = viewModel;

            MainWindowVM.CultureChanged += OnCultureChanged;
            OKButtonCommand = new DelegateCommand(DoOKButtonClick);
        }

        public string OKButtonContent => Resources.OK;
        public string RepairSignString => Resources.RepairSignString;
        public string RepairDefaultOpenMethodText => Resources.RepairDefaultOpenMethodText;
        /// <summary>
        /// Computed on each read; no setter raises it, so DoOKButtonClick and
        /// NotifyLocalizationUpdate raise it explicitly.
        /// </summary>
        public string ResultTitle => Status ? Resources.ResultRepairSuccessTitle : Resources.ResultRepairFailTitle;

        bool isRepairEnd = false;
        public bool IsRepairEnd
        {
            get => isRepairEnd;
            set
            {
                if (value != isRepairEnd)
                {
                    isRepairEnd = value;
                    OnPropertyChanged(nameof(IsRepairEnd));
                }
            }
        }

        bool status = false;
        public bool Status
        {
            get => status;
            set
            {
                if (value != status)
                {
                    status = value;
                    OnPropertyChanged(nameof(Status));
                }
            }
        }

        public string FailedResult
        {
            get => failedResult;
            set
            {
                if (value != failedResult)
                {
                    failedResult = value;
                    OnPropertyChanged(nameof(FailedResult));
                }

            }
        }

        public ICommand OKButtonCommand { get; private set; }
        private void DoOKButtonClick()
        {
            if (openCommandVM != null)
            {
                openCommandVM.RepairAssociateFiles();
                IsRepairEnd = true;

                // Any entry in FailedRepairList marks the run as failed, and the entries are shown
                // one per line; for example, items "a" and "b" become "a", a newline, then "b".
                if (openCommandVM.FailedRepairList.Count != 0)
                {
                    Status = false;
                    FailedResult = String.Join(Environment.NewLine, openCommandVM.FailedRepairList);
                }
                else
                {
                    Status = true;
                }
            }

            // Raised every time because Status may keep its initial false, in which case the
            // Status setter raises nothing but the heading must still refresh.
            OnPropertyChanged(nameof(ResultTitle));
            
        }

        private void OnCultureChanged(object sender, System.EventArgs e)
        {
            NotifyLocalizationUpdate();
        }

        protected override void NotifyLocalizationUpdate()
        {
            OnPropertyChanged(nameof(OKButtonContent));
            OnPropertyChanged(nameof(RepairSignString));
            OnPropertyChanged(nameof(RepairDefaultOpenMethodText));
            OnPropertyChanged(nameof(ResultTitle));
            // FailedResult is raised along with the labels so its bound text is refreshed too.
            OnPropertyChanged(nameof(FailedResult));
        }
    }
}
