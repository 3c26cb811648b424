// Stand-in for the IDE platform: a later version of the language model manager.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager21 : ILanguageModelManager
    {
        /// <summary>A builder of expressions and statements that belong to no object.</summary>
        ILanguageModelBuilder CreateLanguageModelBuilder();
    }
}
