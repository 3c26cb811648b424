// Stand-in for the IDE platform: a plug-in class that registers the target settings it reads.
namespace PELTELOR.ElreVia.Core.TargetSettings
{
    public interface ITargetSettingsUser
    {
    }
}
