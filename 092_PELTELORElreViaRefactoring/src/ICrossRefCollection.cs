using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The cross references of one object that a refactoring changes.</summary>
    public interface ICrossRefCollection : IEnumerable<ICrossReferenceNode>
    {
        int Count { get; }

        /// <summary>The operation that a reference is to be changed by.</summary>
        object this[ICrossReferenceNode node] { get; }

        /// <summary>The references grouped by their position id (the line id without the offset).</summary>
        IDictionary<long, ICrossRefCollection> SplitByPositionId();
    }
}
