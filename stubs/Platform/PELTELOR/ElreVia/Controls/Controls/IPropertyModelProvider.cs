// Stand-in for the IDE platform: what a property model shows (its root nodes) and is told of changes.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IPropertyModelProvider
    {
        string ProviderName { get; }

        IPropertyNode[] PropertyRootNodes { get; }

        IPropertyComparer PropertyComparer { get; }

        IPropertyFilter PropertyFilter { get; }

        IPropertyModel PropertyModel { get; }

        event PropertyModelEventHandler ChangedProperties;
    }
}
