// Stand-in for the IDE platform: a command that is about to run.
using System;

namespace PELTELOR.ElreVia.Core
{
    public class CommandExecutingEventArgs : EventArgs
    {
        public CommandExecutingEventArgs(Guid commandGuid)
        {
            CommandGuid = commandGuid;
        }

        public Guid CommandGuid { get; }
    }
}
