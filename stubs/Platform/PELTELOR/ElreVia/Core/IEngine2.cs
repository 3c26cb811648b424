// Stand-in for the IDE platform: an engine whose message service can be replaced.
namespace PELTELOR.ElreVia.Core
{
    public interface IEngine2 : IEngine
    {
        void SetMessageService(IMessageService messageService);
    }
}
