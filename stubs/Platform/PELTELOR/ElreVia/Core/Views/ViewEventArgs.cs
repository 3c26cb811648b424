// Stand-in for the IDE platform: the view that the frame has opened or closed.
using System;

namespace PELTELOR.ElreVia.Core.Views
{
    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(object view)
        {
            View = view;
        }

        public object View { get; private set; }
    }
}
