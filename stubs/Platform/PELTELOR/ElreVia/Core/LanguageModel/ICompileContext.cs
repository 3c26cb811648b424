// Stand-in for the IDE platform: what a compile of an application made: its compiled POUs.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompileContext
    {
        Guid ApplicationGuid { get; }

        /// <summary>The compiled POU of the object; null when the application holds none of it.</summary>
        ICompiledPOU GetCompiledPOU(Guid objectGuid);
    }
}
