namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>What an automatic refactoring asked for did: nothing to do, or done.</summary>
    public enum AutomaticRefactoringQueryResult
    {
        Ok,
        RefactoringDone
    }
}
