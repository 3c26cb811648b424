using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ActionObject;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.TransitionObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
	//: ILLanguageSnippet generated from network with IL.
	/**
	 * 	Creates an IL Snippet that can be used as an embedded IL Language Snippet for ST compiler.
	 */
	public class ILLanguageSnippetProvider
	{
		/// <summary>
		/// Zero-based index of the IL line at which GenerateSnippet stops and keeps only that
		/// line's expression; -1 means the whole network is translated.
		/// </summary>
		private int _iLineNum = -1;
		/// <summary>
		/// Output shared with the caller: GenerateSnippet appends to it, and on reaching the stop
		/// line it clears it.
		/// </summary>
		private LStringBuilder _sbSnippet;
		private INetworkWithIL _inwil;
		private NWLImplicitVariablesGenerator _implVarGen;
		/// <summary>
		/// Saves the outer expression state while a "(" group is being built; each group-opening
		/// line pushes one entry and each ")" line pops one.
		/// </summary>
		private readonly LStack<ILStackEntry>	_stack			= new LStack<ILStackEntry>();
		/// <summary>
		/// Extra lines written after everything else, each followed by ";".
		/// </summary>
		private readonly LList<string>			_warnings		= new LList<string>();
		private INWLImplementationObject _implObj;
		/// <summary>
		/// Key used to look up implicit variables; it stays null unless the owner is an action
		/// object.
		/// </summary>
		private string _stActionName;
		private bool _bPositionPragmas;
		private bool _bImplicitVars;

		public ILLanguageSnippetProvider(LStringBuilder sb, 
										 INetworkWithIL inwil,
										 INWLImplementationObject implObj,
										 bool bPositionPragmas,
										 bool bImplicitVars)
		{
			_sbSnippet = sb;
			_inwil = inwil;
			_implObj = implObj;
			// A null implementation object or owner, or any owner that is not an IActionObject,
			// leaves the action name null.
			if(_implObj != null && _implObj.OwnerObject != null && typeof(IActionObject).IsAssignableFrom(_implObj.OwnerObject.GetType()))
			{
				_stActionName = _implObj.OwnerObject.MetaObject.Name;
			}
			else
			{
				_stActionName = null;
			}
			_bPositionPragmas = bPositionPragmas;
			_bImplicitVars = bImplicitVars;
		}
		public int StopLine
		{
			get
			{
				return _iLineNum;
			}
			set
			{
				_iLineNum = value;
			}
		}
		public void GenerateSnippet()
		{
			// Text of a call that is still open, such as "fb(" plus its parameters; a ")" postfix
			// closes and writes it.
			string stCurrentLine = null;
			// Expression that becomes the whole snippet if the stop line is reached.
			string stStopLineResult = null;
			// Statement not yet written (a store, set, reset or function result); it is flushed by
			// the next load, jump, return or CAL, or at the end.
			string stLastOperator = null;
			// Infix operator waiting for its right operand, e.g. "AND" after "AND(" or "AND b".
			string stLastOperator2 = null;
			string stLastOperatorPragma = null;
			string stLastAssign = null;
			// Set by STN and cleared by ST; together with a pending statement it raises
			// stShortCircuitPragma for the next line.
			bool bStop = false;
			// Marks an accumulator that is only the literal TRUE/FALSE left after a conditional
			// jump or return, so the next load does not write it as a statement.
			bool bNegation = false;
			// Set when CAL opens a call without closing it, so the first parameter line is
			// appended without a leading comma.
			bool bParamSeparatorFound = false;
			string stShortCircuitPragma = null;

			if(_bImplicitVars)
			{
				_implVarGen = new NWLImplicitVariablesGenerator(_inwil, _implObj);
			}

			// Used only to test whether an operator name scans as a function or action token.
			IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner("", false, false, false, false);
			
			for(int iLine = 0; iLine < _inwil.ILLineCount; iLine++)
			{
				IILStatement iiline = _inwil.GetILLine(iLine);
				string iLineOperator = string.Empty;
				string iLineOperand = string.Empty;
				string iLinePositionPragma = GetPositionPragma(iiline);
				string iOperandPositionPragma = GetPositionPragma(iiline.Operand);

				if (iiline.Operator != null) iLineOperator = iiline.Operator.ToUpperInvariant().Trim(); ;
				if (iiline.Operand != null && iiline.Operand.OperandExpr != null) 	iLineOperand = iiline.Operand.OperandExpr.Trim();
				// Operands that need brackets are wrapped so they stay one term inside larger
				// expressions.
				if (Common.BracketsRequired(iLineOperand)) iLineOperand = "(" + iLineOperand + ")";

				// After an STN whose statement is still pending, and only under these compiler
				// version ranges, the next ST adds NOT while the next STN leaves its own NOT out.
				if (bStop && stLastOperator != null && ((APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 3, 1, 40) && !APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 3, 2, 0)) || APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 0, 0))) 
				{
					stShortCircuitPragma = "NOT";
				}
				else
				{
					stShortCircuitPragma = null;
				}

				// Lines with no operator that are empty statements are skipped completely,
				// including the stop-line check.
				if(!string.IsNullOrEmpty(iLineOperator) || !Common.IsEmptyStatement(iiline))
				{
					if(iLineOperator == "LD" || iLineOperator == "LDN")
					{
						//Check next iiline:
						bool bNextLoaded = false;
						int iNextLine = 1;
						// Scans forward to the next non-empty line; if that line is also a load,
						// the current load is replaced by a warning.
						while(iLine< _inwil.ILLineCount-1)
						{
							// Prevents reading past the last IL line.
							if((APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 2, 0)) && (_inwil.ILLineCount <= iLine + iNextLine))
								break ;
							IILStatement NextLine = _inwil.GetILLine(iLine + iNextLine++);
							string NextLineOperator = "";
							if (NextLine.Operator != null) NextLineOperator = NextLine.Operator.ToUpperInvariant().Trim(); 
							if(!string.IsNullOrEmpty(NextLineOperator) || !Common.IsEmptyStatement(NextLine))
							{
								bNextLoaded = NextLineOperator == "LD" || NextLineOperator == "LDN";
								break;
							}
						}
						if(bNextLoaded && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 3, 0, 20))
						{
							//Warning: Loading after loading makes no sense
							_sbSnippet.Append(iOperandPositionPragma + "{ warning '" + Strings.NWLWarnStatementEmptyNoEffect + "'}\r\n");
						}
						else
						{
							// The previous accumulator is written as a statement unless it is the
							// TRUE/FALSE left by a conditional jump; after a store it equals the
							// store statement itself.
							CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
							if(!string.IsNullOrEmpty(stLastAssign) && !bNegation)
							{
								_sbSnippet.Append(stLastAssign);
								_sbSnippet.Append(";\r\n");
							}
							stLastOperator = null;
							// Example: "LDN x" gives the accumulator "NOT(x)".
							stLastAssign = iOperandPositionPragma + iLineOperand;
							if(iLineOperator == "LDN")
							{
								stLastAssign = "NOT(" + stLastAssign + ")";
							}
							stStopLineResult = stLastAssign;
						}
						bNegation = false;

					}
					else if(iLineOperator == "ST")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						// With nothing loaded, an error is written and "0" is used as the value so
						// a statement can still be built.
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						if(stShortCircuitPragma != null)
							stLastAssign = "NOT("+stLastAssign+")";
						// Accumulator and pending statement are set to the same string; later code
						// treats their equality as "value consumed by a statement".
						stLastOperator = stLastAssign = iOperandPositionPragma + iLineOperand + " := " + stLastAssign;
						bStop = false;
						bNegation = false;
					}
					else if(iLineOperator == "STN")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						if(stShortCircuitPragma != null)
							stLastOperator = stLastAssign = iOperandPositionPragma + iLineOperand + " := " + stLastAssign;
						else
							stLastOperator = stLastAssign = iOperandPositionPragma + iLineOperand + " := NOT(" + stLastAssign + ")";
						bStop = true;
						bNegation = false;
					}
					else if(iLineOperator == "S")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						// Set and reset become "x S= v" and "x R= v".
						stLastOperator = stLastAssign = iOperandPositionPragma+ iLineOperand + " S= " + stLastAssign;
						bNegation = false;
					}
					else if(iLineOperator == "R")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						stLastOperator = stLastAssign = iOperandPositionPragma + iLineOperand + " R= " + stLastAssign;
						bNegation = false;
					}
					else if(iLineOperator == "JMP" || iLineOperator == "RET")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						// The accumulator holds a value that no statement uses: if an implicit
						// variable exists for this line it receives the value, and a no-effect
						// warning is written.
						if( stLastAssign != stLastOperator)
						{
							if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && _bImplicitVars && _implVarGen.Vars.Contains(_stActionName,iiline.Id,0))
							{
								_sbSnippet.Append(_implVarGen.Vars.GetName(_stActionName,iiline.Id,0) + " := " + stLastAssign + ";\r\n");
							}
							_sbSnippet.Append(GetPositionPragma(_inwil) + "{ warning '" + Strings.NWLILWarnNoEffect + "'}\r\n");
						}
						// The pending statement must come before the jump or return.
						if(stLastOperator != null)
						{
							_sbSnippet.Append(stLastOperator);
							_sbSnippet.Append(";\r\n");
						}
						stLastOperator = null;
						stLastAssign = null;
						if(iLineOperator == "RET")
						{
							_sbSnippet.Append(GetPositionPragma(iiline)+ "RETURN;\r\n");
						}
						else
						{
							if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && string.IsNullOrEmpty(iLineOperand))
							{
								_sbSnippet.Append(iOperandPositionPragma + "{ error '" + Strings.NWLErrJumpTargetNotSpecified + "'}\r\n");
							}
							else
							{
								_sbSnippet.Append(GetPositionPragma(iiline) + "JMP " + iOperandPositionPragma + iLineOperand + ";\r\n");
							}
						}
						stStopLineResult = null;
						bNegation = false;
					}
					else if(iLineOperator == "JMPC")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && string.IsNullOrEmpty(iLineOperand))
						{
							_sbSnippet.Append(iOperandPositionPragma + "{ error '" + Strings.NWLErrJumpTargetNotSpecified + "'}\r\n");
						}
						else
						{
							// Example: accumulator "a" and operand "L1" give "JMP(a) L1;".
							_sbSnippet.Append(GetPositionPragma(iiline)+ "JMP(" + stLastAssign + ") " + iOperandPositionPragma + iLineOperand + ";\r\n");
						}
						stLastOperator = null;
						// Under newer compilers the accumulator becomes the literal FALSE (TRUE
						// after JMPCN) and bNegation keeps the next load from writing it; older
						// compilers clear it.
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
						{
							stStopLineResult = stLastAssign = "FALSE";
							bNegation = true;
						}
						else
						{
							stLastAssign = null;
							stStopLineResult = null;
							bNegation = false;
						}

					}
					else if(iLineOperator == "JMPCN")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && string.IsNullOrEmpty(iLineOperand))
						{
							_sbSnippet.Append(iOperandPositionPragma + "{ error '" + Strings.NWLErrJumpTargetNotSpecified + "'}\r\n");
						}
						else
						{
							_sbSnippet.Append(GetPositionPragma(iiline) + "JMP(NOT(" + stLastAssign + ")) " + iOperandPositionPragma + iLineOperand + ";\r\n");
						}
						stLastOperator = null;
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
						{
							stStopLineResult = stLastAssign = "TRUE";
							bNegation = true;
						}
						else
						{
							stLastAssign = null;
							stStopLineResult = null;
							bNegation = false;
						}
					}
					else if(iLineOperator == "RETC")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						// Example: accumulator "a" gives "RETURN(a);".
						_sbSnippet.Append(GetPositionPragma(iiline) + "RETURN(" + stLastAssign + ");\r\n");
						stLastOperator = null;
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
						{
							stStopLineResult = stLastAssign = "FALSE";
							bNegation = true;
						}
						else
						{
							stLastAssign = null;
							stStopLineResult = null;
							bNegation = false;
						}
					}
					else if(iLineOperator == "RETCN")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						stLastAssign = CheckPreConditionPresent(_sbSnippet, stLastAssign, iiline);
						_sbSnippet.Append(GetPositionPragma(iiline) + "RETURN(NOT(" + stLastAssign + "));\r\n");
						stLastOperator = null;
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
						{
							stStopLineResult = stLastAssign = "TRUE";
							bNegation = true;
						}
						else
						{
							stLastAssign = null;
							stStopLineResult = null;
							bNegation = false;
						}
					}
					else if(iLineOperator == "CAL" || iLineOperator == "CALC" || iLineOperator == "CALCN")
					{
						CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
						// Remembered so that a call left unclosed can be reported at its own line.
						stLastOperatorPragma = GetPositionPragma(iiline);
						if(iLineOperator == "CALC")
						{
							// A conditional call with nothing loaded uses TRUE as its condition.
							if (stLastAssign == null) stLastAssign = "TRUE";
							// Example: accumulator "a" and operand "fb" give "CALC(a, fb(", which
							// is closed later with "));".
							stCurrentLine = stLastOperatorPragma + "CALC(" + stLastAssign + ", " + iOperandPositionPragma + iLineOperand + "(";
						}
						else if(iLineOperator == "CALCN")
						{
							if (stLastAssign == null) stLastAssign = "TRUE";
							stCurrentLine = stLastOperatorPragma + "CALC(NOT(" + stLastAssign + "), " + iOperandPositionPragma + iLineOperand + "(";
						}
						else
						{
							// Same unused-value handling as for JMP/RET; afterwards the pending
							// statement is flushed before the call.
							if( stLastAssign != stLastOperator)
							{
								if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && _bImplicitVars && _implVarGen.Vars.Contains(_stActionName, iiline.Id,0))
								{
									_sbSnippet.Append(_implVarGen.Vars.GetName(_stActionName, iiline.Id,0) + " := " + stLastAssign + ";\r\n");
								}
								_sbSnippet.Append("{ warning '" + Strings.NWLILWarnNoEffect + "'}\r\n");
							}
							if(stLastOperator != null)
							{
								_sbSnippet.Append(stLastOperator);
								_sbSnippet.Append(";\r\n");
								stLastOperator = null;
								stLastAssign = null;
							}
							stCurrentLine = iOperandPositionPragma + iLineOperand + "(";
						}
						// A postfix of ")", "()", empty or null closes the call on this line; any
						// other postfix leaves it open for parameter lines.
						if(iiline.PostFix == ")" || iiline.PostFix == "()" || iiline.PostFix == "" || iiline.PostFix == null)
						{
							if(iLineOperator == "CALC" || iLineOperator == "CALCN")
							{
								_sbSnippet.Append(stCurrentLine + "));\r\n");
							}
							else
							{
								_sbSnippet.Append(stCurrentLine + ");\r\n");
							}
							stCurrentLine = null;
							stLastOperatorPragma = null;
							stLastOperator = null;
							stLastAssign = null;
						}
						else
						{
							bParamSeparatorFound = true;
						}
						stStopLineResult = null;
						bNegation = false;
					}
					else if(iLineOperator == "AND_THEN" || iLineOperator == "OR_ELSE")
					{
						// Under newer compilers short-circuit operators produce an error but still
						// build the expression, so later lines have an accumulator; on older
						// compilers the line changes nothing.
						if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 0))
						{
							_sbSnippet.Append(iLinePositionPragma + "{ error '" + Strings.NWLShortCircuitingOperatorNotSupported + "'}\r\n");
							bool bLocNegation = false;
							stLastOperator2 = GetInFixOperator(iLineOperator, ref bLocNegation);
							stStopLineResult = stLastAssign = iLinePositionPragma + "(" + stLastAssign + " " + stLastOperator2 + " " + iOperandPositionPragma + iLineOperand + ")";
						}
					}
					else if(iiline.PreFix == ":=" || iiline.PreFix == "=>")
					{
						// A parameter line ("name := value" or "name => value") is only valid
						// while a call is open.
						if(stCurrentLine == null)
						{
							_sbSnippet.Append(GetPositionPragma(iiline)+ "{ error '" + Strings.NWLILErrParamsOnlyInCall + "'}\r\n");
						}
						else
						{
							if(bParamSeparatorFound)
							{
								// Example: open "fb(" with "IN := x" gives "fb(IN:=x"; a following
								// "PT := t" gives "fb(IN:=x,PT:=t".
								stCurrentLine = stCurrentLine + iLinePositionPragma + iLineOperator + iiline.PreFix + iOperandPositionPragma + iLineOperand;
							}
							else
							{
								stCurrentLine=stCurrentLine + "," + iLinePositionPragma + iLineOperator + iiline.PreFix + iOperandPositionPragma + iLineOperand;
							}
							bParamSeparatorFound = false;
						}
						stStopLineResult = null;
						bNegation = false;
					}
					else if (iiline.PreFix == ")")
					{
						// Restores the outer state. The inner result becomes the right operand of
						// the saved operator or, when there is none, an extra argument of the
						// saved function call, inserted before its final ")".
						if(_stack.Count > 0)
						{
							string localAssign = stLastAssign;
							ILStackEntry entry = _stack.Pop();
							stLastAssign = entry.CurrentLine;
							stLastOperator2 = entry.LastInFixOperator;
							iLinePositionPragma = entry.LastOperatorPosition;
							stLastOperator = entry.LastAssign;
							// Example: "LD a", "ANDN( b", "OR c", ")" pushes a with AND and
							// negation, builds "(b OR c)", then gives "(a) AND (NOT((b OR c)))".
							string negated = entry.Negation? "NOT(" + localAssign + ")": localAssign;
							if(stLastOperator2 != null)
							{
								stLastAssign = "(" + stLastAssign + ") " 
									+ stLastOperator2 + " (" 
									+ negated + ")";
								// Under newer compilers an outer bracket is added only when the
								// check reports one is needed.
								if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 6, 0) && Common.BracketsRequired(stLastAssign))
								{
									stLastAssign = "(" + stLastAssign + ")";
								}
								stLastAssign = iLinePositionPragma + stLastAssign;
							}
							else
							{
								// Example: a saved "SEL(g)" with inner result "x" becomes "SEL(g,
								// x)".
								stLastAssign = stLastAssign.Substring(0,stLastAssign.Length - 1) 
									+ ", " + negated + ")";
							}
						}
						bNegation = false;
					}
					else if(iLineOperator == "")
					{
						// With an empty operator, a "(" prefix opens a group whose inner
						// accumulator starts with the operand.
						if (iiline.PreFix == "(")
						{
							if(stLastOperator2 == null)
							{
								stLastAssign = iLineOperator + "(" + stLastAssign + ")";
							}
							ILStackEntry entry = new ILStackEntry(stLastAssign, stLastOperator2, 
								iLinePositionPragma, stLastOperator, false);
							_stack.Push(entry);
							stLastOperator2 = null;
							stLastAssign = iLineOperand;
							stLastOperator = null;
						} 
						else if(stLastAssign != null)
						{
							// An operand-only line extends the accumulator: it becomes another
							// operand of the pending infix operator, or otherwise another argument
							// of the function call in the accumulator.
							if(stLastOperator2 != null)
							{
								stLastAssign = stLastAssign + " " + stLastOperator2 + " " + iLineOperand;
							}
							else
							{
								stLastAssign = stLastAssign.Substring(0, stLastAssign.Length - 1) 
									+ ", " + iLineOperand + ")";
							}
						}
						else
						{
							stLastAssign = iLineOperand;
						}
						// The stop-line result is only tracked here when StopLine is set.
						if(_iLineNum > -1)
						{
							stStopLineResult = stLastAssign;
						}
						bNegation = false;
					}
					else if(iLineOperator.Length > 0)
					{
						if (iiline.PreFix == "(")
						{
							bool bLocNegation = false;
							stLastOperator2 = GetInFixOperator(iLineOperator, ref bLocNegation);
							if(stLastOperator2 == null)
							{
								// A non-infix operator wraps the accumulator as its first
								// argument, e.g. "MAX(a)", so the closing bracket can insert ",
								// inner".
								stLastAssign = iLineOperator + "(" + stLastAssign + ")";
							}
							ILStackEntry entry = new ILStackEntry(stLastAssign, stLastOperator2, 
								iLinePositionPragma, stLastOperator, bLocNegation);
							_stack.Push(entry);
							stLastOperator2 = null;
							stLastAssign = string.IsNullOrEmpty(iLineOperand) ? string.Empty : iOperandPositionPragma + iLineOperand;
							stLastOperator = null;
							if(string.IsNullOrEmpty(stLastAssign))
							{
								stLastAssign = null;
							}
						} 						
						else
						{
							if(string.IsNullOrEmpty(iLineOperand))
							{
								//	Functions without parameters in IL
								stLastAssign = iLinePositionPragma + iLineOperator + "(" + stLastAssign + ")";
							}
							else
							{
								bool bLocNegation = false;
								stLastOperator2 = GetInFixOperator(iLineOperator, ref bLocNegation);
								// Operators missing from the infix table become function calls,
								// e.g. "LD a", "MAX b" gives "MAX(a, b)".
								if(stLastOperator2 == null)
								{
									stLastAssign = GetPositionPragma(iiline) + iLineOperator + "(" + stLastAssign + ", " + iOperandPositionPragma + iLineOperand  +")";
								}
								else
								{
									if(stLastOperator != null)
									{
										if(bLocNegation)
										{
											// ANDN, ORN and XORN negate only the right operand,
											// e.g. "(a) AND NOT(b)".
											stLastAssign = "(" + stLastAssign + ") " + stLastOperator2 + " NOT(" + iOperandPositionPragma + iLineOperand  +")";
										}
										else
										{
											stLastAssign = "(" + stLastAssign + ") " + stLastOperator2 + " " + iOperandPositionPragma + iLineOperand;
										}
									}
									else
									{
										if(bLocNegation)
										{
											stLastAssign = iLinePositionPragma + "(" + stLastAssign + " " + stLastOperator2 + " NOT(" + iOperandPositionPragma + iLineOperand  +"))";
										}
										else
										{
											stLastAssign = iLinePositionPragma + "(" + stLastAssign + " " + stLastOperator2 + " " + iOperandPositionPragma + iLineOperand  +")";
										}
									}
								}
							}
							IToken result;
							// If the operator scans as a function or action, the result also
							// becomes the pending statement, so it is written even when nothing
							// stores it.
							scanner.Initialize(iLineOperator);
							if(scanner.GetNext(out result) == TokenType.FUNC_FUNCS_AND_ACTIONS)
							{
								stLastOperator = stLastAssign;
							}
							stStopLineResult = stLastAssign;
						}
						bNegation = false;
					}
					
					// A ")" postfix on any non-CAL line closes the open call; if no call is open,
					// an error is written instead.
					if (iiline.PostFix == ")" && iLineOperator != "CAL" && iLineOperator != "CALC" && iLineOperator != "CALCN")
					{
						if(stCurrentLine == null)
						{
							_sbSnippet.Append(GetPositionPragma(iiline.Operand) + "{ error '" + Strings.NWLILErrClosingBracketOnlyAfterCall + "'}\r\n");
						}
						else
						{
							int iProPragmaEnd = 0;
							if(stCurrentLine.StartsWith("{p"))
							{
								iProPragmaEnd = stCurrentLine.IndexOf("}");
								if(iProPragmaEnd <= 0)
									throw new ApplicationException("IL: Position pragma exception");
								iProPragmaEnd ++;
							}
							// Text that starts with the CAL( or CALC( wrapper needs a second
							// closing bracket.
							if(stCurrentLine.Substring(iProPragmaEnd).Trim().StartsWith("CAL(") || stCurrentLine.Substring(iProPragmaEnd).Trim().StartsWith("CALC("))
							{
								_sbSnippet.Append(stCurrentLine + "));\r\n");
							}
							else
							{
								_sbSnippet.Append(stCurrentLine + ");\r\n");
							}
							stCurrentLine = null;
							stLastOperatorPragma = null;
							stLastOperator = null;
							stLastAssign = null;
							stStopLineResult = null;
						}
						bNegation = false;
					}
					// At the stop line the builder's whole content is replaced by that line's
					// expression, which discards every statement emitted so far, and generation
					// ends.
					if(iLine == _iLineNum)
					{
						_sbSnippet.Remove(0, _sbSnippet.Length);
						_sbSnippet.Append(stStopLineResult);
						return;
					}
				}
			}

			// If the final accumulator nests too deeply, only an error is written and pending
			// statements and warnings are dropped.
			if(stLastAssign != null)
			{
				int iLocNestingLevel = NetworkHelper.GetMaxNestedLevel(stLastAssign);
				if(iLocNestingLevel > Common.MaximalNestingLevel)
				{
					_sbSnippet.Append(GetPositionPragma(_inwil) + "{ error '" + string.Format(Strings.NWLErrTooComplexExpression, iLocNestingLevel, Common.MaximalNestingLevel) + "'}\r\n");
					return;
				}
			}
			CheckCallCorrect(_sbSnippet, stCurrentLine, ref stLastOperatorPragma);
			// For a transition owner the final accumulator is written as a statement as it stands,
			// without the unused-value check.
			if(_implObj != null && _implObj.OwnerObject != null && typeof(ITransitionObject).IsAssignableFrom(_implObj.OwnerObject.GetType()))
			{
				_sbSnippet.Append(stLastAssign);
				_sbSnippet.Append(";\r\n");
			}
			else
			{
				// For other owners the end of the network is handled like JMP/RET: an unused value
				// goes to the network's implicit variable if one exists and a warning is written,
				// then the pending statement.
				if(stLastAssign != stLastOperator)
				{
					if(APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0) && _bImplicitVars && _bImplicitVars && _implVarGen.Vars.Contains(_stActionName,_inwil.Id,0))
					{
						_sbSnippet.Append(_implVarGen.Vars.GetName(_stActionName, _inwil.Id,0) + " := " + stLastAssign + ";\r\n");
					}
					_sbSnippet.Append(GetPositionPragma(_inwil) + "{ warning '" + Strings.NWLILWarnNoEffect + "'}\r\n");
				}
				if(stLastOperator != null)
				{
					_sbSnippet.Append(stLastOperator);
					_sbSnippet.Append(";\r\n");
				}
			}
			foreach(string stWarning in _warnings)
			{
				_sbSnippet.Append(stWarning + ";\r\n");
			}
		}

		
		//================= Utility functions =======================//
		private string CheckPreConditionPresent(LStringBuilder stringBuilder, string stCurrent, IILStatement iiline)
		{
			//:= if the snippet is null, no IL had til now been put in the string builder.
			if(stCurrent == null)
			{
				// A null accumulator means nothing was loaded; the error goes at this line and "0"
				// is returned, otherwise the accumulator comes back unchanged.
				stringBuilder.Append(
					GetPositionPragma(iiline) +
					"{ error '" + Strings.NWLILErrAccuMustBeLoaded + "'}\r\n");
				return "0";
			}
			return stCurrent;
		}
		private bool CheckCallCorrect(LStringBuilder stringBuilder, string stCall, ref string stLastCallPragma)
		{
			//:= If the call is correct, the call string must be null
			if( APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 3, 80) &&
				stCall != null &&
				stLastCallPragma != null)
			{
				_sbSnippet.Append(stLastCallPragma + "{ error '" + Strings.NWLILErrClosingBraceMissing + "'}\r\n");
				stLastCallPragma = null;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Maps IL operator names to ST infix symbols; ANDN, ORN and XORN map to their base
		/// operator and set bNegation, and unknown names return null, which callers render as a
		/// function call.
		/// </summary>
		private string GetInFixOperator(string stOperator, ref bool bNegation)
		{
			bNegation = false;
			if(stOperator == "AND" || stOperator == "OR" || stOperator == "AND_THEN" || stOperator == "OR_ELSE" || stOperator == "XOR" || stOperator == "MOD")
			{
				return stOperator;
			}
			if(stOperator == "ANDN")
			{
				bNegation = true;
				return "AND";
			}
			if(stOperator == "ORN")
			{
				bNegation = true;
				return "OR";
			}
			if(stOperator == "XORN")
			{
				bNegation = true;
				return "XOR";
			}
			if(stOperator == "ADD")
			{
				return "+";
			}
			if(stOperator == "SUB")
			{
				return "-";
			}
			if(stOperator == "MUL")
			{
				return "*";
			}
			if(stOperator == "DIV")
			{
				return "/";
			}
			if(stOperator == "EQ")
			{
				return "=";
			}
			if(stOperator == "NE")
			{
				return "<>";
			}
			if(stOperator == "LT")
			{
				return "<";
			}
			if(stOperator == "LE")
			{
				return "<=";
			}
			if(stOperator == "GT")
			{
				return ">";
			}
			if(stOperator == "GE")
			{
				return ">=";
			}
			return null;
		}
		private string GetPositionPragma(INWLItem item)
		{
			if(item != null && _bPositionPragmas)
			{
				return "{p " + item.Id + "}";
			}
			return string.Empty;
		}

	}
}
