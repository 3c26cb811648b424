// Stand-in for the IDE platform: the compiler version that projects are compiled with; a device's
// target setting "compiler-version" sets it for its build.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{C1D84E27-5A93-4B6F-8E02-7F3B9A1D6C40}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager")]
    public class CompilerVersionManager : ICompilerVersionManager6
    {
        public event EventHandler<CompilerVersionChangedEventArgs> CompilerVersionChanged;

        private static readonly Version s_default = new Version(3, 5, 19, 0);

        public Version Version
        {
            get
            {
                string st = TargetSettingsProvider.Current?.GetValue("compiler-version");
                return st == null ? s_default : new Version(st);
            }
        }

        public Version CompilerVersionToUse() => Version;

        public bool CompilerVersionGreaterEq(int nMajor, int nMinor, int nServicePack, int nPatch)
        {
            return Version >= new Version(nMajor, nMinor, nServicePack, nPatch);
        }
    }
}
