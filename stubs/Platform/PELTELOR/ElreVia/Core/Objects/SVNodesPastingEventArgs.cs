// Stand-in for the IDE platform: the objects about to be pasted into a project; a listener may drop some.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodesPastingEventArgs : EventArgs
    {
        public SVNodesPastingEventArgs(int nProjectHandle, List<object> objectsToPaste)
        {
            ProjectHandle = nProjectHandle;
            ObjectsToPaste = objectsToPaste;
        }

        public int ProjectHandle { get; }

        public List<object> ObjectsToPaste { get; }
    }
}
