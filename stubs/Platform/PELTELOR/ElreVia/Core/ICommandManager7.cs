// Stand-in for the IDE platform: a command manager that tells about the exceptions that commands raise.
using System;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager7 : ICommandManager3
    {
        event EventHandler<CommandExceptionEventArgs> CommandRaisedException;
    }
}
