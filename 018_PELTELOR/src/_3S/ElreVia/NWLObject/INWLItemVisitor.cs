using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.CoreObject;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// Receives every item a NetworkItemProcessor reaches, in walk order.
    /// </summary>
    public interface INWLItemVisitor
    {
        void VisitItem(INWLItem inwlItem);
    }
}
