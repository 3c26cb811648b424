// Stand-in for the IDE platform: a command that has run; cancelled when it ended by an exception.
using System;

namespace PELTELOR.ElreVia.Core
{
    public class CommandExecutedEventArgs : EventArgs
    {
        public CommandExecutedEventArgs(Guid commandGuid, bool bCancelled)
        {
            CommandGuid = commandGuid;
            ExcecutionCancelled = bCancelled;
        }

        public Guid CommandGuid { get; }

        public bool ExcecutionCancelled { get; }
    }
}
