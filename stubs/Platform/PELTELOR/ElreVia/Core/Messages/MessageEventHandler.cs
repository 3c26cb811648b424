// Stand-in for the IDE platform: a message was added to the storage.
namespace PELTELOR.ElreVia.Core.Messages
{
    public delegate void MessageEventHandler(IMessageCategory category, IMessage message);
}
