using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.VarDeclObject;
using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerAlarmGenerator
{
    /// <summary>
    /// Functions and properties of <c>IComposerHelper</c>, <c>IModuleHelpers3</c>,
    /// <c>ICompileHelpers</c>, <c>ICompileInfo3</c>, <c>IDefSpecFactory3</c>,
    /// and <c>IDefTypeFactory2</c>.
    /// </summary>
    public static class ACH
    {
        private static IComposerHelper s_Helper;
        private static IModuleHelpers3 s_MH;
        private static ICompileHelpers s_CH;
        private static ICompileInfo3 s_CI;
        private static IDefSpecFactory3 s_SpecFactory;
        private static IDefTypeFactory2 s_TypeFactory;
        private static IPreCompileUtilities4 s_PCU;

        /// <summary>
        /// Provides <see cref="IComposerHelper">IComposerHelper</see> object.
        /// </summary>
        public static IComposerHelper Helpers
        {
            get { return s_Helper; }
            // All other helpers come from this setter; until it has run, every accessor returns
            // null. The casts throw if the host supplies older interface versions.
            set
            {
                s_Helper = value;
                s_MH = (IModuleHelpers3)s_Helper.ModuleHelpers;
                s_CH = s_Helper.CompileHelpers;
                s_CI = (ICompileInfo3)(s_CH.GetCompileInfo());
                s_SpecFactory = (IDefSpecFactory3)(s_Helper.DefSpecFactory);
                s_TypeFactory = (IDefTypeFactory2)(s_Helper.DefTypeFactory);
                // The precompile utilities come from the component system, not from the composer
                // helper.
                InstanceFactory defComp = ComponentManager.Singleton.InstanceFactory;
                ILanguageModelUtilities luCore = (ILanguageModelUtilities)
                    defComp.GetSystemInstance(typeof(ILanguageModelUtilities).FullName);
                s_PCU = (IPreCompileUtilities4)luCore.PreCompileUtils;
            }
        }

        /// <summary>
        /// Provides <see cref="IPreCompileUtilities">IPreCompileUtilities</see> object is provided.
        /// </summary>
        public static IPreCompileUtilities4 PCU
        {
            get { return s_PCU; }
        }

        /// <summary>
        /// Provides <see cref="IModuleHelpers3">IModuleHelpers3</see> object.
        /// </summary>
        public static IModuleHelpers3 MH
        {
            get { return s_MH; }
        }
        /// <summary>
        /// Provides <see cref="ICompileHelpers">ICompileHelpers</see> object.
        /// </summary>
        public static ICompileHelpers CH
        {
            get { return s_CH; }
        }
        /// <summary>
        /// Provides <see cref="ICompileInfo3">ICompileInfo3</see> object.
        /// </summary>
        public static ICompileInfo3 CI
        {
            get { return s_CI; }
        }
        /// <summary>
        /// Provides <see cref="IDefSpecFactory3">IDefSpecFactory3</see> object.
        /// </summary>
        public static IDefSpecFactory3 SF
        {
            get { return s_SpecFactory; }
        }
        /// <summary>
        /// Provides <see cref="IDefTypeFactory2">IDefTypeFactory2</see> object.
        /// </summary>
        public static IDefTypeFactory2 TF
        {
            get { return s_TypeFactory; }
        }

        /// <summary>
        /// Alternative way to access LanguageModelManager.
        /// </summary>
        public static ILanguageModelManager LMM
        {
            get { return SystemInstances.LanguageModelMgr; }
        }

        public static readonly Guid GUID_LANGUAGEMODELUTILS =
            new Guid("{1C9DCA7D-434A-4a1f-8DDC-0180B852AAE9}");

    }

    /// <summary>
    /// This visitor goes through the alarm expression tree and
    /// + Checks if the expression is not using special/deactivated expressions.
    /// + Checks if the variable names (local & global visible) are valid.
    /// + Converts the expressions from UMK syntax to CFC syntax.
    /// </summary>
    public abstract class AlarmStandardVisitor : IExprVisitor
    {
        /// <summary>
        /// Starts false through default initialisation; a derived constructor must set it to true
        /// before visiting.
        /// </summary>
        public bool m_bOK;
        public string m_stError;
        public abstract void visit(IVariableExpression variable);
        public abstract void visit(IIndexAccessExpression indexaccess);
        public abstract void visit(ICompoAccessExpression compo);

        /// <summary>
        /// Flag if the preparation was successful, i.e.
        /// + No special, deactivated expressions
        /// + All variables are known
        /// + Converted successfully
        /// </summary>
        public bool IsPreparationOK
        { get { return m_bOK; } }

        /// <summary>
        /// Error text in case of non-successful preparation
        /// </summary>
        public string ErrorText
        { get { return m_stError; } }

        /// <summary>
        /// <c>WHILE</c> is not allowed.
        /// </summary>
        public void visit(IWhileStatement whilst)
        { SetError(); }

        /// <summary>
        /// <c>REPEAT</c> is not allowed.
        /// </summary>
        public void visit(IRepeatStatement repeat)
        { SetError(); }

        /// <summary>
        /// <c>FOR</c> is not allowed.
        /// </summary>
        public void visit(IForStatement forloop)
        { SetError(); }

        /// <summary>
        /// <c>EXIT</c> is not allowed.
        /// </summary>
        public void visit(IExitStatement exit)
        { SetError(); }

        /// <summary>
        /// <c>CONTINUE</c> is not allowed.
        /// </summary>
        public void visit(IContinueStatement cont)
        { SetError(); }

        /// <summary>
        /// This will never happen.
        /// </summary>
        public void visit(ISequenceStatement seq)
        { SetError(); }

        /// <summary>
        /// <c>:=</c> is not allowed.
        /// </summary>
        public void visit(IAssignmentExpression assign)
        { SetError(); }

        /// <summary>
        /// <c>IF</c> is not allowed.
        /// </summary>
        public void visit(IIfStatement ifst)
        { SetError(); }

        /// <summary>
        /// <c>RETURN</c> is not allowed.
        /// </summary>
        public void visit(IReturnStatement returnst)
        { SetError(); }

        /// <summary>
        /// <c>GOTO</c> is not allowed.
        /// </summary>
        public void visit(IJumpStatement gotost)
        { SetError(); }

        /// <summary>
        /// Label is not allowed.
        /// </summary>
        public void visit(ILabelStatement label)
        { SetError(); }

        /// <summary>
        /// <c>THIS</c> is not allowed.
        /// </summary>
        public void visit(IThisExpression thisexp)
        { SetError(); }

        /// <summary>
        /// <c>BASE</c> is not allowed.
        /// </summary>
        public void visit(IBaseExpression baseexp)
        { SetError(); }
        public void visit(ICaseRangeExpression caserange)
        { SetError(); }
        public void visit(ICaseLabelStatement caselabel)
        { SetError(); }
        public void visit(ICaseStatement casest)
        { SetError(); }
        public void visit(IBreakPointStatement bpstate)
        { SetError(); }
        public void visit(IDefineReference defref)
        { SetError(); }
        public void visit(IVariableReference varref)
        { SetError(); }
        public void visit(ITypeReference typeref)
        { SetError(); }
        public void visit(IPouReference pouref)
        { SetError(); }
        public void visit(IDefinedExpression defexp)
        { SetError(); }
        public void visit(IPragmaOperatorExpression popexp)
        { SetError(); }
        public void visit(IPragmaIfStatement pifst)
        { SetError(); }
        public void visit(IDefineStatement defstate)
        { SetError(); }
        public void visit(IHasTypeExpression hastype)
        { SetError(); }
        public void visit(IHasAttributeExpression hasattribute)
        { SetError(); }
        public void visit(IHasValueExpression hasvalue)
        { SetError(); }
        public void visit(IPragmaAssertion assertion)
        { SetError(); }
        /// <summary>
        /// Any construct that is not allowed clears the success flag, and every such error gives
        /// the same message text.
        /// </summary>
        private void SetError()
        {
            m_stError = Strings.Err_NotAllowedExpression;
            m_bOK = false;
        }

        /// <summary>
        /// Literal is allowed, but no change.
        /// </summary>
        public void visit(ILiteralExpression literal)
        {
        }

        /// <summary>
        /// Address is allowed, but no change.
        /// </summary>
        public void visit(IAddressExpression address)
        {
        }

        /// <summary>
        /// Global is allowed, but no change.
        /// </summary>
        public void visit(IGlobalScopeExpression globexp)
        {
        }

        /// <summary>
        /// Empty is allowed, but no change.
        /// </summary>
        public void visit(IEmptyStatement empty)
        {
        }

        /// <summary>
        /// Comment is allowed, but no change.
        /// </summary>
        public void visit(ICommentStatement comment)
        {
        }

        /// <summary>
        /// Pragma is allowed, but no change.
        /// </summary>
        public void visit(IPragmaStatement pragma)
        {
        }

        /// <summary>
        /// Expression is treated as operator or function call.
        /// </summary>
        public void visit(IExpressionStatement expstat)
        {
            // The expression of the statement is visited.
            expstat.Expr.AcceptVisitor(this);
        }

        /// <summary>
        /// Function call checks in and out variables...
        /// </summary>
        public void visit(ICallExpression call)
        {
            // In
            foreach (IExpression exp in call.InputAssigns)
            {
                exp.AcceptVisitor(this);
            }
            // Out
            foreach (IExpression exp in call.OutputAssigns)
            {
                exp.AcceptVisitor(this);
            }
        }

        /// <summary>
        /// Operator checks each operand...
        /// </summary>
        public void visit(IOperatorExpression op)
        {
            foreach (IExpression exp in op.Operands)
            {
                exp.AcceptVisitor(this);
            }
        }

        /// <summary>
        /// Convertion checks motherexpression...
        /// </summary>
        public void visit(IConversionExpression conv)
        {
            conv.Exp.AcceptVisitor(this);
        }

        /// <summary>
        /// Dereferencing checks base expression...
        /// </summary>
        public void visit(IDeRefAccessExpression deref)
        {
            deref.Base.AcceptVisitor(this);
        }
    }

    /// <summary>
    /// Checks the variable names and converts the variables from UMK syntax to CFC syntax.
    /// </summary>
    public class AlarmExpressionPreparer : AlarmStandardVisitor
    {
        private int m_nProj;                // Primary project
        private IModuleInstance m_Inst;
        private IMDecl m_MDecl;
        private string m_stExpr;
        
        /// <summary>
        /// nProj is stored but not read by the shown members.
        /// </summary>
        public AlarmExpressionPreparer(int nProj, IModuleInstance inst, IMDecl mdecl, string stExpr)
        {
            m_bOK = true;
            m_stError = "";
            m_MDecl = mdecl;
            m_stExpr = stExpr;
            m_Inst = inst;
            m_nProj = nProj;
        }

        /// <summary>
        /// In case of successful preparation provides the converted alarm expression.
        /// </summary>
        public string PreparedExpression
        { get { return m_stExpr; } }

        /// <summary>
        /// <c>IVariableExpression</c>s variable names are checked and converted.
        /// </summary>
        public override void visit(IVariableExpression variable)
        {
            ConvertExpression(variable);
        }

        /// <summary>
        /// <c>IIndexAccessExpression</c>s variable names are checked and converted.
        /// </summary>
        public override void visit(IIndexAccessExpression indexaccess)
        {
            ConvertExpression(indexaccess);
        }

        /// <summary>
        /// <c>ICompoAccessExpression</c>s variable names are checked and converted.
        /// </summary>
        public override void visit(ICompoAccessExpression compo)
        {
            ConvertExpression(compo);
        }

        /// <summary>
        /// Checks the variable name provided in the expression and converts the 
        /// variable from UMK syntax to CFC syntax.
        /// </summary>
        public void ConvertExpression(IExpression expr)
        {
            // Every occurrence of the name in the expression is replaced where it stands as a whole
            // name (not inside a longer name, nor after a "." of a path already written).
            string str = expr.ToString();
            IInstanceAccess var = ParseInstanceAccess(str);
            // Check environment
            if (ACH.CH.FindVar(m_MDecl.ImplementedBy, var) == null)
            {
                // Constants will be replaced as they are not physical variables.
                string stEvalConstant = EvaluateConstantExpression(str, m_MDecl);
                // Neither a variable nor a constant, so preparation fails and the expression is
                // left as it is.
                if (stEvalConstant == null)
                {
                    m_stError = string.Format(Strings.Err_NotSupportedVariableOrConstant_1, str);
                    m_bOK = false;
                    return;
                }
                // Replace e.g. "PI" by "3.14159265359"
                m_stExpr = ReplaceName(m_stExpr, expr.ToString(), stEvalConstant);
                // A constant is inlined, so it gets no instance path prefix.
                return;
            }
            // UMK is relative toward the module instance while CFC is relative to the project  
            if (m_Inst != null)
            {
                // The final argument is passed as true.
                string stInstPath = ACH.Helpers.GeneratorHelpers.GetInstFBPath(
                    ACH.Helpers.ModuleHelpers.GetModuleRepository(), m_Inst, true);
                // IEC 61131-3 uses the "." instance separator.
                m_stExpr = ReplaceName(m_stExpr, expr.ToString(), stInstPath + "." + expr.ToString());
            }
        }

        private static string ReplaceName(string stExpr, string stName, string stBy)
        {
            return System.Text.RegularExpressions.Regex.Replace(stExpr, @"(?<![\w.])" + System.Text.RegularExpressions.Regex.Escape(stName) + @"(?!\w)", stBy.Replace("$", "$$"));
        }

        /// <summary>
        /// Returns null when the text is not a valid instance path.
        /// </summary>
        public static IInstanceAccess ParseInstanceAccess(string str)
        {
            IDefType deftype = ACH.TF.GetDefTypeInstancePath();
            IParserArgs args = ACH.SF.CreateParserArgs(str);
            object wert;
            if (deftype.Parse(args, out wert))
            {
                return wert as IInstanceAccess;
            }
            return null;
        }

        /// <summary>
        /// Evaluates a constant expression and returns the resulting literal or null in case of error.
        /// </summary>
        public static string EvaluateConstantExpression(string stExpr, IMDecl mdecl)
        {
            // The project handle is passed as both context projects, with the object that
            // implements the module description.
            IConstantEvaluator ce = ACH.PCU.CreateConstantEvaluator(
                ACH.PCU.CreateContext3(mdecl.ImplementedBy.Pos.ProjectHandle, mdecl.ImplementedBy.Pos.ProjectHandle, 
                    mdecl.ImplementedBy.Pos.ObjectGuid, ACH.PCU.CreateLibInfo())
                );
            ILiteralValue litval = null;
            // An evaluation exception is treated the same as a null result.
            try
            {
                litval = ce.Evaluate(stExpr);
            }
            catch
            {
                litval = null;
            }
            if (litval == null)
            {
                return null;
            }
            IConverterToIEC3 converter = (IConverterToIEC3)ACH.LMM.GetConverterToIEC(
                true, true, DisplayMode.IEC);
            // String literals are returned without IEC formatting. Real values are formatted as
            // REAL, signed values as INT and unsigned values as UINT; any other kind of literal
            // gives null.
            switch (litval.KindOf)
            {
                case KindOfLiteral.STRING:
                    return litval.String;
                case KindOfLiteral.BOOL:
                    return converter.GetBoolean(litval.Bool);
                case KindOfLiteral.REAL:
                    return converter.GetReal(litval.Float, TypeClass.T_REAL);
                case KindOfLiteral.INTEGER:
                    return converter.GetInteger(litval.SignedLong, TypeClass.T_INT);
                case KindOfLiteral.UNSIGNED:
                    return converter.GetInteger(litval.UnsignedLong, TypeClass.T_UINT);
            }

            return null;
        }
    }

    /// <summary>
    /// Class to create <c>VarDecl</c> in Alarm Visu Declaration.
    /// </summary>
    public class VarDecl : IVarDeclaration2
    {
        private string m_stName;
        private string m_stType;
        private VarDeclarationScope m_Scope;

        public VarDecl(string stName, string stType, VarDeclarationScope scope)
        {
            m_stName = stName;
            m_stType = stType;
            m_Scope = scope;
        }

        /// <summary>
        /// Provides empty array of pragmas.
        /// </summary>
        public string[] Pragmas
        {
            // A new empty array is returned on every call.
            get { return new List<string>().ToArray(); }
        }

        public VarDeclarationScope Scope
        { get { return m_Scope; }}

        public string Name
        { get { return m_stName; } }

        public string Type
        { get { return m_stType; } }

        public string InitValue
        { get { return null; } }

        public string Address
        { get { return null; } }

        public string Comment
        { get { return null; } }

        public VarDeclarationFlags Flags
        { get { return VarDeclarationFlags.None; } }
    }

    /// <summary>
    /// Common Code for the <c>IUndoableAction</c>s of the object manager
    /// </summary>
    /// <typeparam name="T">Eg. TextList</typeparam>
    /// <typeparam name="S">Eg. TextNode</typeparam>
    class UndoStateObjAction<T, S> : IUndoableAction
        where T : IObject
    {
        private int m_nProj;
        private Guid m_gdObj;
        private Fun1<T, S> m_redo;
        private Proc2<T, S> m_undo;
        private S m_state;
        private string m_stDescription;

        /// <summary>
        /// Note:   The <c>Undo</c> / <c>Redo</c> operation will throw a Exception if the changed
        ///         object has been deleted meanwhile.
        /// </summary>
        public UndoStateObjAction(int nProj, Guid gdObj, Fun1<T, S> redo, Proc2<T, S> undo, string stDescription)
        {
            m_nProj = nProj;
            m_gdObj = gdObj;
            m_redo = redo;
            m_undo = undo;
            m_state = default(S);
            m_stDescription = stDescription;
        }

        /// <summary>
        /// Description of the undo operation
        /// </summary>
        public string Description
        {   get { return m_stDescription; } }

        /// <summary>
        /// Applies the undo function to the object with the stored state.
        /// </summary>
        /// <returns>
        /// null
        /// </returns>
        public object Undo()
        {
            // Undo throws if the object has been deleted; unlike UndoObjAction, it does not check
            // whether the object exists.
            T text = GH.Resolve<T>(m_nProj, m_gdObj);
            using (ModifyObjectWrapper<T> mow = new ModifyObjectWrapper<T>(text))
            {
                // Undo depends on a state set by an earlier Redo; before that, it receives
                // default(S).
                m_undo(mow.Obj, m_state);
            }
            return null;
        }

        /// <summary>
        /// Applies the redo function to the object and stores the resulting state.
        /// </summary>
        /// <returns>
        /// null
        /// </returns>
        public object Redo()
        {
            T text = GH.Resolve<T>(m_nProj, m_gdObj);
            using (ModifyObjectWrapper<T> mow = new ModifyObjectWrapper<T>(text))
            {
                // The captured state is replaced on every redo, so each undo restores what the
                // last redo recorded.
                m_state = m_redo(mow.Obj);
            }
            return null;
        }

        /// <summary>
        /// No merging.
        /// </summary>
        public bool Merge(IUndoableAction action)
        {
            return false;
        }
    }

    /// <summary>
    /// Common Code for the <c>IUndoableAction</c>s of the object manager
    /// but without any state.
    /// </summary>
    /// <typeparam name="T">Eg. TextList</typeparam>
    class UndoObjAction<T> : IUndoableAction
        where T : IObject
    {
        private int m_nProj;
        private Guid m_gdObj;
        private Proc1<T> m_redo;
        private Proc1<T> m_undo;
        private string m_stDescription;

        /// <summary>
        /// Note:   The <c>Undo</c> / <c>Redo</c> operation does nothing if the changed
        ///         object has been deleted meanwhile.
        /// </summary>
        public UndoObjAction(int nProj, Guid gdObj, Proc1<T> redo, Proc1<T> undo, string stDescription)
        {
            m_nProj = nProj;
            m_gdObj = gdObj;
            m_redo = redo;
            m_undo = undo;
            m_stDescription = stDescription;
        }

        /// <summary>
        /// Description of the undo operation
        /// </summary>
        public string Description
        {   get { return m_stDescription; } }

        /// <summary>
        /// Applies the undo function to the object, if it still exists.
        /// </summary>
        /// <returns>
        /// null
        /// </returns>
        public object Undo()
        {
            // A deleted object makes the action do nothing instead of throwing.
            if (!GH.OM.ExistsObject(m_nProj, m_gdObj))
            {
                return null;
            }
            T text = GH.Resolve<T>(m_nProj, m_gdObj);
            using (ModifyObjectWrapper<T> mow = new ModifyObjectWrapper<T>(text))
            {
                m_undo(mow.Obj);
            }
            return null;
        }

        /// <summary>
        /// Applies the redo function to the object, if it still exists.
        /// </summary>
        /// <returns>
        /// null
        /// </returns>
        public object Redo()
        {
            if (!GH.OM.ExistsObject(m_nProj, m_gdObj))
            {
                return null;
            }
            T text = GH.Resolve<T>(m_nProj, m_gdObj);
            using (ModifyObjectWrapper<T> mow = new ModifyObjectWrapper<T>(text))
            {
                m_redo(mow.Obj);
            }
            return null;
        }

        /// <summary>
        /// No merging.
        /// </summary>
        public bool Merge(IUndoableAction action)
        {
            return false;
        }
    }

    [TypeGuid("{AE80F1E4-02EA-4B54-ADAE-D17711F59076}")]
    [StorageVersion("3.5.4.0")]
    public class CleanupList : GenericObject2, ICleanupAction
    {
        [StorageVersion("3.5.4.0")]
        [StorageIgnorable]
        [DefaultSerialization("Cleanups")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        private List<ICleanupAction> m_Cleanups;

        public CleanupList()
        {
            m_Cleanups = new List<ICleanupAction>();
        }

        public void Add(ICleanupAction cleanup)
        {
            m_Cleanups.Add(cleanup);
        }

        public void Clean()
        {
            // Go backwards
            foreach (ICleanupAction cleanup in Fun.Reversed(m_Cleanups))
            {
                cleanup.Clean();
            }
        }
    }

    /// <summary>
    /// Used for the <c>ModifyObject</c> state of the <c>IObjectManager</c>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ModifyObjectWrapper<T> : IDisposable
    {
        /// <summary>
        /// Opens the object for writing on construction and commits it on Dispose, so it must be
        /// used in a using block.
        /// </summary>
        private int m_nProj;
        private Guid m_gdObj;
        private T m_Obj;

        public ModifyObjectWrapper(T userObj)
        {
            // The object passed in must be an IObject; otherwise this line throws
            // NullReferenceException.
            IObject o = userObj as IObject;
            m_nProj = o.MetaObject.ProjectHandle;
            m_gdObj = o.MetaObject.ObjectGuid;
            // The write copy is resolved again by project and GUID; callers must modify Obj, not
            // the object they passed in.
            m_Obj = GH.ResolveW<T>(m_nProj, m_gdObj);
        }

        public T Obj
        {  get { return m_Obj; } }

        public void Dispose()
        {
            // The commit also runs when the using block ends through an exception, so partial
            // changes are still committed.
            GH.Commit(m_Obj as IObject);
        }
    }
}
