using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>Builds the statements of a visualisation's generated language model.</summary>
    internal class LanguageModelHelper
    {
        public LanguageModelHelper(ILanguageModelBuilder builder)
        {
            Builder = builder;
        }

        public ILanguageModelBuilder Builder { get; }

        /// <summary>An empty statement that carries a compiler message.</summary>
        public IStatement CreateMessageStatement(string stMessage, Severity severity, IExprementPosition position, bool bShowInErrorList)
        {
            IStatement statement = Builder.CreateEmptyStatement(position);
            if (bShowInErrorList)
                Builder.CreateCompilerMessage(position, statement, stMessage, severity, ShowAttribute.Errorlist);
            return statement;
        }

        /// <summary>The pragma condition that holds when every pool object that the code names is defined.</summary>
        public IExpression CreateCheckAllPoolObjectsDefined()
        {
            return Builder.CreateVariableExpression(null, "checkallpoolobjectsdefined");
        }

        public ISequenceStatement CreateSequenceStatement(params IStatement[] statements)
        {
            return Builder.CreateSequenceStatement(null, new System.Collections.Generic.List<IStatement>(statements));
        }
    }
}
