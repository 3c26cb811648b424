/*
 * Part of the ARM64 back end that turns type conversions, switch jump tables, runtime-routine
 * selection and call bracketing into machine instructions or into decisions for the caller.
 * CodeConvert rewrites a value in place in its register by comparing, masking or extending, and
 * hands anything involving a real type to the FPU path. The two NeedsExternalFunctionCall
 * overloads emit nothing; they only choose a runtime routine name and the type to pass with it.
 * CodeJumpTable emits a range check, a BL over an inline table and an indirect branch. PrepareCall
 * saves live caller-saved GP and then FPU registers and returns a CallInfo that FinishCall must
 * receive to restore them, with CodePush and CodePrologPush sharing one pairing scheme.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

using Operator = PELTELOR.ElreVia.Core.LanguageModel.Operator;

namespace PELTELOR.ElreVia.CodeARM64
{
	public partial class CodeARM64
        : IRiscBackEnd, IRiscBackEnd2, IRiscBackEnd3, IRiscBackEnd4, IRiscBackEnd5, IRiscBackEnd6, IRiscBackEnd7, IRiscBackEnd8, IRiscBackEnd9, IRiscBackEnd10, IRiscBackEnd11, IRiscBackEnd12, IRiscBackEndMisalignedAccess, ITryCatchBackEnd, IRiscBackEndExceptionInfo, IRiscBackEndVectorUnit
	{
		#region IRiscBackEnd Member

		/// <summary>
		/// Code conversion between two primitive types. General implementation.
		/// Unsigned and other will be converted to unsigned register format
		/// </summary>
		/// <param name="regSrc">The register containting the value to convert</param>
		/// <param name="tcFrom">Type class of the source value</param>
		/// <param name="tcTo">Type class of the target value</param>
		/// <param name="bImplicit">Only if the conversion is of type implicit</param>
		/// <returns>Resulting target type</returns>
        public IRegister CodeConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo, bool bImplicit)
        {
            #region no conversion

            // no conversion
            // BOOL <-> BIT
            // STRING -> STRING
            // WSTRING -> WSTRING
            if ((tcFrom == TypeClass.BOOL && tcTo == TypeClass.BIT) ||
                (tcFrom == TypeClass.BIT && tcTo == TypeClass.BOOL) ||
                (tcFrom == TypeClass.STRING && tcTo == TypeClass.STRING) ||
                (tcFrom == TypeClass.WSTRING && tcTo == TypeClass.WSTRING))
            {
                // Both types in each of these pairs share one register representation here, so the
                // value is handed back as is and no instruction is emitted.
                return regSrc;
            }

            // These flags mark the 64-bit integer classes as IsLInteger reports them. Both flags
            // steer the implicit shortcut and the extension to 64 bits below.
            bool bLIntFrom = IsLInteger(tcFrom);
            bool bLIntTo = IsLInteger(tcTo);

            // 64 bit integer <-> 64 bit integer
            if (bLIntFrom && bLIntTo)
                return regSrc;

            #endregion

            #region Real / non-Real conversion - use FPU conversion
            // Any real type on either side leaves the integer logic entirely, for example DINT to
            // LREAL or REAL to BYTE.
            if (IsReal(tcFrom) || IsReal(tcTo))
                return CodeFPUConvert(regSrc, tcFrom, tcTo);
            #endregion
            #region Implicit conversion

            // Implicit conversion
            if (bImplicit)
            {
                // An implicit conversion with no 64-bit side needs no instruction, so INT to DINT
                // returns the register untouched.
                if (!bLIntFrom && !bLIntTo)
                {
                    // no conversion
                    return regSrc;
                }
                else
                {
                    // An implicit widening to 64 bits is redone as an explicit conversion from a
                    // 32-bit source chosen by signedness: INT to LINT runs as DINT to LINT, and
                    // USINT to ULINT runs as DWORD to ULINT. An implicit conversion from a 64-bit
                    // source to a narrower target falls through to the explicit switch instead.
                    if (!bLIntFrom)
                    {
                        if (IsSigned(tcFrom))
                            return CodeConvert(regSrc, TypeClass.DINT, tcTo, false);
                        else
                            return CodeConvert(regSrc, TypeClass.DWORD, tcTo, false);
                    }
                }
            }
            #endregion

            #region Explicite conversion

            // Dispatch on the target type. Every listed case rewrites regSrc in place, and that
            // same register is returned at the end.
            switch (tcTo)
            {
                case TypeClass.BOOL:
                case TypeClass.BIT:
                    {
                        bool bRes = false;
                        // The comparison against zero is done in the source width, so a 64-bit
                        // value with only its upper bits set still yields true.
                        if (bLIntFrom)
                            bRes = CodeOperatorConst(Operator.NotEqual, TypeClass.LWORD, regSrc, 0, ref regSrc, false);
                        else
                            bRes = CodeOperatorConst(Operator.NotEqual, TypeClass.DWORD, regSrc, 0, ref regSrc, false);
                        Assert(bRes, "Invalid const op!");
                    }
                    break;

                case TypeClass.BYTE:
                case TypeClass.WORD:
                case TypeClass.DWORD:
                case TypeClass.LWORD:
                case TypeClass.SINT:
                case TypeClass.INT:
                case TypeClass.DINT:
                case TypeClass.LINT:
                case TypeClass.USINT:
                case TypeClass.UINT:
                case TypeClass.UDINT:
                case TypeClass.ULINT:
                case TypeClass.TIME:
                case TypeClass.DATE:
                case TypeClass.DATE_AND_TIME:
                case TypeClass.TIME_OF_DAY:
                case TypeClass.POINTER:
                case TypeClass.REFERENCE:
                case TypeClass.ENUM:
                case TypeClass.LTIME:
                    {
                        // A boolean source is masked to its lowest bit in the target width rather
                        // than extended.
                        if (tcFrom == TypeClass.BOOL || tcFrom == TypeClass.BIT)
                        {
                            // and #1
                            bool bRes = CodeOperatorConst(Operator.And,
                                                          tcTo,
                                                          regSrc,
                                                          1,
                                                          ref regSrc,
                                                          false);
                            Assert(bRes, "Invalid const op!");
                        }
                        else
                        {
                            int iSizeSource = GetTypeSize(tcFrom);
                            int iSizeTarget = GetTypeSize(tcTo);
                            bool bSigned = IsSigned(tcFrom);
                            bool bSignedTarget = IsSigned(tcTo);


                            // When widening, the source type drives the first extension so the
                            // value is kept. For SINT to UDINT, the SINT sign extension runs
                            // first, then the UDINT zero extension because the target is unsigned,
                            // and no 64-bit step follows.
                            if (iSizeSource < iSizeTarget)
                            {
                                if (bSigned)
                                {
                                    CodeSignExtendTo32Bit(regSrc, tcFrom);
                                    if (!bSignedTarget)
                                        CodeZeroExtendTo32Bit(regSrc, tcTo);

                                    if (bLIntTo)
                                        CodeSignExtendTo64Bit(regSrc);
                                }
                                else
                                {
                                    // An unsigned source only needs zero extension, first by its
                                    // own type and then to 64 bits when the target is a 64-bit
                                    // class.
                                    CodeZeroExtendTo32Bit(regSrc, tcFrom);
                                    if (bLIntTo)
                                        CodeZeroExtendTo64Bit(regSrc, tcFrom);
                                }
                            }
                            else // >=
                            {
                                // For the same size or a narrower target, the value is re-extended
                                // from the target type. DINT to SINT therefore sign-extends by
                                // SINT, and DINT to BYTE zero-extends by BYTE; the source
                                // signedness plays no part here.
                                if (bSignedTarget)
                                {
                                    CodeSignExtendTo32Bit(regSrc, tcTo);

                                    if (bLIntTo)
                                        CodeSignExtendTo64Bit(regSrc);
                                }
                                else // unsigned target / int / etc
                                {
                                    CodeZeroExtendTo32Bit(regSrc, tcTo);

                                    if (bLIntTo)
                                        CodeZeroExtendTo64Bit(regSrc, tcTo);
                                }
                            }
                        }
                    }
                    break;

                default:
                    Assert(false, "Unsupported conversion!");
                    break;
            }
            #endregion

            return regSrc;
        }
        
		/// <summary>
		/// CodeJumpTable casts the result back to JumpTable, so any table passed there must come
		/// from this method.
		/// </summary>
		public IRiscJumpTable CreateJumpTable(TypeClass tc, long lStart, long lEnd)
		{
			return new JumpTable(tc, lStart, lEnd);
		}
		
		public void CodeJumpTable(IRegister regSwitch, IRiscJumpTable rjt)
		{
            // The cast supplies the type, the start value, the entry count and the encoded size of
            // the table.
            JumpTable jt = rjt as JumpTable;

            TypeClass tc = jt.TypeClass;

            string stEndLabel = Adapter.MakeUniqueLabel("END_JT");

            IRegister regIdx = null;
            IRegister regLdStart = AllocateGPRegister();

            // The switch value is rebased to a zero-based index in a new register. If the
            // subtraction cannot take jt.Start as an immediate, the constant is loaded and a
            // register subtraction is used instead.
            if (jt.Start != 0)
            {
                regIdx = AllocateGPRegister();
                if (!CodeOperatorConst(Operator.Sub, tc, regSwitch, jt.Start, ref regIdx, false))
                {
                    CodeLoadConstant(jt.Start, tc, regIdx);
                    CodeOperator(Operator.Sub, tc, regSwitch, regIdx, ref regIdx);
                }
            }
            else
            {
                // With a zero start, the switch register itself serves as the index, so it is not
                // freed at the end.
                regIdx = regSwitch;
            }

            // regLdStart first holds the highest valid index, Length - 1. Because the compare is
            // unsigned, an index below zero wraps to a huge value and also fails. With Start 10
            // and Length 5, the value 8 gives index -2, read as 0xFFFFFFFE, which is above 4, so
            // control goes to the end label; the value 12 gives index 2 and enters the table.
            CodeLoadConstant(jt.Length - 1, TypeClass.DWORD, regLdStart);

            // This CodeJump wil result in an UNSIGNED compare !!
            CodeJump(Operator.Greater, TypeClass.DWORD, regIdx, regLdStart, stEndLabel);

            // Context save
            CodeMove(R_LR, regLdStart);

            // BL over the table - LR receives the start address of the table
            uint uiOP = 0x94000000;
            // The BL offset counts 4-byte words, so the table size must be a whole number of
            // instructions.
            Assert(jt.CodeSize % 4 == 0, "Unaligned jump table size!");
            // The 26-bit immediate skips the BL itself plus the table. A 20-byte table gives (20 +
            // 4) >> 2 = 6 words and lands just after the last entry, while LR receives the address
            // right after the BL, which is the first entry.
            SetBits(ref uiOP, 0, 26, (jt.CodeSize + 4U) >> 2);

            AppendInstruction(uiOP);

            // Jump table entries
            Code.AppendEntry(jt);
            // Entries are resolved against the code stream's labels now that the table has its
            // place.
            jt.UseLabels(_code);

            // Load the table entry
            IRegister regLdPos = AllocateGPRegister();
            // LR still holds the table address set by the BL, so it is copied out before LR gets
            // its saved value back from regLdStart.
            CodeMove(R_LR, regLdPos);

            CodeMove(regLdStart, R_LR);

            // Reads the 32-bit signed entry at the table base plus the index times 4 into
            // regLdStart, which no longer needs the saved LR.
            CodeLoad(TypeClass.DINT, regLdPos, regIdx, 0, regLdStart, 4);

            // ADD <Xd>, Xn, <R><m>, <extend> {#<amount> }
            AppendInstruction(MakeADDExtendedRegister32Bit(regLdPos, regLdPos, regLdStart));

            // BR <Xn>
            uint uiBr = 0xD61F0000;

            // The ADD above adds the loaded entry to the table base, so entries are offsets from
            // the table start. BR then jumps to the resulting address.
            SetRn(ref uiBr, regLdPos);

            AppendInstruction(uiBr);


            // Out-of-range values arrive here, past the indirect branch, and continue with
            // whatever code is emitted after this call.
            DefineLabel(stEndLabel);

            // done...
            if ((object)regIdx != regSwitch)
                FreeRegister(regIdx);

            FreeRegister(regLdPos);
            FreeRegister(regLdStart);
        }

		/// <summary>
		/// Only picks a runtime routine and the type to hand to it; no code is emitted.
		/// </summary>
		public bool NeedsExternalFunctionCall(IConversionExpression conv, ref string stFunctionName, ref TypeClass tcWithType)
		{
			TypeClass tcFrom = conv.From;
			TypeClass tcTo = conv.To;

            // no conversion needed, but can happen
            // In a conversion LINT -> DINT e.g. the dint is DINT <- BYTE <- LINT
            // in the IEC (type check dialog) As BYTE could be INT or DINT is is promoted to DINT...
            if (tcFrom == tcTo)
				return false;
			
			// Identical types return false before this point and leave both ref arguments as the
			// caller passed them. Every other path starts from an empty name and NONE.
			stFunctionName = string.Empty;
			tcWithType = TypeClass.NONE;

            // A STRING or WSTRING source always needs a routine. REAL, LREAL and the other string
            // type each have their own, the four 64-bit classes share a 64-bit routine, and every
            // other target uses a 32-bit routine, with tcWithType naming the target.
            switch (tcFrom)
			{
                case TypeClass.STRING:
					switch (tcTo)
					{
                        case TypeClass.REAL:
							stFunctionName = CGConstants.string_to_real32;
							return true;
                        case TypeClass.LREAL:
							stFunctionName = CGConstants.string_to_real64;
							return true;
                        case TypeClass.WSTRING:
							stFunctionName = CGConstants.string_to_wstring;
							return true;

                        case TypeClass.LWORD:
                        case TypeClass.LINT:
                        case TypeClass.ULINT:
                        case TypeClass.LTIME:
							tcWithType = tcTo;
							stFunctionName = CGConstants.string_to_any64;
							return true;

						default:
							tcWithType = tcTo;
							stFunctionName = CGConstants.string_to_any32;
							return true;
					}

                case TypeClass.WSTRING:
					switch (tcTo)
					{
						case TypeClass.REAL:
							stFunctionName = CGConstants.wstring_to_real32;
							return true;
						case TypeClass.LREAL:
							stFunctionName = CGConstants.wstring_to_real64;
							return true;
                        case TypeClass.STRING:
							stFunctionName = CGConstants.wstring_to_string;
							return true;

                        case TypeClass.LWORD:
                        case TypeClass.LINT:
                        case TypeClass.ULINT:
                        case TypeClass.LTIME:
							tcWithType = tcTo;
							stFunctionName = CGConstants.wstring_to_any64;
							return true;

						default:
							tcWithType = tcTo;
							stFunctionName = CGConstants.wstring_to_any32;
							return true;
					}

				// For a non-string source, converting into STRING or WSTRING always calls a
				// routine chosen by the source width, with tcWithType set to the source type.
				default:
			    {
					switch (tcTo)
				    {
                        case TypeClass.STRING:
						    switch (tcFrom)
						    {
						        case TypeClass.REAL:
							    // variable number of digits after dec point
							    tcWithType = tcFrom;
								stFunctionName = CGConstants.new_real32_to_string;
								return true;
                            case TypeClass.LREAL:
							    tcWithType = tcFrom;
							    stFunctionName = CGConstants.real64_to_string;
							    return true;
								
							case TypeClass.LWORD:
                            case TypeClass.LINT:
                            case TypeClass.ULINT:
                            case TypeClass.LTIME:
							    tcWithType = tcFrom;
							    stFunctionName = CGConstants.any64_to_string;
							    return true;

							default:
							    tcWithType = tcFrom;
								stFunctionName = CGConstants.any32_to_string;
								return true;
						    }

                        case TypeClass.WSTRING:
						    switch (tcFrom)
						    {
						        case TypeClass.REAL:
							        // variable number of digits after dec point
							        tcWithType = tcFrom;
								    stFunctionName = CGConstants.new_real32_to_wstring;
								    return true;
                                case TypeClass.LREAL:
							        tcWithType = tcFrom;
							        stFunctionName = CGConstants.real64_to_wstring;
							        return true;
								
                            case TypeClass.LWORD:
                            case TypeClass.LINT:
                            case TypeClass.ULINT:
                            case TypeClass.LTIME:
							    tcWithType = tcFrom;
							    stFunctionName = CGConstants.any64_to_wstring;
							    return true;

							default:
							    tcWithType = tcFrom;
								stFunctionName = CGConstants.any32_to_wstring;
								return true;
						    }
						default:
						    break;
				    }

				    // Convert dec real to int
                    if (tcFrom == TypeClass.REAL)
				    {
					    // A real going to an integer class that IsSigned rejects needs a routine.
					    // Signed targets and real targets return false here and are left to the
					    // inline conversion.
					    if (!IsReal(tcTo) && !IsSigned(tcTo))
					    {
						    if (IsLInteger(tcTo))
						    {
							    // LTIME is passed on as LWORD, so the routine receives LWORD as
							    // its target type.
							    if (tcTo == TypeClass.LTIME)
								    tcWithType = TypeClass.LWORD;
							    else
								    tcWithType = tcTo;
							    stFunctionName = CGConstants.real32_to_any64;
							    return true;
						    }
						    else
						    {
							    tcWithType = tcTo;
							    stFunctionName = CGConstants.real32_to_any32;
							    return true;
						    }
					    }
				    }
                    else if (tcFrom == TypeClass.LREAL)
                    {
                        if (!IsReal(tcTo) && !IsSigned(tcTo))
                        {
                            if (IsLInteger(tcTo))
                            {
                                if (tcTo == TypeClass.LTIME)
                                    tcWithType = TypeClass.LWORD;
                                else
                                    tcWithType = tcTo;
                                stFunctionName = CGConstants.real64_to_any64;
                                return true;
                            }
                            else
                            {
                                tcWithType = tcTo;
                                stFunctionName = CGConstants.real64_to_any32;
                                return true;
                            }
                        }
                    }
                    else if (tcFrom == TypeClass.LWORD || tcFrom == TypeClass.LINT ||
                             tcFrom == TypeClass.ULINT || tcFrom == TypeClass.LTIME)
                    {
                        // Among 64-bit sources, only the TIME_OF_DAY target calls a routine here.
                        // Any other such non-string conversion returns false.
                        if (tcTo == TypeClass.TIME_OF_DAY)
                        {
                            tcWithType = tcTo;
                            stFunctionName = CGConstants.int64_to_any32;
                            return true;
                        }
                    }
                    break;
				}
			}
			// Reached for every case not matched above, for example INT to DINT or LREAL to DINT,
			// which CodeConvert handles inline.
			return false;
		}

		/// <summary>
		/// tcWithType is always reset to NONE, but stFunctionName is only written on the paths that
		/// return true.
		/// </summary>
		public bool NeedsExternalFunctionCall(IOperatorExpression op, TypeClass tcOperator, ref string stFunctionName, ref TypeClass tcWithType)
		{
			tcWithType = TypeClass.NONE;
			
			switch (op.Code)
			{
                case Operator.TimeOf:
                    stFunctionName = CGConstants.get_time;
                    return true;
                case Operator.LTimeOf:
                case Operator.LTime:
                    stFunctionName = CGConstants.get_ltime;
                    return true;
                case Operator.NoOperation:
                    return false;

				case Operator.Div:
				case Operator.DivMod:
                    // Integer division goes to a routine only when m_bDIVExternal is set. The
                    // routine is picked by width and signedness, so UDINT selects the unsigned
                    // 32-bit one and LINT the signed 64-bit one.
                    if ((m_bDIVExternal && !Adapter.IsReal(tcOperator)) == true)
					{
						bool bSigned = Adapter.IsSigned(tcOperator);

                        if (Adapter.IsLInteger(tcOperator))
						{
							if (bSigned == true)
								stFunctionName = CGConstants.int64_div;
							else
								stFunctionName = CGConstants.uint64_div;
						}
                        else
                        {
							if (bSigned == true)
								stFunctionName = CGConstants.int32_div;
							else
								stFunctionName = CGConstants.uint32_div;
						}
						
						return true;
					}
                    
                    // Real division is routed under m_bFDIVExternal, and any real other than LREAL
                    // takes the 32-bit routine. If neither flag applies, the division falls
                    // through to the checks below, matches no case there and yields false.
                    if ((m_bFDIVExternal && Adapter.IsReal(tcOperator)) == true)
                    {
                        if (tcOperator == TypeClass.LREAL)
                            stFunctionName = CGConstants.real64_div;
                        else
                            stFunctionName = CGConstants.real32_div;

                        return true;
                    }
					
					break;
			}
			
			#region check if real or LREAL operators / functions
			// The first operand is read unconditionally, so every operator that reaches this point
			// needs at least one operand.
			int iCount = op.Operands.Length;
			// The second operand's type is inspected only when the operator type is BOOL and there
			// are exactly two operands.
			bool bBinoperator = tcOperator == TypeClass.BOOL;
			
			// bReal selects the 64-bit routines. It is true when the operator type or an inspected
			// operand type is LREAL, so a REAL operator with an LREAL first operand also takes the
			// 64-bit variant.
			bool bReal = (tcOperator == TypeClass.LREAL || 
				((IType)op.Operands[0].Type.DeRefType).Class == TypeClass.LREAL ||
				(bBinoperator && iCount == 2 && (((IType)op.Operands[0].Type.DeRefType).Class == TypeClass.LREAL ||
				((IType)op.Operands[1].Type.DeRefType).Class == TypeClass.LREAL)));
			
			// The routines are used only when a real type is involved; with no real operator or
			// operand type, even Sin returns false.
			if (IsReal(tcOperator) || IsReal(((IType)op.Operands[0].Type.DeRefType).Class) ||
				(bBinoperator && iCount == 2 && (IsReal(((IType)op.Operands[0].Type.DeRefType).Class) || 
				IsReal(((IType)op.Operands[1].Type.DeRefType).Class))))
			{
				// Each listed function maps to a real32 or a real64 routine chosen by bReal. Any
				// other operator returns false and stays inline.
				switch (op.Code)
				{
					case Operator.Tan:
						if (bReal)
							stFunctionName = CGConstants.real64_tan;
						else
							stFunctionName = CGConstants.real32_tan;
						
						return true;
						
					case Operator.ArcTan:
						if (bReal)
							stFunctionName = CGConstants.real64_atan;
						else
							stFunctionName = CGConstants.real32_atan;
						
						return true;
						
					case Operator.ArcSin:
						if (bReal)
							stFunctionName = CGConstants.real64_asin;
						else
							stFunctionName = CGConstants.real32_asin;
						
						return true;
						
					case Operator.ArcCos:
						if (bReal)
							stFunctionName = CGConstants.real64_acos;
						else
							stFunctionName = CGConstants.real32_acos;
						
						return true;
						
					case Operator.LogN:
						if (bReal)
							stFunctionName = CGConstants.real64_ln;
						else
							stFunctionName = CGConstants.real32_ln;
						
						return true;
						
					case Operator.Log:
						if (bReal)
							stFunctionName = CGConstants.real64_log;
						else
							stFunctionName = CGConstants.real32_log;
						
						return true;
						
					case Operator.Exp:
						if (bReal)
							stFunctionName = CGConstants.real64_exp;
						else
							stFunctionName = CGConstants.real32_exp;
						
						return true;
						
					case Operator.Expt:
						if (bReal)
							stFunctionName = CGConstants.real64_expt;
						else
							stFunctionName = CGConstants.real32_expt;
						
						return true;
						
					case Operator.Sin:
						if (bReal)
							stFunctionName = CGConstants.real64_sin;
						else
							stFunctionName = CGConstants.real32_sin;
						
						return true;
						
					case Operator.Cos:
						if (bReal)
							stFunctionName = CGConstants.real64_cos;
						else
							stFunctionName = CGConstants.real32_cos;
						
						return true;
				}
			}
			#endregion
			
			return false;
		}

		public bool SupportSetNextStatement
		{
			get 
			{ 
				return true; 
			}
		}

		public int FloatingGPRegister
		{
			get
			{
				// Gives the numeric index of the register held in R_GP.
				return (int)R_GP.Num;
			}
		}

		#region Atomic Access
		public bool NeedsAtomicAccessCall(TypeClass tc, bool bWrite)
		{
			// No type needs a helper for atomic access, whether reading or writing.
			return false;
		}
		#endregion

		#region GetProperty (deprecated)
		public bool GetProperty(CodegeneratorProperties cgpProperty)
		{
			// Only FixedByteOrder and ConstantRegisters are reported as true;
			// AsyncAccessInProgress and every unlisted property yield false.
			if (cgpProperty == CodegeneratorProperties.FixedByteOrder)
				return true;

			if (cgpProperty == CodegeneratorProperties.AsyncAccessInProgress)
				return false;

            if (cgpProperty == CodegeneratorProperties.ConstantRegisters)
                return true;

			return false;
		}
		#endregion
		#endregion // IRiscBackEnd Member

		#region IRiscBackEnd2 Member

		#region ExtendRegister

		/// <summary>
		/// Extend a register to whole GPRegister size
		/// </summary>
		/// <param name="tc">Type of data in register</param>
		/// <param name="reg">GPRegister</param>
		public void CodeExtendRegister(TypeClass tc, IRegister reg)
		{
			// Fills all 64 bits from the value's own width. Signed types take both sign-extension
			// steps and all others both zero-extension steps, so an INT goes first to 32 and then
			// to 64 bits.
			if (IsSigned(tc))
			{
				CodeSignExtendTo32Bit(reg, tc);

				CodeSignExtendTo64Bit(reg);
			}
			else
			{
				CodeZeroExtendTo32Bit(reg, tc);

				CodeZeroExtendTo64Bit(reg, tc);
			}
		}
		#endregion
		#endregion // IRiscBackEnd2 Member

		#region IRiscBackEnd3 Member

		#region GenerateExternalFunctionCall
		public IRegister GenerateExternalFunctionCall(ICallExpression call, ISignature signToCall, IExpression expCallTarget)
		{
			// No native call sequence is produced; the assertion reports it and the caller
			// receives null.
			Assert(false, "Native function calls are not implemented!");

			return null;
		}
		#endregion
		#endregion

		#region IRiscBackEnd4 Member

		#region CodeNops

		/// <summary>
		/// Generate code NOP(s)
		/// </summary>
		/// <param name="nSizeBytes">Count of bytes to add</param>
		public void CodeNops(int nSizeBytes)
		{
			const uint cINS_NOP = 0xD503201F; 

			// A negative size still emits one NOP.
			if (nSizeBytes < 0)
			{
				AppendInstruction(cINS_NOP);
				return;
			}

			// Bytes beyond a multiple of 4 are dropped, so 10 gives 2 NOPs (8 bytes) and 0 to 3
			// give none.
			int iSize = nSizeBytes / 4;

			for (int i = 0; i < iSize; i++)
			{
				AppendInstruction(cINS_NOP);
			}
		}
		#endregion
		#endregion

		#region IRiscBackEnd5 Member

		#region GetExternalInputSize
		public int GetExternalInputSize(int iIndexInput, IVariable varInput)
		{
			// Always 8, whatever input index or variable is asked about.
			return 8;
		}
		#endregion

		#region GetExternalInputGranularity

		/// <summary>
		/// Returns the granularity for I/O types (IECLOCATED, CAN) 
		/// </summary>
		/// <param name="type">IO types</param>
		/// <returns></returns>
		public int GetExternalInputGranularity(IType type)
		{
			// Fixed at 8 for every type passed in.
			return 8;
		}
		#endregion
		#endregion

        #region IRiscBackEnd6 Member

		public bool FPUSupport
		{
			get 
			{ 
				return true; 
			}
		}

		#endregion

        #region IRiscBackEnd7 Members

        #region Call support
        /// <summary>
        /// This is called before a function call to prepare the stack for any parameter
        /// </summary>
        /// <param name="bExternal">true if this is an external call</param>
        /// <returns>any parameter that will be needed in FinishCall</returns>
        /// <seealso cref="IRiscBackEnd7.FinishCall"/>
        public object PrepareCall(bool bExternal)
        {
            // External calls save nothing, and the null result tells FinishCall to skip restoring.
            if (bExternal)
            {
                // Not supported yet
                return null;
            }

            // CallInfo carries the saved register lists to FinishCall, which must receive this
            // same object so that the pops match these pushes.
            CallInfo ci = new CallInfo();

            // Push the register that are used and with scope
            foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.GP))
            {
                // Only registers in use (Usage above zero) that are not callee-saved are saved. A
                // list stays null when nothing qualifies, so no push or pop is emitted for it.
                if (reg.Usage > 0)
                {
                    if (!IsCalleeSavedRegister(reg))
                    {
                        if (ci._regListGP == null)
                            ci._regListGP = new System.Collections.Generic.List<IRegister>();

                        ci._regListGP.Add(reg);
                    }
                }
            }

            // The FPU registers follow the same rule, checked in a single condition.
            foreach (IRegister reg in RegMan.GetRegisterList(RegisterType.FPU))
            {
                if (reg.Usage > 0 && !IsCalleeSavedRegister(reg))
                {
                    if (ci._regListFPU == null)
                        ci._regListFPU = new System.Collections.Generic.List<IRegister>();

                    ci._regListFPU.Add(reg);
                }
            }

            // At first push GP registers
            if (ci._regListGP != null)
                CodePush(ci._regListGP.ToArray());

            // FPU registers are pushed after the GP ones, so FinishCall pops them first to unwind
            // the stack in the right order.
            if (ci._regListFPU != null)
                CodePush(ci._regListFPU.ToArray());

            return ci;
        }

        /// <summary>
        /// This is called after a function call to restore the registers that are used and share scope
        /// and where needed.
        /// </summary>
        /// <param name="bExternal">true if this is an external call</param>
        public void FinishCall(bool bExternal, object o)
        {
            // Not supported yet
            if (o == null)
            {
                return;
            }

            // A non-null object is taken to be the CallInfo that PrepareCall returned.
            CallInfo ci = o as CallInfo;

            if (ci._regListFPU != null)
                CodePop(ci._regListFPU.ToArray());

            if (ci._regListGP != null)
                CodePop(ci._regListGP.ToArray());
        }
        #endregion

        #region Codegeneration helper methods

        /// <summary>
        /// Pushes one or two registers with one (no speed loss and same space consumption
        /// as a single push) or two instructions to the stack.
        /// 
        /// The IRiscBackEnd7.FinishCall then pops the same registers in reversed order with 
        /// one or two instructions.
        /// </summary>
        /// <param name="regs"></param>
        private void CodePush(params IRegister[] regs)
        {
            // An empty list emits nothing. Otherwise every register must share the first
            // register's type, which is asserted for each one.
            if (regs.Length == 0)
                return;

            RegisterType type = regs[0].Type;

            for (int i = 0; i < regs.Length; i++)
            {
                Assert(regs[i].Type == type, "Invalid register type");

                // Neighbouring registers go out as one pair instruction; with three GP registers,
                // regs 0 and 1 form a pair and reg 2 is pushed alone.
                if (i < regs.Length-1)
                {
                    Assert(regs[i+1].Type == type, "Invalid register type");

                    AppendInstruction(MakePushRegisterPair(regs[i], regs[i+1]));

                    // Each GP pair is recorded as 16 bytes of stack. An FPU pair records another
                    // 16, making 32 in all.
                    RecordCodegenStack(16);

                    if (type == RegisterType.FPU)
                        RecordCodegenStack(16);

                    // Skips the partner that the pair instruction already pushed.
                    ++i; // skip one
                } 
                // odd register count
                else
                {
                    AppendInstruction(MakePushRegister(regs[i]));

                    // A lone last register is also recorded as 16 bytes, so three GP registers
                    // total 32 bytes and three FPU registers total 48.
                    RecordCodegenStack(16);
                }
            }
        }

        /// <summary>
        /// Pushes non volatile registers to the stack, in the method prolog and returns how far push
        /// </summary>
        /// <param name="mie"></param>
        /// <param name="regs"></param>
        /// <returns></returns>
        private int CodePrologPush(MultipleInstructionEntry mie, params IRegister[] regs)
        {
            // Mirrors CodePush, but adds its instructions to the prolog entry and sums and returns
            // the byte count instead of recording it.
            if (regs.Length == 0)
                return 0;

            RegisterType type = regs[0].Type;
            
            int iFrameSize = 0;

            for (int i = 0; i < regs.Length; i++)
            {
                Assert(regs[i].Type == type, "Invalid register type");

                if (i < regs.Length - 1)
                {
                    Assert(regs[i + 1].Type == type, "Invalid register type");

                    mie.AddInstruction(MakePushRegisterPair(regs[i], regs[i + 1]));

                    // Four FPU registers give two pairs of 32 bytes and return 64. Five GP
                    // registers give two pairs and a single and return 48.
                    iFrameSize += 16;

                    if (type == RegisterType.FPU)
                        iFrameSize += 16;

                    ++i; // skip one
                }
                // odd register count
                else
                {
                    mie.AddInstruction(MakePushRegister(regs[i]));

                    iFrameSize += 16;
                }
            }

           return iFrameSize;
        }

        #endregion

        #endregion
    }
}
