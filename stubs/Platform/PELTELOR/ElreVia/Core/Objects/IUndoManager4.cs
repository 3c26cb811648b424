// Stand-in for the IDE platform: the undo manager, fourth version.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUndoManager4 : IUndoManager2
    {
        /// <summary>Raised after a compound action has ended, as AfterEndCompoundAction.</summary>
        event System.EventHandler AfterEndCompoundAction2;
    }
}
