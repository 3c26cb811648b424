// Stand-in for the IDE platform: the handler that shows a message's details.
namespace PELTELOR.ElreVia.Core.Messages
{
    public class MessageDetailsHandler
    {
    }
}
