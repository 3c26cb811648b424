// Stand-in for the IDE platform: a constraint on the versions of plug-ins (null: any version; the
// stand-in loads one version of each).
namespace PELTELOR.ElreVia.Core.Components
{
    public class VersionConstraint
    {
    }
}
