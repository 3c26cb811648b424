using System;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The place that the user works in (an editor, the project tree), as a refactoring sees it.</summary>
    public interface IRefactoringCommandContext
    {
        RefactoringContextType GetRefactoringContext(out Guid objGuid, out string stName);
    }
}
