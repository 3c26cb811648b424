// Stand-in for the IDE platform: the undo manager, fourth version.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoManager4 : IUndoManager2
    {
    }
}
