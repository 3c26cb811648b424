using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>
    /// One run of a generator over the top-level module instances of a project: Check first, then Do.
    /// Do hands back what undoes its work, which the composer runs before the next generation.
    /// </summary>
    public interface IGenerator
    {
        bool Check(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel, IGenericObject storedData);

        bool Do(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel, ref IGenericObject storedData, out ICleanupAction cleanup);
    }
}
