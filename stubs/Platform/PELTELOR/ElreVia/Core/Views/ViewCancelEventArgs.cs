// Stand-in for the IDE platform: a view that is about to close; a listener may keep it open.
using System.ComponentModel;

namespace PELTELOR.ElreVia.Core.Views
{
    public class ViewCancelEventArgs : CancelEventArgs
    {
        public ViewCancelEventArgs(IView view)
        {
            View = view;
        }

        public IView View { get; }
    }
}
