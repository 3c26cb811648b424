// Stand-in for the IDE platform: names a help topic ("file.chm::/page.htm") that belongs to a class.
using System;

namespace PELTELOR.ElreVia.Core.OnlineHelp
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AssociatedOnlineHelpTopicAttribute : Attribute
    {
        public AssociatedOnlineHelpTopicAttribute(string stTopic)
        {
            Topic = stTopic;
        }

        public string Topic { get; }
    }
}
