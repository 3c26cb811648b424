// Stand-in for the IDE platform: a piece of text of the text editor control that one token covers
// (its token class id, its offset in the text and its length). It keeps the namespace under which
// plug-ins look it up by name.
namespace _3S.ElreVia.Controls.Controls
{
    public class Chunk
    {
        internal Chunk(byte id, int nOffset, int nLength)
        {
            Id = id;
            Offset = nOffset;
            Length = nLength;
        }

        public byte Id { get; }

        public int Offset { get; }

        public int Length { get; }
    }
}
