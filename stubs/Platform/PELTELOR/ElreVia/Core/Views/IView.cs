// Stand-in for the IDE platform: a window that the frame shows (an editor, the navigator, ...).
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IView
    {
        /// <summary>The title of the view's window.</summary>
        string Caption { get; }

        /// <summary>The control that shows the view.</summary>
        System.Windows.Forms.Control Control { get; }
    }
}
