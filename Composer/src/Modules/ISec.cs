using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A section of a module declaration (SEC NAME [: TARGET] ... END_SEC).</summary>
    public interface ISec : IEntry
    {
        SecSyn SecSyn { get; }

        IList<IEntry> Entries { get; }
    }
}
