namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of an object that provides declarations to the language model (a cam).</summary>
    public interface IRefactoringRenameLanguageModelProvidingObjectOperation : IRefactoringRenameOperation
    {
        /// <summary>The object that is renamed.</summary>
        Core.Objects.IMetaObjectStub MetaObjectStub { get; }
    }
}
