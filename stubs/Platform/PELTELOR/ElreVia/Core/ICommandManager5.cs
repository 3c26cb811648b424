// Stand-in for the IDE platform: a command manager that tells a command's name without the context
// of the current selection (the name that the customisation dialog lists).
using System;

namespace PELTELOR.ElreVia.Core
{
    public interface ICommandManager5 : ICommandManager3
    {
        /// <summary>The command's name as the menus show it; null where no loaded command has that GUID.</summary>
        string GetCommandContextlessName(Guid commandGuid);
    }
}
