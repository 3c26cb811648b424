// Stand-in for the IDE platform: the online device as the controller licence dialog works on it; the
// runtime's licence services run over its tagged services.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice5 : IOnlineDevice3
    {
    }
}
