using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A log position inside an object of a project.</summary>
    public interface ILoggerPosObject : ILoggerPos
    {
        int Project { get; }

        Guid ObjectGuid { get; }

        long Position { get; }

        short Length { get; }
    }
}
