// Stand-in for the IDE platform: a message in the message storage.
namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessage
    {
        string Text { get; }

        Severity Severity { get; }
    }
}
