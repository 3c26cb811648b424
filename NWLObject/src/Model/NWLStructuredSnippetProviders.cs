using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// The structured declaration of the networks, for a builder of the fifth version. The platform
    /// has no such builder (NWLImplementationObject then gives no structured snippet), so this
    /// makes none either: its result stays null.
    /// </summary>
    public class NWLStructuredDeclarationSnippetProvider : NWLItemProcessor
    {
        public NWLStructuredDeclarationSnippetProvider(ILanguageModelBuilder5 builder, IObject owner, SnippetParams snippetParams)
        {
        }

        public bool AttributeInstanceVarDeclared
        {
            get { return false; }
        }

        public ISequenceStatement Result
        {
            get { return null; }
        }

        public override void VisitItem(INWLItem inwlItem)
        {
        }
    }

    /// <summary>The structured implementation of the networks (see NWLStructuredDeclarationSnippetProvider).</summary>
    public class NWLStructuredImplementationSnippetProvider : NWLItemProcessor
    {
        public NWLStructuredImplementationSnippetProvider(ILanguageModelBuilder5 builder, IObject owner, SnippetParams snippetParams)
        {
        }

        public ISequenceStatement Result
        {
            get { return null; }
        }

        public override void VisitItem(INWLItem inwlItem)
        {
        }
    }
}
