// Stand-in for the IDE platform: a message in the message storage.
namespace PELTELOR.ElreVia.Core.Messages
{
    public interface IMessage
    {
        string Text { get; }

        Severity Severity { get; }

        int ProjectHandle { get; }

        System.Guid ObjectGuid { get; }

        long Position { get; }

        short PositionOffset { get; }

        short Length { get; }
    }
}
