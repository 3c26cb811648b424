namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A change of the project that a refactoring makes.</summary>
    public interface IRefactoringOperation
    {
    }
}
