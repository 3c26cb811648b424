// Stand-in for the IDE platform: the message service that reports messages by resource key.
namespace PELTELOR.ElreVia.Core
{
    public interface IMessageServiceWithKeys : IMessageService3
    {
    }
}
