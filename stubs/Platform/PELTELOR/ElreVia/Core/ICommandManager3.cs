// Stand-in for the IDE platform: the command manager as a menu uses it: arguments, visibility and
// state of a command; it tells before and after it runs a command.
using System;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager3 : ICommandManager2
    {
        /// <summary>The batch arguments that the standard command makes from the UI's state; null when it has none.</summary>
        string[] CreateStandardCommandBatchArguments(Guid commandGuid, bool bContextMenu);

        bool IsCommandVisible(Guid commandGuid, bool bContextMenu);

        bool GetCommandEnabled(Guid commandGuid);

        /// <summary>Raised before a command runs (from a menu, a batch line or by its GUID).</summary>
        event EventHandler<CommandExecutingEventArgs> CommandExecuting;

        /// <summary>Raised after the command has returned, also when it failed.</summary>
        event EventHandler<CommandExecutedEventArgs> CommandExecuted;
    }
}
