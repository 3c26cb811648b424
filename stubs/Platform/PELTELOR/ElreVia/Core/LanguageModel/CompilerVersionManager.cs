// Stand-in for the IDE platform: the compiler version manager; the compiler in use is the platform's
// own version (the stand-in has one compiler).
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompilerVersionManager : ICompilerVersionManager
    {
        public static readonly CompilerVersionManager Singleton = new CompilerVersionManager();

        public Version CompilerVersionToUse() => typeof(CompilerVersionManager).Assembly.GetName().Version;
    }
}
