// Stand-in for the IDE platform: a source position; Position is the combined line id and offset.
using System;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class SourcePosition : ISourcePosition
    {
        public SourcePosition(int nProjectHandle, Guid objectGuid, long nPosition, short nLength)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Position = nPosition;
            Length = nLength;
        }

        public short Length { get; }

        public long Position { get; }

        public Guid ObjectGuid { get; }

        public short PositionOffset
        {
            get
            {
                long nLineId;
                short nOffset;
                PositionHelper.SplitPosition(Position, out nLineId, out nOffset);
                return nOffset;
            }
        }

        public long PositionCombination => Position;

        public int ProjectHandle { get; }
    }
}
