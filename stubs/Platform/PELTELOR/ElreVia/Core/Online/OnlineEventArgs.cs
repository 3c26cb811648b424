// Stand-in for the IDE platform: names the application (or device) that an online event is about.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class OnlineEventArgs : EventArgs
    {
        public OnlineEventArgs(Guid guidObject)
        {
            GuidObject = guidObject;
        }

        public Guid GuidObject { get; }
    }
}
