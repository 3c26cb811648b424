namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The removal of a variable from a declaration.</summary>
    public interface IRefactoringRemoveVariableOperation : IRefactoringOperation
    {
    }
}
