/*
 * Translates a box tree into IL statement lines by visiting it recursively and appending the lines
 * to the network given at construction. A parent visit tells the child what to emit next through
 * the shared fields _stOperator and _stPrefix. It also chooses where the child writes through
 * _inwilLocal. Operator-style boxes collect their lines in a scratch network and copy them into
 * the parent's network afterwards, which keeps nested expressions in order. LIMIT, MOVE and SEL
 * boxes become a CAL with parameter assignments, other boxes become operator sequences, and
 * assignments end in store, set, reset, jump or return lines. Negation becomes either an N-variant
 * operator or an appended NOT line.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// Visitor to convert Box Tree objects to IL.
    /// </summary>
	public class BoxTreeILConverter : IBoxTreeVisitor4, IBoxTreeVisitor3, IBoxTreeVisitor2, IBoxTreeVisitor
	{
		/// <summary>
		/// The final target network. CAL-style boxes write their call lines here directly.
		/// </summary>
		private INetworkWithIL _inwil;
        /// <summary>
        /// The network that the current visit appends to. It starts as _inwil and is swapped to a
        /// scratch network inside operator-style boxes.
        /// </summary>
        private INetworkWithIL _inwilLocal;
        /// <summary>
        /// Set true only in the constructor, so only the first node visited is handled as the root.
        /// For a root CAL-style box, this skips loading its result.
        /// </summary>
        private bool _bTopLevel;
        /// <summary>
        /// The operator the next emitted operand or result load uses. The parent sets it before
        /// visiting a child, for example "LD", an operator name, or a parameter name.
        /// </summary>
        private string _stOperator = "LD";
        /// <summary>
        /// The prefix paired with _stOperator: "" for a plain line, "(" to open a nested
        /// expression, ":=" for a CAL parameter assignment. Negation is folded into N-operators
        /// only when this is "".
        /// </summary>
        private string _stPrefix = "";
        /// <summary>
        /// One-shot flag set by a box whose operand input is negated by the box's input flag. The
        /// next operand emitted with an empty prefix consumes and clears it.
        /// </summary>
        private bool _bInputOfTheBoxIsNegated;
        /// <summary>
        /// -1 means none. Otherwise it holds the id of a function-call box, which is stamped onto
        /// the operand line that carries the function name.
        /// </summary>
        private long _lIDFunction = -1;

        public BoxTreeILConverter(INetworkWithIL inwil)
        {
            _inwil = inwil;
            _inwilLocal = inwil;
            _bTopLevel = true;
        }

		#region IBoxTreeVisitor Members

        public void VisitBox(IBoxTreeBox ibtb)
        {
            IBoxTree[] array = ibtb.InputItemList;
            IOperand[] outputs = ibtb.Outputs.List;
            string[] paramInNames = ibtb.InputParams.Names;
            string[] paramOutNames = ibtb.OutputParams.Names;
            // Remembers whether this box is the root, then clears the flag so every child is
            // handled as nested.
            bool bLocalTopLevel = _bTopLevel;
            _bTopLevel = false;
            // With an instance, parameters are addressed through the instance expression instead
            // of the box type.
            bool bFromInstance = ibtb.Instance.OperandExpr != null && ibtb.Instance.OperandExpr != "";
            bool bNegated = false;
            switch (ibtb.CallType)
            {
                case Operator.operLIMIT:
                case Operator.operMOVE:
                case Operator.operSEL:
                    {
                        IILStatement ils;
                        // Child visits overwrite the shared operator and prefix, so the parent's
                        // values are saved here. They are used to load this box's result into the
                        // parent.
                        string stOperatorLocal = _stOperator;
                        string stPrefixLocal = _stPrefix;
                        bool[] bInputInlineNegation = new bool[array.Length];
                        // An input that is not a plain operand, or is negated, cannot be written
                        // inline as "param := value". Such an input is evaluated first and stored
                        // into the parameter. For example, box type X with parameter P and a
                        // nested box input gives the nested lines, then "ST X.P".
                        for (int i = 0; i < array.Length; i++)
                        {
                            bool bInputNegated = ((IBoxTreeBox6)ibtb).InputFlags[i].Negation2;
                            bool bLocalInputNegated = array[i].IsOperand() && ((IFlags2)array[i].Flags).Negation2;

                            if (!array[i].IsOperand() || bInputNegated || bLocalInputNegated)
                            {
                                bInputInlineNegation[i] = true;
                                _stOperator = "LD";
                                _stPrefix = "";

                                // Child output is pointed straight at the target network so the
                                // evaluated lines come before the store. The caller's destination
                                // is restored afterwards.
                                INetworkWithIL netSave = _inwilLocal;
                                _inwilLocal = _inwil;
                                array[i].Visit(this);

                                _inwilLocal = netSave;
                                ils = new ILStatement();
                                ils.Id = -1;

                                // Only the box-level input negation becomes STN. An operand's own
                                // negation is already emitted by the child's LDN.
                                if (bInputNegated)
                                {
                                    ils.Operator = "STN";
                                }
                                else
                                {
                                    ils.Operator = "ST";
                                }
                                ils.PreFix = "";
                                ils.Operand = new Operand();
                                ils.PostFix = "";
                                if (bFromInstance)
                                {
                                    ils.Operand.OperandExpr = ibtb.Instance.OperandExpr + "." + paramInNames[i];
                                }
                                else
                                {
                                    ils.Operand.OperandExpr = ibtb.BoxType + "." + paramInNames[i];
                                }
                                _inwil.AppendILLine(ils);
                            }
                            else
                            {
                                bInputInlineNegation[i] = false;
                            }
                        }

                        ils = new ILStatement();
                        ils.Id = -1;
                        ils.Operator = "CAL";
                        ils.PreFix = "";
                        if (bFromInstance)
                        {
                            // For LIMIT, the box type from its last dot onward is appended to the
                            // instance. For example, instance "inst" and box type "A.LIMIT" give
                            // "inst.LIMIT".
                            ils.Operand = (IOperand)((GenericObject)ibtb.Instance).Clone();
                            if (ibtb.CallType == Operator.operLIMIT)
                            {
                                ils.Operand.OperandExpr += ibtb.BoxType.Substring(ibtb.BoxType.LastIndexOf('.'));
                            }
                        }
                        else
                        {
                            ils.Operand = new Operand();
                            ils.Operand.OperandExpr = ibtb.BoxType;
                            ils.Operand.Id = ibtb.Id;
                        }
                        // The "(" postfix opens the parameter list, which is closed at the end of
                        // the output loop.
                        ils.PostFix = "(";
                        _inwil.AppendILLine(ils);
                        // Inline inputs each emit one line whose operator is the parameter name
                        // with prefix ":=". Their last line then gets "," as separator.
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (!bInputInlineNegation[i])
                            {
                                INetworkWithIL netSave = _inwilLocal;
                                _stOperator = paramInNames[i];
                                _stPrefix = ":=";
                                _inwilLocal = _inwil;
                                array[i].Visit(this);
                                _inwilLocal = netSave;
                                ils = _inwil.GetILLine(_inwil.ILLineCount - 1);
                                ils.PostFix = ",";

                            }
                        }
                        // Connected outputs become "Q => var," lines unless they are negated, set,
                        // or blank. A null output slot is the unconnected one that carries the
                        // result to the parent. If several slots are null, the last one is used.
                        int iEmptyOutput = -1;
                        for (int i = 0; i < outputs.Length; i++)
                        {
                            if(outputs[i] != null)
                            {
                                if (!((IFlags2)outputs[i].Flags).Negation2 && !((IFlags2)outputs[i].Flags).Set2 && (outputs[i].OperandExpr.Trim().Length != 0))
                                {
                                    ils = new ILStatement();
                                    ils.Id = -1;
                                    ils.Operator = paramOutNames[i];
                                    ils.PreFix = "=>";
                                    ils.PostFix = ",";
                                    ils.Operand = (IOperand) ((GenericObject) outputs[i]).Clone();
                                    _inwil.AppendILLine(ils);
                                }
                            }
                            else
                            {
                                iEmptyOutput = i;
                            }
                        }
                        // Closes the call on the last line: a trailing "," becomes ")". If no
                        // parameters were written, "(" becomes "()", as in "CAL inst()".
                        if (_inwil.ILLineCount > 0)
                        {
                            ils = _inwil.GetILLine(_inwil.ILLineCount - 1);
                            if (ils.PostFix == ",")
                            {
                                ils.PostFix = ")";
                            }
                            else if (ils.PostFix == "(")
                            {
                                ils.PostFix = "()";
                            }
                        }
                        // A nested call loads its result into the parent expression using the
                        // saved operator and prefix. With an empty prefix and a negated box, the
                        // operator becomes an N-variant, and bNegated prevents a second NOT at the
                        // end.
                        if (!bLocalTopLevel)
                        {
                            ils = new ILStatement();
                            ils.Id = -1;
                            ils.Operator = stOperatorLocal;
                            ils.PreFix = stPrefixLocal;
                            if (stPrefixLocal == "" && ((IFlags2)ibtb.Flags).Negation2)
                            {
                                if (stOperatorLocal == "LD")
                                {
                                    ils.Operator = "LDN";
                                    bNegated = true;
                                }
                                else if (stOperatorLocal == "AND")
                                {
                                    ils.Operator = "ANDN";
                                    bNegated = true;
                                }
                                else if (stOperatorLocal == "OR")
                                {
                                    ils.Operator = "ORN";
                                    bNegated = true;
                                }
                                else if (stOperatorLocal == "XOR")
                                {
                                    ils.Operator = "XORN";
                                    bNegated = true;
                                }
                            }
                            ils.Operand = new Operand();
                            ils.PostFix = "";
                            // With no unconnected output, TRUE is loaded instead. Otherwise the
                            // unconnected output parameter is loaded through the instance or the
                            // box type.
                            if (iEmptyOutput == -1)
                            {
                                ils.Operand.OperandExpr = "TRUE";
                            }
                            else if (bFromInstance)
                            {
                                ils.Operand.OperandExpr = ibtb.Instance.OperandExpr + "." + paramOutNames[iEmptyOutput];
                            }
                            else
                            {
                                ils.Operand.OperandExpr = ibtb.BoxType + "." + paramOutNames[iEmptyOutput];
                            }
                            _inwilLocal.AppendILLine(ils);
                        }
                        else
                        {
                            // A root call leaves nothing pending, so the shared state is reset for
                            // the next statement.
                            _stOperator = "LD";
                            _stPrefix = "";
                        }
                    }
                    break;
                default:
                    {
                        // For AND and OR boxes (case-insensitive, trimmed), the box type becomes
                        // the operator for inputs from index 2 onward. For other boxes it stays
                        // empty.
                        string stLocalPreFix = "";
                        INetworkWithIL netSave = _inwilLocal;
                        // A scratch network collects this box's lines. They are copied into the
                        // saved network afterwards.
                        _inwilLocal = new Network();
                        if (ibtb.BoxType.ToUpperInvariant().Trim() == "AND" ||
                            ibtb.BoxType.ToUpperInvariant().Trim() == "OR")
                        {
                            stLocalPreFix = ibtb.BoxType;
                        }
                        // Input 0 uses whatever operator and prefix the parent left, such as "LD".
                        // Input 1 uses the box type, or the instance plus the member after the
                        // first dot. Later inputs use AND, OR or "".
                        for (int i = 0; i < array.Length; i++)
                        {
                            bool bInputNegated = ((IBoxTreeBox6)ibtb).InputFlags[i].Negation2;

                            bool bLocalWithPre = false;
                            if (i != 0)
                            {
                                if (i == 1)
                                {
                                    if (bFromInstance)
                                    {
                                        _stOperator = ibtb.Instance.OperandExpr + ibtb.BoxType.Substring(ibtb.BoxType.IndexOf('.'));
                                    }
                                    else
                                    {
                                        _stOperator = ibtb.BoxType;
                                        // The function-call id goes only onto an operand second
                                        // input. It is reset after every input visit.
                                        if (ibtb.CallType == Operator.operFUNCTIONCALL && array[i].IsOperand())
                                        {
                                            _lIDFunction = ibtb.Id;
                                        }
                                    }
                                }
                                else
                                {
                                    _stOperator = stLocalPreFix;
                                }
                                // A nested non-CAL box opens a parenthesis: its first line gets
                                // "(" and a ")" line is appended after it. MOVE, SEL and LIMIT
                                // boxes load their own result, so they are not wrapped.
                                if (!array[i].IsOperand())
                                {
                                    IBoxTreeBox btb = array[i] as IBoxTreeBox;
                                    if (btb == null || (btb.CallType != Operator.operMOVE &&
                                        btb.CallType != Operator.operSEL &&
                                        btb.CallType != Operator.operLIMIT))
                                    {
                                        _stPrefix = "(";
                                        bLocalWithPre = true;
                                    }
                                    else
                                    {
                                        _stPrefix = "";
                                    }
                                }
                                else
                                {
                                    _stPrefix = "";
                                }
                            }
                            // A negated operand input after the first is negated through the
                            // one-shot flag, which turns its line into an N-operator.
                            if (bInputNegated && i > 0 && array[i].IsOperand())
                            {
                                _bInputOfTheBoxIsNegated = true;
                            }
                            array[i].Visit(this);
                            _lIDFunction = -1;

                            if (bLocalWithPre)
                            {
                                IILStatement ils = new ILStatement();
                                ils.Id = -1;
                                ils.Operator = "";
                                ils.PreFix = ")";
                                ils.Operand = new Operand();
                                ils.Operand.OperandExpr = "";
                                _inwilLocal.AppendILLine(ils);
                            }
                            // A negated first input is negated by a NOT after it has been loaded.
                            if (bInputNegated && i == 0)
                            {
                                Negation();
                            }

                            // For boxes other than AND and OR, inputs from 1 to the second-to-last
                            // get "," so the arguments are separated. For example, F with inputs
                            // a, b, c, d gives "LD a", "F b,", "c,", "d".
                            if (i > 0 && i < array.Length - 1 && stLocalPreFix == "")
                            {
                                if (_inwilLocal.ILLineCount > 0)
                                {
                                    _inwilLocal.GetILLine(_inwilLocal.ILLineCount - 1).PostFix = ",";
                                }
                            }
                        }
                        // Boxes with zero or one input still emit the box type as an operator line
                        // with an empty operand. For example, one input x gives "LD x" then that
                        // operator.
                        if (array.Length == 0)
                        {
                            IILStatement ils = new ILStatement();
                            ils.Id = -1;
                            ils.Operator = ibtb.BoxType;
                            ils.Operand = new Operand();
                            ils.Operand.OperandExpr = "";
                            _inwilLocal.AppendILLine(ils);
                        }
                        else if (array.Length == 1)
                        {
                            IILStatement ils = new ILStatement();
                            ils.Id = -1;
                            ils.Operator = ibtb.BoxType;
                            ils.Operand = new Operand();
                            ils.Operand.OperandExpr = "";
                            _inwilLocal.AppendILLine(ils);
                        }
                        // The scratch lines are appended to the caller's network in order, and
                        // then the caller's destination is restored.
                        for (int i = 0; i < _inwilLocal.ILLineCount; i++)
                        {
                            netSave.AppendILLine(_inwilLocal.GetILLine(i));
                        }
                        _inwilLocal = netSave;
                        break;
                    }
            }
            // The box's own negation becomes a trailing NOT unless it was already folded into the
            // result load.
            if (((IFlags2)ibtb.Flags).Negation2 && !bNegated)
            {
                Negation();
            }
        }

        public void VisitOperand(IBoxTreeOperand ibto)
        {
            IILStatement ils = new ILStatement();
            _bTopLevel = false;
            ils.Id = -1;
            // Carries the pending function-call id onto this line so the call keeps its box id.
            if (_lIDFunction != -1)
            {
                ils.Id = _lIDFunction;
            }
            ils.Operator = _stOperator;
            ils.PreFix = _stPrefix;
            ils.PostFix = "";
            // Negation is the exclusive-or of the operand's flag and the one-shot flag. Both set
            // cancel out, and exactly one set negates. Only LD, AND, OR and XOR have N-variants
            // here.
            if (_stPrefix == "")
            {
                bool bNegate = false;
                if (((IFlags2)ibto.Operand.Flags).Negation2 && _bInputOfTheBoxIsNegated)
                {
                    bNegate = false;
                }
                else if (!((IFlags2)ibto.Operand.Flags).Negation2 && _bInputOfTheBoxIsNegated)
                {
                    bNegate = true;
                }
                else if (((IFlags2)ibto.Operand.Flags).Negation2 && !_bInputOfTheBoxIsNegated)
                {
                    bNegate = true;
                }
                if (_stOperator == "LD" & bNegate)
                {
                    ils.Operator = "LDN";
                }
                else if (_stOperator == "AND" & bNegate)
                {
                    ils.Operator = "ANDN";
                }
                else if (_stOperator == "OR" &  bNegate)
                {
                    ils.Operator = "ORN";
                }
                else if (_stOperator == "XOR" & bNegate)
                {
                    ils.Operator = "XORN";
                }
                _bInputOfTheBoxIsNegated = false;
            }
            ils.Operand = (IOperand)((GenericObject)ibto.Operand).Clone();
            _inwilLocal.AppendILLine(ils);
            
            // With a "(" prefix the operator cannot take an N suffix, so the operand's negation
            // becomes a NOT after the load.
            if (_stPrefix == "(" && ((IFlags2)ibto.Operand.Flags).Negation2)
            {
                Negation();
            }
        }

        public void VisitAssign(IBoxTreeAssign ibta)
        {
            bool bLocalTopLevel = _bTopLevel;
            _bTopLevel = false;
            // The right-hand value is visited first so its result sits in the accumulator before
            // the stores.
            ibta.RValue.Visit(this);
            // Under NewSemantics the negation always precedes the stores. Otherwise, only a root
            // assignment negates before storing.
            if (Common.NewSemantics)
            {
                if (((IFlags2)ibta.Flags).Negation2)
                {
                    Negation();
                }
            }
            else
            {
                if (bLocalTopLevel && ((IFlags2)ibta.Flags).Negation2)
                {
                    Negation();
                }
            }
            // Each output picks one store form in priority order: jump (JMPC/JMPCN), return
            // (RETC/RETCN with an emptied operand), set S, reset R, STN for negation, otherwise
            // ST.
            foreach (IOperand io in ibta.Outputs.List )
            {
                IFlags2 flags = (IFlags2)io.Flags;
                IILStatement ils = new ILStatement();
                ils.Id = -1;
                ils.Operator = "ST";
                ils.PreFix = "";
                ils.PostFix = "";
                ils.Operand = (IOperand)((GenericObject)io).Clone();
                if (io.Flags.Jump)
                {
                    if (!flags.Negation2)
                    {
                        ils.Operator = "JMPC";
                    }
                    else
                    {
                        ils.Operator = "JMPCN";
                    }
                }
                else if (flags.Return)
                {
                    if (!flags.Negation2)
                    {
                        ils.Operator = "RETC";
                    }
                    else
                    {
                        ils.Operator = "RETCN";
                    }
                    ils.Operand.OperandExpr = "";
                }
                else if (flags.Set2)
                {
                    ils.Operator = "S";
                }
                else if (flags.Reset)
                {
                    ils.Operator = "R";
                }
                else if (flags.Negation2)
                {
                    ils.Operator = "STN";
                }
                _inwilLocal.AppendILLine(ils);
            }
            _stOperator = "LD";
            _stPrefix = "";
            // Old semantics, nested assignment: the stores get the un-negated value, and the
            // negated value is left for the parent expression.
            if (!Common.NewSemantics && !bLocalTopLevel && ((IFlags2)ibta.Flags).Negation2)
            {
                Negation();
            }
        }

        #endregion

        /// <summary>
        /// Appends a NOT line with an empty operand, tagged with the comment "__neg", to the
        /// current destination.
        /// </summary>
        public void Negation()
        {
            IILStatement ils = new ILStatement();
            ils.Id = -1;
            ils.Operator = "NOT";
            ils.PreFix = "";
            ils.PostFix = "";
            ils.Operand = new Operand();
            ils.Operand.OperandExpr = "";
            ils.Operand.Comment = "__neg";
            _inwilLocal.AppendILLine(ils);
        }

        #region IBoxTreeVisitor3 Members

        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            // A demux anywhere in the tree aborts conversion with an exception.
            throw new Exception("Conversion is not implemented");
        }

        public void VisitMux(IBoxTreeMux ibtm)
        {
            
        }

        #endregion

        #region IBoxTreeVisitor4 Members

        public void Visit(IBoxTreeTerminator ibtt)
        {
            // A terminator without input loads TRUE so that the following stores have a value. A
            // terminator with an input emits nothing here.
            if (ibtt.Input == null)
            {
                IILStatement ils = new ILStatement();
                ils.Id = -1;
                ils.Operator = "LD";
                ils.PreFix = "";
                ils.PostFix = "";
                ils.Operand = new Operand();
                ils.Operand.OperandExpr = "TRUE";
                ils.Operand.Comment = "";
                _inwilLocal.AppendILLine(ils);
            }
        }

        #endregion

        public void Visit(IBoxTreeParallel ibtp)
        {
            
        }

    }
}
