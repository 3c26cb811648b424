/*
 * Shows the new-version download page, bound to the view model passed in after loading.
 */
using System.Windows.Controls;

namespace RalraVan.View
{
    public partial class NewVersionDownloadUserControl : UserControl
    {
        public NewVersionDownloadUserControl(NewVersionDownloadViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
