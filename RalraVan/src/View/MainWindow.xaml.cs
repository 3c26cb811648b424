/*
 * Loads the main window and binds it to a new MainWindowVM that is given the window.
 */
using RalraVan.View.Controls;

namespace RalraVan.View
{
    public partial class MainWindow : CustomWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowVM(this);
        }
    }
}
