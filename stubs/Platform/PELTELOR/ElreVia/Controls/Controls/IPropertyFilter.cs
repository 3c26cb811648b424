// Stand-in for the IDE platform: which properties a property view shows (none given: all).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyFilter
    {
    }
}
