// Stand-in for the IDE platform: tells which compiler version the projects are compiled with.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompilerVersionManager
    {
        Version CompilerVersionToUse();
    }
}
