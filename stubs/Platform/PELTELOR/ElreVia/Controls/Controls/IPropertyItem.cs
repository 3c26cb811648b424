// Stand-in for the IDE platform: a property: its name, value, kind and editor.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyItem
    {
        string Name { get; set; }

        string Description { get; set; }

        PropertyAccess Access { get; set; }

        object DataObject { get; set; }

        ITreeTableViewEditorFactory EditorFactory { get; set; }

        PropertyType Type { get; set; }

        string Category { get; set; }

        /// <summary>The choices of an OBJECTLIST property.</summary>
        IObjectWrapper ObjectWrapper { get; set; }
    }
}
