namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>The declaration part of a POU or of a variable list.</summary>
    public interface IVarDeclObject : PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelSnippetProvider, PELTELOR.ElreVia.Core.Objects.IEmbeddedObject
    {
        /// <summary>Adds the variable to the section of its scope and flags.</summary>
        void Declare(IVarDeclaration declaration);
    }
}
