/*
 * A generator element that returns its ST code text and the local variables it needs.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
    public interface IStStatement : IStGeneratorElement
    {
        IEnumerable<VarInfo> GetLocalVars();

        string GenerateST();
    }
}
