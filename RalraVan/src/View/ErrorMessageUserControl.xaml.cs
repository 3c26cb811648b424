/*
 * Shows the error message page, bound to the view model passed in once the XAML has loaded.
 */
using System.Windows.Controls;

namespace RalraVan.View
{
    public partial class ErrorMessageUserControl : UserControl
    {
        public ErrorMessageUserControl(ErrorMessageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
