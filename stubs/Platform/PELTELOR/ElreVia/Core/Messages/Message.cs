// Stand-in for the IDE platform: a plain message with an optional prefix and number.
namespace PELTELOR.ElreVia.Core.Messages
{
    public class Message : IMessage4
    {
        public Message(string stText, Severity severity, string stPrefix = null, uint? nNumber = null)
        {
            Text = stText;
            Severity = severity;
            Prefix = stPrefix;
            Number = nNumber;
        }

        public string Text { get; }

        public Severity Severity { get; }

        public string Prefix { get; }

        public uint? Number { get; }

        public int ProjectHandle { get; set; } = -1;

        public System.Guid ObjectGuid { get; set; }

        public long Position { get; set; }

        public short PositionOffset { get; set; }

        public short Length { get; set; }
    }
}
