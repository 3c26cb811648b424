// Stand-in for the IDE platform: the kind of a property.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum PropertyType
    {
        STANDARD,
        GROUP,
        OBJECTLIST
    }
}
