namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The insertion of a variable into a declaration.</summary>
    public interface IRefactoringAddVariableOperation : IRefactoringOperation
    {
    }
}
