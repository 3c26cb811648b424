/*
 * Callback contract that receives network items one at a time and walks implementation objects.
 */
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NWLObject
{
    public interface INWLItemVisitor
    {
        void VisitItem(INWLItem inwlItem);

        /// <summary>Walks the implementation object (NWLImplementationObject.Accept).</summary>
        void Visit(NWLImplementationObject implObj);
    }
}
