// Stand-in for the IDE platform: the component manager of this platform version.
namespace PELTELOR.ElreVia.Core.Components
{
    public class ComponentManager5 : ComponentManager
    {
    }
}
