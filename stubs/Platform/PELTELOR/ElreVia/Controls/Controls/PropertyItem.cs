// Stand-in for the IDE platform: a property (PropertyHelper.CreatePropertyItem).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class PropertyItem : IPropertyItem
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public PropertyAccess Access { get; set; }

        public object DataObject { get; set; }

        public ITreeTableViewEditorFactory EditorFactory { get; set; }

        public PropertyType Type { get; set; }

        public string Category { get; set; }

        public IObjectWrapper ObjectWrapper { get; set; }
    }
}
