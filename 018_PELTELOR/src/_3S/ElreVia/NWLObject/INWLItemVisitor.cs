using _3S.ElreVia.Core.Objects;
using _3S.ElreVia.DeviceObject;
using _3S.ElreVia.CoreObject;

namespace _3S.ElreVia.NWLObject
{
    /// <summary>
    /// Receives every item a NetworkItemProcessor reaches, in walk order.
    /// </summary>
    public interface INWLItemVisitor
    {
        void VisitItem(INWLItem inwlItem);
    }
}
