using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The cross references of one object that a refactoring changes.</summary>
    public interface ICrossRefCollection : IEnumerable<ICrossReferenceNode>
    {
        int Count { get; }
    }
}
