// Stand-in for the IDE platform: a token of a line of the text editor control: its class id, its
// offset in the line and its length; the tokens of a line are chained by Next.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class Token
    {
        public const byte WHITESPACE = 253;

        public Token(byte id, int nOffset, int nLength)
        {
            Id = id;
            Offset = nOffset;
            Length = nLength;
        }

        public byte Id { get; }

        public int Offset { get; }

        public int Length { get; }

        public Token Next { get; internal set; }
    }
}
