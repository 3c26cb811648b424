/*
 * Implements the expression interfaces as an empty expression that answers every query with a
 * neutral value. The only real work is in the constructor, which gives the expression a simple
 * long type built through the environment's language-model builder. Lookups return null, zero or
 * false, except IsConstant, which reports true. Error, warning, attribute and visitor calls are
 * accepted and do nothing.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.OnlineManager.ApplicationDataLoader
{
    internal partial class EmptyExpression : IExpression5, IExpression4, IExpression3, IExpression2, IExpression, IExprement
    {
        public EmptyExpression()
        {
            // Both casts must succeed: the manager must implement ILanguageModelManager21 and its
            // builder ILanguageModelBuilder5, or the CreateSimpleType call below fails on a null
            // builder.
            ILanguageModelBuilder5 builder = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).CreateLanguageModelBuilder() as ILanguageModelBuilder5;

            Type = builder.CreateSimpleType(TypeClass.Long);
        }

        #region IExpression
        public ISignature GetSignatureEx(IScope scope)
        {
            return null;
        }

        /// <summary>
        /// Returns true whatever the scope or bAllocatedOK, so callers treat the empty expression
        /// as a constant.
        /// </summary>
        public bool IsConstant(IScope scope, bool bAllocatedOK)
        {
            return true;
        }

        public IVariable GetVariable(IScope scope)
        {
            return null;
        }

        public ISignature GetSignature(IScope scope)
        {
            return null;
        }

        public int ScratchOffset
        {
            get { return 0; }
        }
        #endregion

        #region IExpression2 Members

        public bool IsStatement
        {
            get { return false; }
        }

        public bool IsLiteral
        {
            get { return false; }
        }

        public ILiteralValue Literal(IScope scope)
        {
            return null;
        }

        public IDataLocation DataLocation(IScope scope)
        {
            return null;
        }

        #endregion

        #region IExpression3 Members

        public ILiteralValue Literal(IPrecompileScope scope)
        {
            return null;
        }

        #endregion

        #region IExpression4 Members

        public ISourcePosition Position
        {
            get { return null; }
        }

        public IBreakpoint SetBreakpoint(int nOffset, byte bySize)
        {
            return null;
        }

        public IBreakpoint Breakpoint
        {
            get { return null; }
        }

        #endregion

        #region IExprement
        public ICodeGeneratorAttributes CGAttributes
        {
            get { return null; }
            // The assigned value is discarded, so the getter keeps returning null.
            set { }
        }

        /// <summary>
        /// The message is dropped and no error is recorded.
        /// </summary>
        public void AddError(string stError)
        {

        }

        public void AddWarning(string stWarning)
        {

        }
        #endregion

        #region IExpression5 Members

        /// <summary>
        /// The visitor is never called, so a traversal gets nothing from this node.
        /// </summary>
        public void AcceptVisitor(IExprVisitor visitor)
        {

        }

        #endregion
    }
}
