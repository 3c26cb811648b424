/*
 * Shows the repair page, bound to the view model passed in after its XAML loads.
 */
using System.Windows.Controls;

namespace RalraVan.View
{
    public partial class RepairPageUserControl : UserControl
    {
        public RepairPageUserControl(RepairPageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
