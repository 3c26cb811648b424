// Stand-in for the IDE platform: the order of properties in a property view (none given: as listed).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyComparer
    {
    }
}
