using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeMIPS
{
	/// <summary>
	/// The RISC code generator for 32-bit MIPS processors (MIPS II instructions, little-endian).
	/// Registers $8-$15 and $18-$22 hold values, $f2-$f18 (even) reals, $1 and $f0 are scratch,
	/// $25 holds the global data pointer, loaded in the prolog by a branch and link over a
	/// relocated word of the area's address. Every branch has a NOP in its delay slot. The frame
	/// holds, from the stack pointer on: the argument save area of the callees (16 bytes where the
	/// runtime system is Linux), the POU's stack, the reals saved across calls, then the registers
	/// that the POU uses, $25 and the return address; its size is a multiple of the target's stack
	/// alignment. 64-bit integers are not supported.
	/// </summary>
	[TypeGuid("{5E3C9A71-0B48-4D26-A1F3-8C27D64E9B15}")]
	public class MIPS : IRiscBackEnd12
	{
		/// <summary>
		/// NOP is encoded as SLL $0, $0, 0: the all-zero word.
		/// </summary>
		public const uint MIPS_NOP = 0x00000000;

		private const uint AT = 1;
		private const uint FScratch = 0;
		private const uint RA = 31;
		private const int FPUSaveSize = 9 * 8;
		private const int GPRSaveSize = 15 * 4;

		private class MIPSOptions : IRiscOptions
		{
			public bool MotorolaByteOrder { get; set; }
		}

		private IRiscFrontEnd2 _frontend;
		private ICodeAdapter4 _adapter;
		private IRegisterManager3 _regman;
		private IRiscCompiledCode5 _code;
		private readonly MIPSOptions _options = new MIPSOptions();
		private IRegister R_SP;
		private IRegister R_GP;
		private int _nArgumentArea;
		private int _nStackAlignment = 8;
		private int _nFrameSize;
		private int _nStackSize;
		private int _iArea;
		private RegisterSaveEntry _saveEntry;

		public ICodeAdapter4 Adapter { get { return _adapter; } }

		public IRiscOptions Options { get { return _options; } }

		public IRegister StackPointer { get { return R_SP; } }

		/// <summary>The instruction set that the code uses, which the disassembler checks.</summary>
		public ISA Isa { get { return ISA.MISA_I | ISA.MISA_II | ISA.MISA_32; } }

		public void Initialize(IRiscFrontEnd frontend, ICodeAdapter adapter, IScope scope)
		{
			_frontend = frontend as IRiscFrontEnd2;
			_adapter = adapter as ICodeAdapter4;
			_regman = frontend.CreateDefaultRegisterManager();
			for (uint i = 8; i <= 15; i++)
				_regman.AddRegister(_regman.CreateRegister(i, RegisterType.GP));
			for (uint i = 18; i <= 22; i++)
				_regman.AddRegister(_regman.CreateRegister(i, RegisterType.GP));
			for (uint i = 2; i <= 18; i += 2)
				_regman.AddRegister(_regman.CreateRegister(i, RegisterType.FP));
			R_SP = _regman.CreateRegister(29, RegisterType.GP);
			R_GP = _regman.CreateRegister(25, RegisterType.GP);
		}

		/// <summary>Reads the runtime system (Linux: the callees' argument save area) and the stack alignment.</summary>
		public void Setup(ITargetSettings targetSettings)
		{
			if (targetSettings == null)
				return;
			_nArgumentArea = LocalTargetSettings.RTSOperatingSystem.GetIntValue(targetSettings) == (int)RTSOperatingSystem.Linux ? 16 : 0;
			int nAlignment = LocalTargetSettings.StackAlignment.GetIntValue(targetSettings);
			_nStackAlignment = nAlignment >= 8 ? nAlignment : 8;
		}

		public void Assert(bool bAssert, string stError)
		{
			if (!bAssert)
				Adapter.AddError("Internal Error (MIPS): " + stError);
		}

		public void AppendComment(string stComment)
		{
		}

		#region Instructions

		private InstructionEntry Append(uint ui)
		{
			InstructionEntry ie = new InstructionEntry(ui);
			_code.AppendEntry(ie);
			return ie;
		}

		private static uint I(uint uiOp, uint rs, uint rt, int nImmediate)
		{
			return (uiOp << 26) | (rs << 21) | (rt << 16) | ((uint)nImmediate & 0xFFFF);
		}

		private void CodeI(uint uiOp, uint rs, uint rt, int nImmediate)
		{
			Append(I(uiOp, rs, rt, nImmediate));
		}

		/// <summary>A SPECIAL (register) instruction: rd = rs funct rt, or rd = rt shifted by sa.</summary>
		private void CodeR(uint uiFunct, uint rd, uint rs, uint rt, uint sa = 0)
		{
			Append((rs << 21) | (rt << 16) | (rd << 11) | (sa << 6) | uiFunct);
		}

		/// <summary>A COP1 arithmetic instruction of the format (16 single, 17 double, 20 word).</summary>
		private void CodeF(uint uiFunct, uint uiFmt, uint fd, uint fs, uint ft)
		{
			Append((17u << 26) | (uiFmt << 21) | (ft << 16) | (fs << 11) | (fd << 6) | uiFunct);
		}

		private static uint Fmt(TypeClass tc)
		{
			return tc == TypeClass.REAL ? 16u : 17u;
		}

		private void CodeMove(uint rSrc, uint rDest)
		{
			if (rSrc != rDest)
				CodeR(0x25, rDest, rSrc, 0);									// or rDest, rSrc, $0
		}

		private void CodeLoadWord(uint rD, uint uiValue)
		{
			if ((int)uiValue >= short.MinValue && (int)uiValue <= short.MaxValue)
				CodeI(9, 0, rD, (int)uiValue);									// addiu rD, $0, value
			else if (uiValue <= ushort.MaxValue)
				CodeI(13, 0, rD, (int)uiValue);									// ori rD, $0, value
			else
			{
				CodeI(15, 0, rD, (int)(uiValue >> 16));							// lui
				if ((uiValue & 0xFFFF) != 0)
					CodeI(13, rD, rD, (int)(uiValue & 0xFFFF));					// ori
			}
		}

		/// <summary>A branch over the next nWords instructions (behind its delay slot), with its NOP.</summary>
		private void CodeSkip(uint uiInstruction, int nWords)
		{
			InstructionEntry ie = new InstructionEntry((uiInstruction & 0xFFFF0000) | (uint)(nWords + 1), true);
			ie.NeedsNop = true;
			_code.AppendEntry(ie);
		}

		private bool IsReal(TypeClass tc)
		{
			return Adapter.IsReal(tc);
		}

		#endregion

		#region Registers

		public IRegister AllocateRegister(TypeClass tc)
		{
			if (Adapter.IsLType(tc))
				Adapter.AddError("64-bit integers are not supported by the MIPS32 code generator");
			return _regman.AllocateRegister(IsReal(tc) ? RegisterType.FP : RegisterType.GP);
		}

		public void FreeRegister(IRegister reg)
		{
			if (reg != null && reg != R_GP && reg != R_SP)
				_regman.FreeRegister(reg);
		}

		public bool CheckRegisterManager()
		{
			bool bOk = _regman.CheckState();
			Assert(bOk, "Register not freed");
			return bOk;
		}

		#endregion

		#region Prolog, epilog, code

		public void GeneratePOUProlog(bool bSystemEntry, int nStackSize, int iArea, ICompiledPOU cpou)
		{
			_code = _frontend.CreateDefaultCompiledCode() as IRiscCompiledCode5;
			_regman.Reset();
			_iArea = iArea;
			_nStackSize = (nStackSize + 7) & ~7;
			int nSize = _nArgumentArea + _nStackSize + FPUSaveSize + GPRSaveSize;
			_nFrameSize = (nSize + _nStackAlignment - 1) / _nStackAlignment * _nStackAlignment;
			CodeI(9, R_SP.Num, R_SP.Num, -_nFrameSize);							// addiu $sp, $sp, -frame
			CodeI(43, R_SP.Num, RA, _nFrameSize - 4);							// sw $ra
			CodeI(43, R_SP.Num, R_GP.Num, _nFrameSize - 8);						// sw $25
			_saveEntry = new RegisterSaveEntry();
			_code.AppendEntry(_saveEntry);
			// bal over the relocated word of the area's address; $ra then points at the word.
			CodeSkip(I(1, 0, 17, 0), 1);
			Append(0).SetRelocation(iArea);
			CodeI(35, RA, R_GP.Num, 0);											// lw $25, 0($ra)
		}

		/// <summary>The registers that the body used are saved by the prolog and restored here.</summary>
		public void GeneratePOUEpilog(bool bSystemExit, int nStackSize)
		{
			List<uint> saves = new List<uint>();
			int nOffset = _nFrameSize - 12;
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.GP))
			{
				if (!reg.EverUsed)
					continue;
				saves.Add(I(43, R_SP.Num, reg.Num, nOffset));
				CodeI(35, R_SP.Num, reg.Num, nOffset);							// lw
				nOffset -= 4;
			}
			_saveEntry.Instructions = saves.ToArray();
			CodeI(35, R_SP.Num, R_GP.Num, _nFrameSize - 8);
			CodeI(35, R_SP.Num, RA, _nFrameSize - 4);
			CodeI(9, R_SP.Num, R_SP.Num, _nFrameSize);
			InstructionEntry ret = new InstructionEntry((RA << 21) | 0x08, true);	// jr $ra
			ret.NeedsNop = true;
			_code.AppendEntry(ret);
		}

		public ICompiledCode GenerateCode(ICompiledPOU cpou)
		{
			_code.Generate(cpou);
			return (ICompiledCode)_code;
		}

		public void DefineBreakpoint(IExprement expr)
		{
			_code.DefineBreakpoint(expr);
		}

		public string DefineLabel(string stLabel)
		{
			return _code.DefineLabel(stLabel);
		}

		#endregion

		#region Loads and stores

		/// <summary>$25 holds the address of the POU's data area from the prolog on.</summary>
		public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset)
		{
			Assert(iArea == _iArea, "Only the data area of the POU is addressed");
			Assert(nAddress >= 0 && nAddress <= short.MaxValue - 8, "Data offset out of range");
			nOffset = nAddress;
			return R_GP;
		}

		/// <summary>The access at base + offset; an index is scaled and added in $1 first.</summary>
		private void CodeAccess(uint uiOp, uint rt, IRegister regBase, IRegister regIndex, int nOffset, int nScale)
		{
			uint rBase = regBase.Num;
			if (regIndex != null)
			{
				int nShift = 0;
				while (nScale > 1 && (1 << nShift) < nScale)
					nShift++;
				Assert(nScale <= 1 || (1 << nShift) == nScale, "Scale must be a power of two");
				CodeR(0x00, AT, 0, regIndex.Num, (uint)nShift);					// sll $1, index, shift
				CodeR(0x21, AT, AT, rBase);										// addu $1, $1, base
				rBase = AT;
			}
			Assert(nOffset >= short.MinValue && nOffset <= short.MaxValue, "Offset out of range");
			CodeI(uiOp, rBase, rt, nOffset);
		}

		public void CodeLoad(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale)
		{
			bool bSigned = Adapter.IsSigned(tc);
			switch (Adapter.GetTypeSize(tc))
			{
				case 1: CodeAccess(bSigned ? 32u : 36u, regDest.Num, regBase, regIndex, nOffset, nScale); return;	// lb, lbu
				case 2: CodeAccess(bSigned ? 33u : 37u, regDest.Num, regBase, regIndex, nOffset, nScale); return;	// lh, lhu
				case 8: CodeAccess(53, regDest.Num, regBase, regIndex, nOffset, nScale); return;					// ldc1
				default: CodeAccess(IsReal(tc) ? 49u : 35u, regDest.Num, regBase, regIndex, nOffset, nScale); return;	// lwc1, lw
			}
		}

		public void CodeStore(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale)
		{
			switch (Adapter.GetTypeSize(tc))
			{
				case 1: CodeAccess(40, regSrc.Num, regBase, regIndex, nOffset, nScale); return;						// sb
				case 2: CodeAccess(41, regSrc.Num, regBase, regIndex, nOffset, nScale); return;						// sh
				case 8: CodeAccess(61, regSrc.Num, regBase, regIndex, nOffset, nScale); return;						// sdc1
				default: CodeAccess(IsReal(tc) ? 57u : 43u, regSrc.Num, regBase, regIndex, nOffset, nScale); return;	// swc1, sw
			}
		}

		/// <summary>A real constant's words go through $1 into the register (the even one takes the low word).</summary>
		public void CodeLoadConstant(long l, TypeClass tc, IRegister regDest)
		{
			if (!IsReal(tc))
			{
				CodeLoadWord(regDest.Num, (uint)l);
				return;
			}
			CodeLoadWord(AT, (uint)l);
			Append((17u << 26) | (4u << 21) | (AT << 16) | (regDest.Num << 11));	// mtc1 $1, fD
			if (tc == TypeClass.LREAL)
			{
				CodeLoadWord(AT, (uint)(l >> 32));
				Append((17u << 26) | (4u << 21) | (AT << 16) | ((regDest.Num + 1) << 11));
			}
		}

		#endregion

		#region Operators

		/// <summary>Brings a register of an 8- or 16-bit type back to its range: sign or zero extension.</summary>
		private void Normalize(IRegister reg, TypeClass tc)
		{
			int nSize = Adapter.GetTypeSize(tc);
			if (nSize >= 4 || IsReal(tc) || tc == TypeClass.BOOL || tc == TypeClass.BIT)
				return;
			if (Adapter.IsSigned(tc))
			{
				uint uiShift = nSize == 1 ? 24u : 16u;
				CodeR(0x00, reg.Num, 0, reg.Num, uiShift);						// sll
				CodeR(0x03, reg.Num, 0, reg.Num, uiShift);						// sra
			}
			else
				CodeI(12, reg.Num, reg.Num, nSize == 1 ? 0xFF : 0xFFFF);		// andi
		}

		/// <summary>No operator of the supported types goes to a runtime function.</summary>
		public bool NeedsExternalFunctionCall(IOperatorExpression op, TypeClass tcOperator, ref string stFunctionName, ref TypeClass tcWithType)
		{
			tcWithType = TypeClass.NONE;
			return false;
		}

		public bool CodeOperatorConst(Operator op, TypeClass tc, IRegister reg1, long l, ref IRegister regDest, bool bOp1IsConst)
		{
			if (IsReal(tc) || (bOp1IsConst && !Adapter.IsCommutative(op)))
				return false;
			bool bSigned16 = l >= short.MinValue && l <= short.MaxValue;
			bool bUnsigned16 = l >= 0 && l <= ushort.MaxValue;
			switch (op)
			{
				case Operator.PLUS:
					if (!bSigned16) return false;
					CodeI(9, reg1.Num, regDest.Num, (int)l);					// addiu
					break;
				case Operator.MINUS:
					if (l <= short.MinValue || l > short.MaxValue) return false;
					CodeI(9, reg1.Num, regDest.Num, -(int)l);					// addiu with -l
					break;
				case Operator.AND:
					if (!bUnsigned16) return false;
					CodeI(12, reg1.Num, regDest.Num, (int)l);					// andi
					return true;
				case Operator.OR:
					if (!bUnsigned16) return false;
					CodeI(13, reg1.Num, regDest.Num, (int)l);					// ori
					return true;
				case Operator.XOR:
					if (!bUnsigned16) return false;
					CodeI(14, reg1.Num, regDest.Num, (int)l);					// xori
					return true;
				case Operator.SHL:
					if (l < 0 || l > 31) return false;
					CodeR(0x00, regDest.Num, 0, reg1.Num, (uint)l);			// sll
					break;
				case Operator.SHR:
					if (l < 0 || l > 31) return false;
					CodeR(Adapter.IsSigned(tc) ? 0x03u : 0x02u, regDest.Num, 0, reg1.Num, (uint)l);	// sra, srl
					return true;
				default:
					return false;
			}
			Normalize(regDest, tc);
			return true;
		}

		public void CodeOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, ref IRegister regDest)
		{
			if (IsReal(tc))
				CodeFPUOperator(op, tc, reg1, reg2, regDest);
			else
				CodeIntegerOperator(op, tc, reg1, reg2, regDest);
		}

		private void CodeIntegerOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			uint d = regDest.Num, a = reg1.Num, b = reg2 == null ? 0 : reg2.Num;
			bool bSigned = Adapter.IsSigned(tc);
			uint uiSlt = bSigned ? 0x2Au : 0x2Bu;								// slt, sltu
			switch (op)
			{
				case Operator.PLUS: CodeR(0x21, d, a, b); break;					// addu
				case Operator.MINUS: CodeR(0x23, d, a, b); break;					// subu
				case Operator.MUL:
					CodeR(bSigned ? 0x18u : 0x19u, 0, a, b);						// mult, multu
					CodeR(0x12, d, 0, 0);											// mflo
					break;
				case Operator.DIV:
				case Operator.MOD:
					CodeR(bSigned ? 0x1Au : 0x1Bu, 0, a, b);						// div, divu
					CodeR(op == Operator.DIV ? 0x12u : 0x10u, d, 0, 0);			// mflo quotient, mfhi remainder
					break;
				case Operator.AND: CodeR(0x24, d, a, b); return;
				case Operator.OR: CodeR(0x25, d, a, b); return;
				case Operator.XOR: CodeR(0x26, d, a, b); return;
				case Operator.NOT:
					if (tc == TypeClass.BOOL || tc == TypeClass.BIT)
						CodeI(14, a, d, 1);											// xori d, a, 1
					else
						CodeR(0x27, d, a, 0);										// nor d, a, $0
					break;
				case Operator.SHL: CodeR(0x04, d, b, a); break;					// sllv d, a, b
				case Operator.SHR: CodeR(bSigned ? 0x07u : 0x06u, d, b, a); return;	// srav, srlv
				case Operator.ROL:
				case Operator.ROR:
					{
						// the value shifted both ways in its own width, the halves joined
						uint uiWidth = (uint)Adapter.GetTypeSize(tc) * 8;
						CodeR(op == Operator.ROL ? 0x04u : 0x06u, d, b, a);
						CodeI(9, 0, AT, (int)uiWidth);								// addiu $1, $0, width
						CodeR(0x23, AT, AT, b);										// subu $1, $1, b
						CodeR(op == Operator.ROL ? 0x06u : 0x04u, AT, AT, a);
						CodeR(0x25, d, d, AT);										// or
						if (uiWidth < 32)
							CodeI(12, d, d, (int)((1u << (int)uiWidth) - 1));		// andi
						return;
					}
				case Operator.EQ:
					CodeR(0x26, d, a, b);
					CodeI(11, d, d, 1);												// sltiu d, d, 1
					return;
				case Operator.NE:
					CodeR(0x26, d, a, b);
					CodeR(0x2B, d, 0, d);											// sltu d, $0, d
					return;
				case Operator.LT: CodeR(uiSlt, d, a, b); return;
				case Operator.GT: CodeR(uiSlt, d, b, a); return;
				case Operator.LE:
					CodeR(uiSlt, d, b, a);
					CodeI(14, d, d, 1);
					return;
				case Operator.GE:
					CodeR(uiSlt, d, a, b);
					CodeI(14, d, d, 1);
					return;
				case Operator.MAX:
				case Operator.MIN:
					// d = a; where a is the smaller (MAX) or the greater (MIN) one, d = b
					CodeMove(a, d);
					CodeR(uiSlt, AT, op == Operator.MAX ? a : b, op == Operator.MAX ? b : a);
					CodeSkip(I(4, AT, 0, 0), 1);									// beq $1, $0
					CodeMove(b, d);
					return;
				default:
					Assert(false, "Operator not supported");
					return;
			}
			Normalize(regDest, tc);
		}

		/// <summary>The comparison of two reals into the FPU condition; true when it holds unless bNegated.</summary>
		private void CodeFPUCompare(Operator op, TypeClass tc, uint a, uint b, out bool bNegated)
		{
			uint uiFmt = Fmt(tc);
			bNegated = op == Operator.NE;
			switch (op)
			{
				case Operator.EQ: case Operator.NE: CodeF(0x32, uiFmt, 0, a, b); break;	// c.eq
				case Operator.LT: CodeF(0x3C, uiFmt, 0, a, b); break;						// c.lt
				case Operator.LE: CodeF(0x3E, uiFmt, 0, a, b); break;						// c.le
				case Operator.GT: CodeF(0x3C, uiFmt, 0, b, a); break;
				default: CodeF(0x3E, uiFmt, 0, b, a); break;								// GE
			}
		}

		private void CodeFPUOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			uint uiFmt = Fmt(tc);
			uint d = regDest.Num, a = reg1.Num, b = reg2 == null ? 0 : reg2.Num;
			bool bNegated;
			switch (op)
			{
				case Operator.PLUS: CodeF(0, uiFmt, d, a, b); return;				// add.fmt
				case Operator.MINUS: CodeF(1, uiFmt, d, a, b); return;				// sub.fmt
				case Operator.MUL: CodeF(2, uiFmt, d, a, b); return;				// mul.fmt
				case Operator.DIV: CodeF(3, uiFmt, d, a, b); return;				// div.fmt
				case Operator.MAX:
				case Operator.MIN:
					CodeF(6, uiFmt, d, a, 0);										// mov.fmt d, a
					CodeFPUCompare(op == Operator.MAX ? Operator.LT : Operator.GT, tc, a, b, out bNegated);
					CodeSkip((17u << 26) | (8u << 21), 1);							// bc1f over the move
					CodeF(6, uiFmt, d, b, 0);
					return;
				default:
					Assert(false, "Operator not supported for reals");
					return;
			}
		}

		/// <summary>Conversions between integer widths and, through $f0, between integers and reals.</summary>
		public IRegister CodeConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo, bool bImplicit)
		{
			if (tcFrom == tcTo)
				return regSrc;
			if (IsReal(tcFrom) && IsReal(tcTo))
			{
				CodeF(tcTo == TypeClass.LREAL ? 33u : 32u, Fmt(tcFrom), regSrc.Num, regSrc.Num, 0);	// cvt.d.s, cvt.s.d
				return regSrc;
			}
			IRegister regDest = AllocateRegister(tcTo);
			if (IsReal(tcTo))
			{
				Append((17u << 26) | (4u << 21) | (regSrc.Num << 16) | (FScratch << 11));			// mtc1 src, $f0
				CodeF(tcTo == TypeClass.LREAL ? 33u : 32u, 20, regDest.Num, FScratch, 0);			// cvt.fmt.w
			}
			else if (IsReal(tcFrom))
			{
				CodeF(36, Fmt(tcFrom), FScratch, regSrc.Num, 0);									// cvt.w.fmt, rounding
				Append((17u << 26) | (0u << 21) | (regDest.Num << 16) | (FScratch << 11));		// mfc1
				Normalize(regDest, tcTo);
			}
			else
			{
				CodeMove(regSrc.Num, regDest.Num);
				Normalize(regDest, tcTo);
			}
			FreeRegister(regSrc);
			return regDest;
		}

		#endregion

		#region Jumps and calls

		private void CodeBranch(uint uiInstruction, string stLabel)
		{
			InstructionEntry ie = new InstructionEntry(uiInstruction, true);
			ie.NeedsNop = true;
			_code.AppendEntry(ie);
			_code.UseLabel(stLabel);
		}

		public void CodeJump(string stLabel)
		{
			CodeBranch(I(4, 0, 0, 0), stLabel);										// b (beq $0, $0)
		}

		/// <summary>Compares and branches: EQ and NE directly, the others on the result of SLT in $1.</summary>
		public bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg1, IRegister reg2, string stLabel)
		{
			uint a = reg1.Num, b = reg2.Num;
			if (IsReal(tcOperands))
			{
				bool bNegated;
				CodeFPUCompare(op, tcOperands, a, b, out bNegated);
				CodeBranch((17u << 26) | (8u << 21) | ((bNegated ? 0u : 1u) << 16), stLabel);	// bc1f, bc1t
				return true;
			}
			uint uiSlt = Adapter.IsSigned(tcOperands) ? 0x2Au : 0x2Bu;
			switch (op)
			{
				case Operator.EQ: CodeBranch(I(4, a, b, 0), stLabel); return true;	// beq
				case Operator.NE: CodeBranch(I(5, a, b, 0), stLabel); return true;	// bne
				case Operator.LT: CodeR(uiSlt, AT, a, b); CodeBranch(I(5, AT, 0, 0), stLabel); return true;
				case Operator.GE: CodeR(uiSlt, AT, a, b); CodeBranch(I(4, AT, 0, 0), stLabel); return true;
				case Operator.GT: CodeR(uiSlt, AT, b, a); CodeBranch(I(5, AT, 0, 0), stLabel); return true;
				default: CodeR(uiSlt, AT, b, a); CodeBranch(I(4, AT, 0, 0), stLabel); return true;	// LE
			}
		}

		/// <summary>
		/// The reals in use are volatile: they are saved in the frame across the call. The integer
		/// registers in use are kept by the callee.
		/// </summary>
		public object PrepareCall(bool bExternal)
		{
			List<IRegister> saved = new List<IRegister>();
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.FP))
			{
				if (reg.Usage > 0)
				{
					CodeI(61, R_SP.Num, reg.Num, FPUSaveOffset(saved.Count));			// sdc1
					saved.Add(reg);
				}
			}
			return saved;
		}

		private int FPUSaveOffset(int i)
		{
			return _nArgumentArea + _nStackSize + 8 * i;
		}

		public void CodeCall(IRegister regAddress, bool bExternal)
		{
			InstructionEntry ie = new InstructionEntry((regAddress.Num << 21) | (RA << 11) | 0x09);	// jalr $ra, reg
			ie.NeedsNop = true;
			_code.AppendEntry(ie);
		}

		public void FinishCall(bool bExternal, object o)
		{
			List<IRegister> saved = (List<IRegister>)o;
			for (int i = 0; i < saved.Count; i++)
				CodeI(53, R_SP.Num, saved[i].Num, FPUSaveOffset(i));					// ldc1
		}

		#endregion
	}
}
