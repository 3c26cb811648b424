// Stand-in for the IDE platform: the navigator window (the frame's project tree).
using System;

namespace PELTELOR.ElreVia.NavigatorControl
{
    public interface INavigatorControl
    {
        /// <summary>Draws the nodes of these objects anew.</summary>
        void UpdateNodes(Guid[] objectGuids);
    }
}
