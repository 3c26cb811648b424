// Stand-in for the IDE platform: a message service that keeps the key and arguments of a message.
namespace PELTELOR.ElreVia.Core
{
    public interface IMessageService3 : IMessageService
    {
    }
}
