// Stand-in for the IDE platform: an online event that a listener may refuse.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class OnlineCancelEventArgs : OnlineEventArgs
    {
        public OnlineCancelEventArgs(Guid guidObject)
            : base(guidObject)
        {
        }

        public bool Cancel { get; set; }

        public Guid ObjectGuid => GuidObject;
    }
}
