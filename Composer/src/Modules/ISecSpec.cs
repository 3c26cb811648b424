using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A section that a declaration may hold: whether it may stand more than once, its entries and its check.</summary>
    public interface ISecSpec : IEntrySpec
    {
        bool Multiple { get; }

        IEnumerable<IEntrySpec> Entries { get; }

        SecCheck Check { get; }
    }
}
