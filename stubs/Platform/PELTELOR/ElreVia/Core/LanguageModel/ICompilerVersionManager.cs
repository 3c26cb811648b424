// Stand-in for the IDE platform: the compiler version that a project is compiled with.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompilerVersionManager
    {
        bool CompilerVersionGreaterEq(int nMajor, int nMinor, int nServicePack, int nPatch);

        Version CompilerVersionToUse();

        event EventHandler<CompilerVersionChangedEventArgs> CompilerVersionChanged;
    }
}
