// Stand-in for the IDE platform: a range of an editor's content: a position and a length.

namespace PELTELOR.ElreVia
{
    public struct SourceRange
    {
        public SourceRange(long nPosition, int nLength)
        {
            Position = nPosition;
            Length = nLength;
        }

        public long Position { get; private set; }

        public int Length { get; private set; }
    }
}
