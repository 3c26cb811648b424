/*
 * Shows the version selectors, bound to the view model passed in once the XAML has loaded.
 */
using System.Windows.Controls;

namespace RalraVan.View
{
    public partial class VersionSelectorsUserControl : UserControl
    {
        public VersionSelectorsUserControl(VersionSelectorsViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
