using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>Builds the statements of a visualisation's generated language model.</summary>
    public class LanguageModelHelper
    {
        public LanguageModelHelper(ILanguageModelBuilder3 builder)
        {
            Builder = builder;
        }

        public ILanguageModelBuilder3 Builder { get; }

        /// <summary>A copy of the expression, to be placed in another statement.</summary>
        internal T Duplicate<T>(T expr) where T : IExprement => (T)Builder.DuplicateExprement(expr);

        /// <summary>An empty statement that carries a compiler message.</summary>
        public IStatement CreateMessageStatement(string stMessage, Severity severity, IExprementPosition position, bool bShowInErrorList)
        {
            IStatement statement = Builder.CreateEmptyStatement(position);
            if (bShowInErrorList)
                Builder.CreateCompilerMessage(position, statement, stMessage, severity, ShowAttribute.Errorlist);
            return statement;
        }

        /// <summary>An empty statement that carries a compiler message, at no place.</summary>
        public IStatement CreateMessageStatement(string stMessage, Severity severity, bool bShowInErrorList)
        {
            return CreateMessageStatement(stMessage, severity, null, bShowInErrorList);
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
