// Stand-in for the IDE platform: the structure (tree of objects) of a project, which tells its changes.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectStructure
    {
        event EventHandler<PSChangedEventArgs> Changed;
    }
}
