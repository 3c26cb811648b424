using System;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>An automatic refactoring operation (for example a rename in an editor).</summary>
    public interface IAutomaticRefactoringOperationInfo
    {
        Guid Guid { get; }
    }
}
