using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The cross references of one object that a refactoring changes.</summary>
    public interface ICrossRefCollection : IEnumerable<ICrossReferenceNode>
    {
        int Count { get; }

        /// <summary>The operation that changes the name at the cross reference.</summary>
        IRefactoringOperation this[ICrossReferenceNode node] { get; }

        /// <summary>The cross references by their position id (ICrossReferenceNode.Position).</summary>
        IDictionary<long, ICrossRefCollection> SplitByPositionId();
    }
}
