// Stand-in for the IDE platform: an object's node in a structured view.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IStructuredViewNode
    {
        /// <summary>Moves the node's object below the object of the new parent node, at the index (-1: last).</summary>
        void MoveObject(IStructuredViewNode newParent, int nIndex);
    }
}
