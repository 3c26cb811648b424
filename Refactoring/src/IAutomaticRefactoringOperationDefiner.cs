using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A plug-in's automatic refactorings: the contexts and operations it defines, and the pairs it offers.</summary>
    public interface IAutomaticRefactoringOperationDefiner
    {
        IEnumerable<KeyValuePair<Guid, string>> DefinedContexts { get; }

        IEnumerable<KeyValuePair<Guid, string>> DefinedOperations { get; }

        IEnumerable<KeyValuePair<Guid, Guid>> AvailableOperations { get; }
    }
}
