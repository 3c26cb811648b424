// Stand-in for the IDE platform: creates property items and nodes.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public static class PropertyHelper
    {
        public static IPropertyItem CreatePropertyItem() => new PropertyItem();

        public static IPropertyNode CreatePropertyNode() => new PropertyNode();
    }
}
