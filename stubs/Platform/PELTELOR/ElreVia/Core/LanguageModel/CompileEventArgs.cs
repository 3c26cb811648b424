// Stand-in for the IDE platform: names the application that was compiled.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompileEventArgs : EventArgs
    {
        public CompileEventArgs(Guid applicationGuid)
        {
            ApplicationGuid = applicationGuid;
        }

        public Guid ApplicationGuid { get; }
    }
}
