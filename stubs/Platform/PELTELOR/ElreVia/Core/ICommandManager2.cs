// Stand-in for the IDE platform: a command manager that runs a command by its type GUID.
using System;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager2 : ICommandManager
    {
        /// <summary>
        /// Runs the command with the batch arguments. An exception of the command is not thrown: it
        /// is passed to CommandRaisedException and, unless a handler suppresses it, reported as an
        /// error message.
        /// </summary>
        void ExecuteCommand(Guid commandGuid, string[] batchArguments);
    }
}
