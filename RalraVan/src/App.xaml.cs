using System.Windows;

namespace RalraVan
{
    /// <summary>
    /// The version selector's start: opens the main window, whose view model reads the command line
    /// (--open --project="FILE", or nothing for the repair page).
    /// </summary>
    public partial class App : Application
    {
    }
}
