// Stand-in for the IDE platform: a message storage that tells when messages are removed.
namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessageStorage2 : IMessageStorage
    {
    }
}
