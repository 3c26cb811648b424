/*
 * Turns one intermediate-language operator into ARM instruction words, added to the code stream
 * with AppendInstruction. CodeOperator first handles a few operators that ignore the type
 * (barrier, tick, SEL). It then sends real types to CodeFPUOperator and L-types to
 * CodeOperatorLType, and handles everything else in a switch. That switch builds each 32-bit word
 * by OR-ing an empty instruction carrying a condition code with register numbers shifted into
 * fixed bit fields. Scratch registers come from AllocateRegister and are released with
 * FreeRegister, and several cases call CodeOperator recursively or hand strings to the front end.
 */
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CodeARM
{
	#region Codegenerator

	#region ARM

	/// <summary>
	/// RISC code generator for ARM processor.
	/// </summary>
	public partial class ARM : IRiscBackEnd12,
		IRiscBackEnd11,
		IRiscBackEnd10,
		IRiscBackEnd9,
		IRiscBackEnd8,
		IRiscBackEnd7,
		IRiscBackEnd6,
		IRiscBackEnd5,
		IRiscBackEnd4,
		IRiscBackEnd3,
		IRiscBackEnd2,
		IRiscBackEnd,
		IRiscBackEndDirectCall,
		IRiscBackEndDisassembler,
		IRiscBackEndExceptionInfo,
		ICPPCompatibleBackEnd,
		IRiscBackEndMisalignedAccess,
		ITryCatchBackEnd,
        IAtomicLoadStore64BackEnd
	{
		#region ARM-Codegenerator

		#region operator codegeneration

		/// <summary>
		/// generate code for an operator
		/// </summary>
		public void CodeOperator(Operator op, TypeClass tc, IRegister Reg1, IRegister Reg2, ref IRegister RegDest)
		{
			// Real operands need FPU support for this type class, and this is checked before any
			// operator-specific work.
			if (Adapter.IsReal(tc))
				Assert(bFPU(tc), "Operator needs FPU");

			// The memory barrier is one fixed word with no register fields, so it returns before
			// any type routing.
			if (op == Operator.MemoryBarrier)
			{
				AppendInstruction(0xF57FF05F);
				return;
			}

			// GetLTick only raises an assertion here and emits no code.
			if (op == Operator.GetLTick)
			{
				Assert(false, "__GetLTick not supported");
				return;
			}

			// SEL emits a flag-setting word on Reg1 and then an EQ-conditioned move of Reg2 into
			// RegDest. When the condition fails, RegDest keeps whatever it held before.
			if (op == Operator.SEL)
			{
				uint num3 = MakeEmptyInstruction(ARM.SA_COP_AL);
				num3 = InsertBits(num3, Reg1.Num, 0x10, 4);
				num3 = InsertBits(num3, 0x35, 20, 8);
				AppendInstruction(num3);
				CodeMove(ARM.SA_COP_EQ, Reg2, RegDest);
				return;
			}
			
			// Real types are passed on whole, and nothing follows this branch, so no return is
			// needed.
			if (Adapter.IsReal(tc))
				CodeFPUOperator(op, tc, Reg1, Reg2, RegDest);
			else if (Adapter.IsLType(tc))
			{
				CodeOperatorLType(op, tc, Reg1, Reg2, RegDest);
				return;
			}
			else
			{
				switch (op)
				{
					// reg_zero is loaded with 1, not 0. OR-ing reg_zero into the word twice
					// changes nothing, because both copies hold the same bits.
					case Operator.TestAndSet:
						IRegister reg_zero = AllocateRegister(TypeClass.BOOL);
						CodeLoadConstant(0x01, reg_zero, false, 0);
						// Newer versions have the instruction write its result into reg_zero and
						// then move it to RegDest. Older versions put RegDest straight into bits
						// 12-15.
						if (bVersionGreaterEqualV351400)
						{
							uint instr = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint bits = (reg_zero.Num << 12);
							uint bits1 = (Reg1.Num << 16);
							uint bits2 = 0x1000090;
							uint bits3 = (reg_zero.Num);
							uint bits4 = (reg_zero.Num);

							AppendInstruction((instr | bits | bits1 | bits2 | bits3 | bits4));
							CodeMove(reg_zero, RegDest);
						}
						else
						{
							uint instr = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint bits = (RegDest.Num << 12);
							uint bits1 = (Reg1.Num << 16);
							uint bits2 = 0x1000090;
							uint bits3 = (reg_zero.Num);
							uint bits4 = (reg_zero.Num);

							AppendInstruction((instr | bits | bits1 | bits2 | bits3 | bits4));
						}

						FreeRegister(reg_zero);
						return;

					// RegDest carries the new value into the exclusive store and is then
					// overwritten with the result, which is why it must differ from both the
					// address register Reg1 and the comparand Reg2.
					case Operator.CompareAndSwap:
						{
							Assert(_bLoadStoreRegisterExclusive, "Operator __COMPARE_AND_SWAP needs external function call");
							Assert(tc == TypeClass.DWORD, "DWORD type expected for operator __COMPARE_AND_SWAP");
							Assert((Reg1 != RegDest) && (Reg2 != RegDest), "Invalid register usage");
							string labelNotEqual = Adapter.MakeUniqueLabel("CAS_NE");
							string labelEqual = Adapter.MakeUniqueLabel("CAS_EQ");
							IRegister regValue = AllocateRegister(TypeClass.DWORD);
							IRegister regStatus = AllocateRegister(TypeClass.DWORD);
							// Reg1 holds the address. regValue receives the current memory
							// contents, and they are compared with Reg2.
							CodeLoadExclusive(TypeClass.DWORD, Reg1, regValue);
							CodeJump(Operator.NotEqual, TypeClass.DWORD, Reg2, regValue, labelNotEqual);
							CodeStoreExclusive(TypeClass.DWORD, Reg1, RegDest, regStatus);
							// When the store succeeds, regStatus is 0, and BitNOT for BOOL flips
							// bit 0, so RegDest becomes 1. A status of 1 gives 0.
							CodeOperator(Operator.BitNOT, TypeClass.BOOL, regStatus, null, ref RegDest);
							CodeJump(labelEqual);
							DefineLabel(labelNotEqual);
							// On a mismatch, the loaded value is stored back exclusively, so
							// memory is left as it was, and RegDest is set to 0.
							CodeStoreExclusive(TypeClass.DWORD, Reg1, regValue, regStatus);
							CodeLoadConstant(0L, TypeClass.DWORD, RegDest);
							DefineLabel(labelEqual);
							FreeRegister(regStatus);
							FreeRegister(regValue);
							return;
						}
					case Operator.XAdd:
						{
							Assert(_bLoadStoreRegisterExclusive, "Operator __XADD needs external function call");
							Assert(tc == TypeClass.DINT, "DINT type expected for operator __XADD");
							string labelRetry = Adapter.MakeUniqueLabel("__xadd__");
							// The retry label sits before the exclusive load, so each retry
							// reloads memory and recomputes the sum.
							DefineLabel(labelRetry);
							IRegister regValue = AllocateRegister(tc);
							IRegister regOld = AllocateRegister(tc);
							IRegister regStatus = AllocateRegister(tc);
							CodeLoadExclusive(TypeClass.DINT, Reg1, regValue);
							CodeMove(regValue, regOld);
							CodeOperator(Operator.Add, tc, Reg2, regValue, ref regValue);
							CodeStoreExclusive(TypeClass.DINT, Reg1, regValue, regStatus);
							// The branch back depends on regStatus from the exclusive store. For
							// example, with 10 in memory and Reg2 = 3, memory ends at 13 and
							// RegDest gets the old value 10.
							CodeJump(regStatus, labelRetry, false);
							CodeMove(regOld, RegDest);
							FreeRegister(regValue);
							FreeRegister(regOld);
							FreeRegister(regStatus);
							return;
						}
					// These operators share one layout: RegDest goes in bits 12-15, Reg1 in bits
					// 16-19 and Reg2 in the low bits. The logical and bitwise forms of each
					// operator use the same encoding.
					case Operator.BitAND:
					case Operator.logAND:
					case Operator.Add:
					case Operator.Add2:
					case Operator.Sub:
					case Operator.Sub2:
					case Operator.BitOR:
					case Operator.logOR:
					case Operator.BitXOR:
					case Operator.logXOR:
						{
							uint instr = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint bits = (RegDest.Num << 12);
							uint bits1 = (Reg1.Num << 16);
							uint bits2 = (Reg2.Num);
							uint bits3 = 0;
							switch (op)
							{
								case Operator.Add:
								case Operator.Add2:
									bits3 = 0x800000;
									break;
								case Operator.Sub:
								case Operator.Sub2:
									bits3 = 0x400000;
									break;
								case Operator.BitAND:
								case Operator.logAND:
									bits3 = 0;
									break;
								case Operator.BitXOR:
								case Operator.logXOR:
									bits3 = 0x200000;
									break;
								case Operator.BitOR:
								case Operator.logOR:
									bits3 = 0x1800000;
									break;
								// The outer case labels let only the operators listed above reach
								// this switch, so the default is not reachable from here.
								default:
									Assert(false, "Unknown operator");
									break;
							}
							AppendInstruction(instr | bits | bits1 | bits2 | bits3);
							return;
						}
					case Operator.BitNOT:
						{
							// BOOL and BIT flip only bit 0, so 1 becomes 0 and 0 becomes 1,
							// without producing a full 32-bit complement.
							if ((tc == TypeClass.BOOL) || (tc == TypeClass.BIT))
							{
								uint num38 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
								uint num39 = RegDest.Num << 12;
								uint num40 = Reg1.Num << 16;
								uint num41 = 0x2200001;
								AppendInstruction(num38 | num39 | num40 | num41);
								return;
							}

							// Other types first get the complement of the whole register, with
							// Reg1 in the low field and RegDest in bits 12-15.
							uint num42 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint num43 = RegDest.Num << 12;
							uint num44 = Reg1.Num;
							uint num45 = 0x1E00000;
							AppendInstruction(num42 | num43 | num44 | num45);

							// Byte-sized and word-sized classes get one or two more words that
							// rewrite RegDest in place. Any other class keeps the full 32-bit
							// result.
							switch (tc)
							{
								case TypeClass.BYTE:
								case TypeClass.SINT:
								case TypeClass.USINT:
									{
										uint num46 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
										uint num47 = RegDest.Num << 12;
										uint num48 = RegDest.Num << 16;
										uint num49 = 0x20000FF;
										AppendInstruction(num46 | num47 | num48 | num49);
										return;
									}
								case TypeClass.WORD:
								case TypeClass.INT:
								case TypeClass.UINT:
								case TypeClass.ENUM:
									{
										uint num50 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
										uint num51 = RegDest.Num << 12;
										uint num52 = RegDest.Num << 16;
										uint num53 = 0x3C008FF;
										AppendInstruction(num50 | num51 | num52 | num53);
										num53 = 0x3C004FF;
										AppendInstruction(num50 | num51 | num52 | num53);
										return;
									}
							}
							return;
						}
					case Operator.ABS:
						{
							// Negative inputs are multiplied by the literal-pool constant
							// uint.MaxValue, which is -1. For example, -5 * -1 = 5. For inputs
							// that are not negative, the LT-conditioned instructions do nothing,
							// and the GE-conditioned move copies the input to RegDest.
							uint num58 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							num58 = InsertBits(num58, Reg1.Num, 16, 4);
							num58 = InsertBits(num58, 0x35, 20, 8);
							AppendInstruction(num58);
							IRegister register28 = AllocateRegister(TypeClass.DWORD);
							uint num59 = uint.MaxValue;
							uint num60 = MakeEmptyInstruction(ARM.SA_COP_LT);
							num60 = InsertBits(num60, 0x59, 20, 8);
							num60 = InsertBits(num60, R_PC.Num, 16, 4);
							num60 = InsertBits(num60, register28.Num, 12, 4);
							// The load is PC-relative with register28 as its target.
							// InsertConstantReference ties this word to its literal-pool entry, so
							// the offset can be filled in later.
							InstructionEntry ixe = AppendInstruction(num60, 1);
							InsertConstantReference(ixe, TypeClass.DWORD, num59, false, -1, -1);
							num58 = ARM.MakeEmptyInstruction(ARM.SA_COP_LT);
							num58 = InsertBits(num58, RegDest.Num, 16, 4);
							num58 = InsertBits(num58, Reg1.Num, 8, 4);
							num58 = InsertBits(num58, register28.Num, 0, 4);
							num58 = InsertBits(num58, 9, 4, 4);
							AppendInstruction(num58);
							// Together with the LT-conditioned words, this GE-conditioned move
							// means exactly one path writes RegDest.
							CodeMove(ARM.SA_COP_GE, Reg1, RegDest);
							FreeRegister(register28);
							return;
						}
					case Operator.ROL:
					case Operator.ROR:
					case Operator.SHL:
					case Operator.SHR:
						{
							// ROL and ROR share one shift encoding below. For ROL, this word first
							// rewrites the count in Reg2 itself, with 0x20 in its low field, so
							// the caller's count register is changed.
							if (op == Operator.ROL)
							{
								uint num61 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
								num61 = InsertBits(num61, 0x26, 20, 8);
								num61 = InsertBits(num61, Reg2.Num, 16, 4);
								num61 = InsertBits(num61, Reg2.Num, 12, 4);
								num61 = InsertBits(num61, 0x20, 0, 8);
								AppendInstruction(num61);
							}

							int num12;
							uint num14 = 0;
							uint num15 = 0;
							uint num16 = 0;
							uint num17 = 0;
							uint num18 = 0;
							int num20 = Adapter.GetTypeSize(tc);
							// Rotates narrower than 4 bytes need the value repeated across the
							// word. A 4-byte stack slot is reserved and recorded with
							// RecordCodegenStack, and tempReg starts at the old stack pointer.
							if (((op == Operator.ROR) || (op == Operator.ROL)) && (num20 < 4))
							{
								IRegister tempReg;
								tempReg = AllocateRegister(TypeClass.DWORD);
								
								CodeMove(R_SP, tempReg);
								num14 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
								num15 = 0x2400000;
								num16 = R_SP.Num << 16;
								num17 = R_SP.Num << 12;
								num18 = 4;
								num14 = num14 | num15 | num16 | num17 | num18;
								AppendInstruction(num14);
								
								this.RecordCodegenStack(4);
								TypeClass tc2 = TypeClass.BYTE;
								if (num20 == 2)
								{
									tc2 = TypeClass.WORD;
								}
								// The loop runs 4 / size times, and each pass steps tempReg by the
								// size and stores the narrow part of Reg1. For example, BYTE 0xAB
								// gives four stores, and WORD 0x1234 gives two.
								for (num12 = 0; num12 < (4 / num20); num12++)
								{
									num14 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
									num15 = 0x2400000;
									num16 = tempReg.Num << 16;
									num17 = tempReg.Num << 12;
									num18 = (uint) num20;
									num14 = num14 | num15 | num16 | num17 | num18;
									AppendInstruction(num14);
									CodeStore(tc2, tempReg, null, 0, Reg1, -1);
								}
								// The pop reloads the whole slot into Reg1, so Reg1 is overwritten
								// with the repeated pattern, for example 0xABABABAB.
								CodePop(Reg1);
								
								FreeRegister(tempReg);
							}
							// The shift word uses RegDest in bits 12-15, Reg1 in the low bits and
							// the count register Reg2 in bits 8-11.
							num14 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							num15 = RegDest.Num << 12;
							num16 = Reg1.Num;
							num17 = Reg2.Num << 8;
							num18 = 0;
							switch (op)
							{
								case Operator.ROL:
								case Operator.ROR:
									num18 = 0x1A00070;
									break;

								case Operator.SHL:
									num18 = 0x1A00010;
									break;

								case Operator.SHR:
									// For SHR, signed types get a different shift kind from
									// unsigned types.
									if (Adapter.IsSigned(tc))
									{
										num18 = 0x1A00050;
									}
									else
									{
										num18 = 0x1A00030;
									}
									break;
							}
							AppendInstruction(num14 | num15 | num16 | num17 | num18);
							// In newer versions, signed SHL is sign-extended back to the type's
							// width. For example, SINT 0x40 << 1 is 0x80, which becomes -128. SHR
							// returns unchanged, and rotates are sign-extended or zero-extended.
							if (bVersionGreaterEqualV35000)
							{
								bool flag2 = Adapter.IsSigned(tc);
								if ((op == Operator.SHL) & flag2)
								{
									CodeSignExtend(RegDest, tc);
								}
								if ((op != Operator.ROR) && (op != Operator.ROL))
								{
									return;
								}
								if (flag2)
								{
									CodeSignExtend(RegDest, tc);
								}
								else
								{
									this.CodeZeroExtend(RegDest, tc);
								}
							}
							else if ((num20 <= 2) && (op != Operator.SHR))
							{
								IRegister registerA;
								uint num22 = 0xff;
								registerA = AllocateRegister(TypeClass.DWORD);
								if (num20 == 2)
								{
									num22 = 0xffff;
								}
								this.CodeLoadConstant(num22, registerA, false, -1);
								this.CodeOperator(Operator.BitAND, tc, registerA, RegDest, ref RegDest);
								if ((op == Operator.SHL) && ((tc == TypeClass.INT) || (tc == TypeClass.SINT)))
								{
									CodeSignExtend(RegDest, tc);
								}
								
								FreeRegister(registerA);
							}
							return;
						}
					// Multiply puts RegDest in bits 16-19 rather than 12-15, with Reg1 in the low
					// bits and Reg2 in bits 8-11.
					case Operator.MUL:
					case Operator.MUL2:
						{
							uint num62 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint num63 = RegDest.Num << 16;
							uint num64 = Reg1.Num;
							uint num65 = (Reg2.Num << 8);
							uint num66 = 0x90;
							AppendInstruction(num62 | num63 | num64 | num65 | num66);
							return;
						}
					case Operator.Equal:
					case Operator.Equal2:
					case Operator.NotEqual:
					case Operator.NotEqual2:
					case Operator.Greater:
					case Operator.Greater2:
					case Operator.GreaterEqual:
					case Operator.GreaterEqual2:
					case Operator.Less:
					case Operator.Less2:
					case Operator.LessEqual:
					case Operator.LessEqual2:
						{
							// String comparisons are emitted by the front end, which sets RegDest
							// itself.
							if (Adapter.IsString(tc))
							{
								((IRiscFrontEnd)FrontEnd).CodeStringCompare(op, tc, Reg1, Reg2, ref RegDest);
								return;
							}
							uint num37 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
							uint num38 = Reg1.Num << 16;
							uint num39 = Reg2.Num;
							uint num40 = 0x1500000;
							AppendInstruction(num37 | num38 | num39 | num40);
							// num41 is the condition under which the comparison holds, and num42
							// is its inverse, so exactly one of the two moves below runs. Unsigned
							// types use HI, HS, LO and LS, and signed types use GT, GE, LT and LE.
							byte num41 = 0;
							byte num42 = 0;
							switch (op)
							{
								case Operator.Equal:
								case Operator.Equal2:
									num41 = ARM.SA_COP_EQ;
									num42 = ARM.SA_COP_NE;
									break;

								case Operator.NotEqual:
								case Operator.NotEqual2:
									num41 = ARM.SA_COP_NE;
									num42 = ARM.SA_COP_EQ;
									break;

								case Operator.Greater:
								case Operator.Greater2:
									if (!Adapter.IsSigned(tc))
									{
										num41 = ARM.SA_COP_HI;
										num42 = ARM.SA_COP_LS;
										break;
									}
									num41 = ARM.SA_COP_GT;
									num42 = ARM.SA_COP_LE;
									break;

								case Operator.GreaterEqual:
								case Operator.GreaterEqual2:
									if (!Adapter.IsSigned(tc))
									{
										num41 = ARM.SA_COP_HS;
										num42 = ARM.SA_COP_LO;
										break;
									}
									num41 = ARM.SA_COP_GE;
									num42 = ARM.SA_COP_LT;
									break;

								case Operator.Less:
								case Operator.Less2:
									if (!Adapter.IsSigned(tc))
									{
										num41 = ARM.SA_COP_LO;
										num42 = ARM.SA_COP_HS;
										break;
									}
									num41 = ARM.SA_COP_LT;
									num42 = ARM.SA_COP_GE;
									break;

								case Operator.LessEqual:
								case Operator.LessEqual2:
									if (!Adapter.IsSigned(tc))
									{
										num41 = ARM.SA_COP_LS;
										num42 = ARM.SA_COP_HI;
										break;
									}
									num41 = ARM.SA_COP_LE;
									num42 = ARM.SA_COP_GT;
									break;
							}
							// The two moves differ only in their low field, 1 or 0. For example,
							// Greater with 0xFFFFFFFF and 1 gives 1 under UINT (HI), but gives 0
							// under DINT, where the left value is -1.
							uint num43 = ARM.MakeEmptyInstruction(num41);
							uint num44 = RegDest.Num << 12;
							uint num45 = 0x3A00001;
							AppendInstruction(num43 | num44 | num45);
							uint num46 = ARM.MakeEmptyInstruction(num42);
							num45 = 0x3A00000;
							AppendInstruction(num46 | num44 | num45);
							return;
						}
					// Load3 adds Reg2 to the DINT at address Reg1 with a plain load and store,
					// with no exclusive pair as in XAdd, and it never writes RegDest.
					case Operator.Load3:
						{
							IRegister registerB;
							registerB = AllocateRegister(TypeClass.DINT);
							CodeLoad(TypeClass.DINT, Reg1, null, 0, registerB, -1);
							CodeOperator(Operator.Add, TypeClass.DINT, registerB, Reg2, ref registerB);
							CodeStore(TypeClass.DINT, Reg1, null, 0, registerB, -1);
							
							FreeRegister(registerB);
							return;
						}
					// Without hardware divide, only an assertion is raised and no code is emitted.
					// Otherwise, RegDest goes in bits 16-19, Reg1 in the low bits and Reg2 in bits
					// 8-11.
					case Operator.DIV:
					case Operator.DIV2:
						{
							if (!this._bDIV)
							{
								Assert(false, "Operator not implemented native");
							}
							else
							{
								uint num47 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
								uint num48 = RegDest.Num << 16;
								uint num49 = Reg1.Num;
								uint num50 = Reg2.Num << 8;
								uint num51 = 0;
								if (Adapter.IsSigned(tc))
								{
									num51 = 0x710F010;
								}
								else
								{
									num51 = 0x730F010;
								}
								AppendInstruction(num47 | num48 | num49 | num50 | num51);
							}
							return;
						}
					// EXPT and MOD have no native encoding here and only raise an assertion.
					case Operator.EXPT:
					case Operator.MOD:
						Assert(false, "Operator not implemented native");
						return;
					case Operator.Min:
					case Operator.Max:
						{
							if (Adapter.IsString(tc))
							{
								// For strings, the front end writes the result into Reg1, so Reg1
								// must already be the destination.
								Assert(Reg1 == RegDest, "Wrong destination register");
								((IRiscFrontEnd)FrontEnd).CodeMinMax(op, tc, Reg1, Reg2);
							}
							else
							{
								uint num52 = ARM.MakeEmptyInstruction(ARM.SA_COP_AL);
								uint num53 = Reg1.Num << 16;
								uint num54 = Reg2.Num;
								uint num55 = 0x1500000;
								AppendInstruction(num52 | num53 | num54 | num55);
								byte num56 = 0;
								byte num57 = 0;
								// After the compare, Reg1 is moved under num56 and Reg2 under the
								// opposite condition num57. For example, signed Min of -3 and 2
								// gives -3, while unsigned Min of 0xFFFFFFFD and 2 gives 2.
								if (op == Operator.Min)
								{
									if (!Adapter.IsSigned(tc))
									{
										num56 = ARM.SA_COP_LO;
										num57 = ARM.SA_COP_HS;
									}
									else
									{
										num56 = ARM.SA_COP_LT;
										num57 = ARM.SA_COP_GE;
									}
								}
								else if (!Adapter.IsSigned(tc))
								{
									num56 = ARM.SA_COP_HI;
									num57 = ARM.SA_COP_LS;
								}
								else
								{
									num56 = ARM.SA_COP_GT;
									num57 = ARM.SA_COP_LE;
								}
								CodeMove(num56, Reg1, RegDest);
								CodeMove(num57, Reg2, RegDest);
							}
							return;
						}
					// Any operator not handled above only raises an assertion and emits nothing.
					default:
						Assert(false, "Operator not defined");
						return;
				}
			}
		}

		#endregion

		#endregion 
	}
	#endregion

	#endregion
}
