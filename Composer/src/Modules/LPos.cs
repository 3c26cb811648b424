using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A log position: a project, an object of it (Guid.Empty for the project) and a place in the object's text.</summary>
    public class LPos : ILoggerPosObject
    {
        public LPos(int nProj)
            : this(nProj, Guid.Empty)
        {
        }

        public LPos(int nProj, Guid gdObject)
            : this(nProj, gdObject, -1, 0)
        {
        }

        public LPos(int nProj, Guid gdObject, long nPosition, short nLength)
        {
            ProjectHandle = nProj;
            ObjectGuid = gdObject;
            Position = nPosition;
            Length = nLength;
        }

        public int ProjectHandle { get; }

        public int Project => ProjectHandle;

        public Guid ObjectGuid { get; }

        public long Position { get; }

        public short Length { get; }
    }
}
