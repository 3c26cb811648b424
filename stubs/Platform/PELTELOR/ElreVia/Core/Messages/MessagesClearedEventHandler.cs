// Stand-in for the IDE platform: the messages of a category were cleared.
namespace PELTELOR.ElreVia.Core.Messages
{
    public delegate void MessagesClearedEventHandler(IMessageCategory category);
}
