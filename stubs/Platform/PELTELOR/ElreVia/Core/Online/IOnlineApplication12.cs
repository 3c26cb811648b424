// Stand-in for the IDE platform: an online application that may have flow control enabled.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineApplication12
    {
        bool FlowControlEnabled { get; }
    }
}
