using System;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A context in which automatic refactorings are configured (for example an editor).</summary>
    public interface IAutomaticRefactoringOperationContext
    {
        Guid Guid { get; }
    }
}
