// Stand-in for the IDE platform: a message as the message storage keeps it (project, object, position).
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public class MessageStorageMessage
    {
        public MessageStorageMessage(int nProjectHandle, Guid objectGuid, string stText, int nSeverity, short nPositionOffset, long lPosition, short nLength)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Text = stText;
            SeverityInt = nSeverity;
            PositionOffset = nPositionOffset;
            Position = lPosition;
            Length = nLength;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        public string Text { get; }

        public int SeverityInt { get; }

        public long Position { get; }

        public short PositionOffset { get; }

        public short Length { get; }
    }
}
