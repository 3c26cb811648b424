// Stand-in for the IDE platform: a view that names its help topic.

namespace PELTELOR.ElreVia.Core.OnlineHelp
{
    public interface IHasAssociatedOnlineHelpTopic
    {
    }
}
