// Stand-in for the IDE platform: the commands of the loaded plug-ins.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICommandManager
    {
        IList<ICommand> Commands { get; }

        ICommand GetCommand(Guid typeGuid);

        /// <summary>Runs one batch line: the words of a command's BatchCommand, then its arguments.</summary>
        void ExecuteBatchLine(string stLine);

        /// <summary>The command category of that type GUID, or null where no loaded class describes it.</summary>
        ICommandCategory GetCategory(Guid category);
    }
}
