/*
 * Walks a box tree as a visitor and reduces it to one pass/fail flag, which the caller reads
 * through Result after visiting the root. The flag starts true. It is cleared by any of these: a
 * rising or falling edge trigger on a box, operand, assignment, box input or box output; an active
 * enable on a box; a function or operator call with more than one output; an instance whose
 * identifier info has no type; an input negation that cannot be inlined; or a demux, mux or
 * parallel node. Box and assignment visits recurse into their inputs and right-hand value. Once
 * the flag is false, box, operand and assignment visits return at once.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// Visitor to determine if a Box Tree can be converted to IL.
    /// Every non-graphical element is allowed, but edge triggers are prohibited, as there is no way to express
    /// those in IL.
    /// </summary>
	public class BoxTreeCanConvertIL : IBoxTreeVisitor4, IBoxTreeVisitor3, IBoxTreeVisitor2, IBoxTreeVisitor
	{
		/// <summary>
		/// Starts true and only ever goes from true to false, so the first failing node decides the
		/// outcome.
		/// </summary>
		private bool _bResult;
        /// <summary>
        /// Object id passed to the language model to look up the signature and identifier info for
        /// instance expressions.
        /// </summary>
        private Guid _guidObject;

        public BoxTreeCanConvertIL(Guid guidObject)
        {
            _bResult = true;
            _guidObject = guidObject;
        }

        /// <summary>
        /// Operands and assignments always pass, and so does any box that is not operator-like. For
        /// an operator-like box, each input from index 1 onward that has IFlags2 is checked. The
        /// check fails if that input is negated, by its own flag or by the box's input flag, and
        /// the operator is not AND, OR or XOR. Passing inputs are checked recursively. For example,
        /// an AND box with a negated second input passes, while any other operator with the same
        /// negation fails. Index 0 is never checked.
        /// </summary>
        private bool CanInlineNegate(IBoxTree ibt)
        {
            if (ibt is IBoxTreeOperand)
            {
                return true;
            }
            if (ibt is IBoxTreeAssign)
            {
                return true;
            }
            if (ibt is IBoxTreeBox)
            {
                IBoxTreeBox btb = ibt as IBoxTreeBox;
                IBoxTree[] array = btb.InputItemList;
                IBoxTreeBox6 btb6 = btb as IBoxTreeBox6;
                bool bIsBooleen = true;
                if (Common.OperatorLikeCall(btb))
                {
                    Operator op = Common.GetOperator(btb.BoxType);
                    bIsBooleen = (op == Operator.operAND) || (op == Operator.operOR) || (op == Operator.operXOR);

                    for (int i = 1; i < array.Length; i++)
                    {
                        if (array[i].Flags is IFlags2)
                        {
                            if ((((IFlags2)array[i].Flags).Negation2 || (btb6 != null && btb6.InputFlags[i].Negation2)) && !bIsBooleen)
                            {
                                return false;
                            }
                            if (!(CanInlineNegate(array[i])))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

		#region IBoxTreeVisitor Members

        public void VisitBox(IBoxTreeBox ibtb)
        {
            if (!_bResult)
                return;
            if (ibtb.Flags.Rtrig || ibtb.Flags.Ftrig)
            {
                _bResult = false;
                return;
            }
            if (ibtb.CallType == Operator.operFUNCTIONCALL || ibtb.CallType == Operator.operOPERATORCALL)
            {
                if (ibtb.Outputs.List.Length > 1)
                {
                    _bResult = false;
                    return;
                }
            }

            // An instance call needs resolvable type info for its expression in the precompile
            // context of the object, otherwise the tree is rejected.
            if (ibtb.Instance != null && ibtb.Instance.OperandExpr != null)
            {
                IPreCompileContext preContext;
                APEnvironment.LanguageModelMgr.FindSignature(_guidObject, out preContext);
                IIdentifierInfo[] idInfo = preContext.GetIdentifierInfo(_guidObject, ibtb.Instance.OperandExpr);
                if (idInfo == null || idInfo.Length == 0 || (idInfo.Length != 0 && idInfo[0].Type == null))
                {
                    _bResult = false;
                    return;
                }
            }

            bool bEn = Common.GetEnByPropertyOrParam(ibtb);
            bool bEno = Common.GetEnoByPropertyOrParam(ibtb);
            // An enabled box is rejected, because the visitor treats an EN input as having no IL
            // form.
            if (bEn)
            {
                _bResult = false;
                return;
            }
            IBoxTree[] array = ibtb.InputItemList;
            IOperand[] outputs = ibtb.Outputs.List;
            for (int i = 0; i < outputs.Length; i++)
            {
                if (outputs[i] != null)
                {
                    if (outputs[i].Flags.Rtrig || outputs[i].Flags.Ftrig)
                    {
                        _bResult = false;
                        return;
                    }
                }
            }
            // Negation rules are checked on the whole subtree below this box, not only its direct
            // inputs.
            if (!CanInlineNegate(ibtb))
            {
                _bResult = false;
                return;
            }
            IBoxTreeBox6 btb6 = ibtb as IBoxTreeBox6;
            // Each input is checked for box-level edge flags before it is visited. The first
            // failure stops the loop, so later inputs are not visited.
            for (int i = 0; i < array.Length; i++)
            {
                if (btb6 != null && (btb6.InputFlags[i].Rtrig || btb6.InputFlags[i].Ftrig))
                {
                    _bResult = false;
                    return;
                }
                array[i].Visit(this);
            }
        }

        public void VisitOperand(IBoxTreeOperand ibto)
        {
            if (!_bResult)
                return;
            if (ibto.Flags.Rtrig || ibto.Flags.Ftrig)
            {
                _bResult = false;
                return;
            }
        }

        public void VisitAssign(IBoxTreeAssign ibta)
        {
            if (!_bResult)
                return;
            if (ibta.Flags.Rtrig || ibta.Flags.Ftrig)
            {
                _bResult = false;
                return;
            }
            IOperand[] outputs = ibta.Outputs.List;
            for (int i = 0; i < outputs.Length; i++)
            {
                if (outputs[i] != null)
                {
                    if (outputs[i].Flags.Rtrig || outputs[i].Flags.Ftrig)
                    {
                        _bResult = false;
                        return;
                    }
                }
            }
            ibta.RValue.Visit(this);
        }

        #endregion

        /// <summary>
        /// Meaningful only after the root node has been visited.
        /// </summary>
        public bool Result
        {
            get
            {
                return _bResult;
            }
        }
        
        #region IBoxTreeVisitor3 Members

        /// <summary>
        /// Demux, mux and parallel nodes always clear the flag, whatever state it is in.
        /// </summary>
        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            _bResult = false;
        }

        public void VisitMux(IBoxTreeMux ibtm)
        {
            _bResult = false;
        }

        #endregion

        #region IBoxTreeVisitor4 Members

        /// <summary>
        /// Terminators never affect the result.
        /// </summary>
        public void Visit(IBoxTreeTerminator ibtt)
        {
            
        }

        #endregion

        public void Visit(IBoxTreeParallel ibtp)
        {
            _bResult = false;
        }

    }
}
