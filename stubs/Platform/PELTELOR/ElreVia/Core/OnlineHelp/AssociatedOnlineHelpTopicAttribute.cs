// Stand-in for the IDE platform: names the help topic of a command (the stand-in has no help viewer).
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
