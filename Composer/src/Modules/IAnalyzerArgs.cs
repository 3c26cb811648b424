using System.Collections.Generic;
using PELTELOR.ElreVia.ApplicationComposerHelper;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What the checks of a module declaration get: where to put their messages and the compile information.</summary>
    public interface IAnalyzerArgs
    {
        IList<CMsg> Messages { get; }

        ICompileInfo3 CompileInfo { get; }
    }
}
