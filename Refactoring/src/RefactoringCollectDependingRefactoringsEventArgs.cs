using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The operations of a refactoring, to which the providers add those that depend on them.</summary>
    public class RefactoringCollectDependingRefactoringsEventArgs : EventArgs
    {
        private readonly List<IRefactoringOperation> _operations;

        public RefactoringCollectDependingRefactoringsEventArgs(IEnumerable<IRefactoringOperation> operations)
        {
            _operations = new List<IRefactoringOperation>(operations);
        }

        /// <summary>The operations so far, those added included.</summary>
        public IEnumerable<IRefactoringOperation> Operation => _operations;

        public void AddOperation(IRefactoringOperation operation)
        {
            _operations.Add(operation ?? throw new ArgumentNullException(nameof(operation)));
        }
    }
}
