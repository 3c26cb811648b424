using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The operations of a refactoring, to which the plug-ins add those that depend on them.</summary>
    public class RefactoringCollectDependingRefactoringsEventArgs : EventArgs
    {
        private readonly List<IRefactoringOperation> _operations;

        public RefactoringCollectDependingRefactoringsEventArgs(IEnumerable<IRefactoringOperation> operations)
        {
            _operations = new List<IRefactoringOperation>(operations);
        }

        /// <summary>The operations, the added ones last.</summary>
        public IList<IRefactoringOperation> Operation => _operations;

        public void AddOperation(IRefactoringOperation operation)
        {
            _operations.Add(operation);
        }
    }
}
