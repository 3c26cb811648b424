// Stand-in for the IDE platform: a customisation of a standard command, named by the original's type GUID.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ICustomizedStandardCommand : ICustomizedCommand
    {
        Guid OriginalCommandGuid { get; }

        string[] CreateBatchArguments(bool bInvokedByContextMenu, IStandardCommand originalCommand);
    }
}
