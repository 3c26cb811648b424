// Stand-in for the IDE platform: names the help topic of a view (help file::/page); the platform
// here has no help viewer.
using System;

namespace PELTELOR.ElreVia.Core.OnlineHelp
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class AssociatedOnlineHelpTopicAttribute : Attribute
    {
        public AssociatedOnlineHelpTopicAttribute(string stTopic)
        {
            Topic = stTopic;
        }

        public string Topic { get; }
    }
}
