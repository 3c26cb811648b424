// Stand-in for the IDE platform: the command manager as a menu uses it: arguments, visibility and state of a command.
using System;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager3 : ICommandManager
    {
        /// <summary>The batch arguments that the standard command makes from the UI's state; null when it has none.</summary>
        string[] CreateStandardCommandBatchArguments(Guid commandGuid, bool bContextMenu);

        bool IsCommandVisible(Guid commandGuid, bool bContextMenu);

        bool GetCommandEnabled(Guid commandGuid);

        void ExecuteCommand(Guid commandGuid, string[] batchArguments);
    }
}
