// Stand-in for the IDE platform: the controller does not know a service (or its whole group).
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class UnknownCommandException : OnlineManagerException
    {
        public UnknownCommandException(string stMessage, bool bCommandGroup)
            : base(stMessage)
        {
            CommandGroup = bCommandGroup;
        }

        public bool CommandGroup { get; }
    }
}
