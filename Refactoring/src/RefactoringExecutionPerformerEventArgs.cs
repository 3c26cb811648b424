using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The operations that a refactoring performs, as the supporters of the objects see them.</summary>
    public class RefactoringExecutionPerformerEventArgs : EventArgs
    {
        public RefactoringExecutionPerformerEventArgs(IEnumerable<IRefactoringOperation> operation)
        {
            Operation = operation;
        }

        public IEnumerable<IRefactoringOperation> Operation { get; }
    }
}
