namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The new order of the variables of a declaration.</summary>
    public interface IRefactoringReorderVariablesOperation : IRefactoringOperation
    {
    }
}
