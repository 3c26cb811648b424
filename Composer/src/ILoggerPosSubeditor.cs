using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A log position in a subeditor of a module instance.</summary>
    public interface ILoggerPosSubeditor : ILoggerPos
    {
        Guid ModuleInstanceGuid { get; }

        Guid SubeditorGuid { get; }

        uint Position { get; }
    }
}
