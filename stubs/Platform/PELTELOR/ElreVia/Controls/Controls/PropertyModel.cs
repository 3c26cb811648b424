// Stand-in for the IDE platform: a property model; a view edits its provider's nodes through it.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class PropertyModel : IPropertyModel
    {
        public IPropertyModelProvider PropertyModelProvider { get; set; }

        public event PropertyModelEventHandler ChangedProperties;

        public void ChangeProperties(IPropertyNode[] nodes, System.Collections.ArrayList values) => ChangedProperties?.Invoke(this, new PropertyModelEventArgs(nodes, values));
    }
}
