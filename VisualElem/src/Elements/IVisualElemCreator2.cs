/*
 * Declares an interface that extends IVisualElemCreator without adding members.
 */
namespace PELTELOR.ElreVia.VisualElem
{
    public interface IVisualElemCreator2 : IVisualElemCreator
    {
    }
}
