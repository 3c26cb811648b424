using System;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>Renames a variable of an object together with its uses, when the user agrees.</summary>
    public interface IAutomaticRefactoringHelper2
    {
        AutomaticRefactoringQueryResult TryQueryAndPerformRenameOfVariable(Guid contextGuid, Guid operationGuid, int nProjectHandle,
            Guid objectGuid, Guid signatureGuid, string stOldName, string stNewName);
    }
}
