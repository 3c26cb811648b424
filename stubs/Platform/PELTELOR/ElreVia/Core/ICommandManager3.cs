// Stand-in for the IDE platform: a command manager that tells before and after it runs a command.
using System;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager3 : ICommandManager2
    {
        /// <summary>Raised before a command runs (from a menu, a batch line or by its GUID).</summary>
        event EventHandler<CommandExecutingEventArgs> CommandExecuting;

        /// <summary>Raised after the command has returned, also when it failed.</summary>
        event EventHandler<CommandExecutedEventArgs> CommandExecuted;
    }
}
