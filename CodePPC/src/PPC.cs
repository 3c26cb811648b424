using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodePPC
{
	/// <summary>
	/// Options of the PowerPC back end.
	/// </summary>
	public class Options : IRiscOptions
	{
		public bool MotorolaByteOrder { get; set; }
	}

	/// <summary>
	/// RISC code generator for 32-bit PowerPC processors. Registers r14 to r30 and f1 to f13 are
	/// handed out, r31 holds the global data pointer, r0 and f0 are scratch registers. A 64-bit
	/// integer is a pair of registers: the register holds the low word, its partner the high word.
	/// Frame: 0 back chain, 4 LR of the callees, 8 scratch double word, 16 the POU's stack, then
	/// the saved floating-point registers across calls and r14 to r31 at the top.
	/// </summary>
	[TypeGuid("{7D2B5E90-3C41-4A86-9F17-B05C62E4A3D8}")]
	public class PPC : IRiscBackEnd12
	{
		private const int ScratchOffset = 8;
		private const int FPUSaveSize = 13 * 8;
		private const int GPRSaveSize = 18 * 4;
		private const uint R0 = 0;

		private IRiscFrontEnd2 _frontend;
		private ICodeAdapter4 _adapter;
		private IRegisterManager3 _regman;
		private IRiscCompiledCode5 _code;
		private readonly Options _options = new Options();
		private IRegister R_SP;
		private IRegister R_GP;
		private bool _bDIVExternal;
		private bool _bFDIVExternal;
		private int _nFrameSize;
		private int _nStackSize;
		private InstructionEntry _ieSaveRegisters;
		private int _iGPArea;
		private int _nGPAddress;

		public ICodeAdapter4 Adapter { get { return _adapter; } }

		public IRiscOptions Options { get { return _options; } }

		public IRegister StackPointer { get { return R_SP; } }

		public void Initialize(IRiscFrontEnd frontend, ICodeAdapter adapter, IScope scope)
		{
			_frontend = frontend as IRiscFrontEnd2;
			_adapter = adapter as ICodeAdapter4;
			_regman = frontend.CreateDefaultRegisterManager();
			for (uint i = 14; i <= 30; i++)
				_regman.AddRegister(_regman.CreateRegister(i, RegisterType.GP));
			for (uint i = 1; i <= 13; i++)
				_regman.AddRegister(_regman.CreateRegister(i, RegisterType.FP));
			R_SP = _regman.CreateRegister(1, RegisterType.GP);
			R_GP = _regman.CreateRegister(31, RegisterType.GP);
		}

		/// <summary>
		/// Reads the byte order and the operators that go to runtime functions ("DIV", "FDIV" in the
		/// comma-separated external linkage).
		/// </summary>
		public void Setup(ITargetSettings targetSettings)
		{
			if (targetSettings == null)
				return;
			_options.MotorolaByteOrder = LocalTargetSettings.MotorolaByteOrder.GetBoolValue(targetSettings);
			foreach (string stToken in LocalTargetSettings.ExternalLinkage.GetStringValue(targetSettings).Split(','))
			{
				string stFunc = stToken.Trim().ToUpperInvariant();
				if (stFunc == "DIV")
					_bDIVExternal = true;
				if (stFunc == "FDIV")
					_bFDIVExternal = true;
			}
		}

		public void Assert(bool bAssert, string stError)
		{
			if (!bAssert)
				Adapter.AddError("Internal Error (PPC): " + stError);
		}

		public void AppendComment(string stComment)
		{
		}

		#region Bits and instructions

		/// <summary>
		/// Puts the low nLength bits of uiValue into the field that starts at bit nPosition, bits
		/// counted from the most significant one as in the PowerPC manuals.
		/// </summary>
		public uint InsertBits(uint ui, uint uiValue, int nPosition, int nLength)
		{
			int nShift = 32 - nPosition - nLength;
			uint uiMask = ((1u << nLength) - 1) << nShift;
			return (ui & ~uiMask) | ((uiValue << nShift) & uiMask);
		}

		private InstructionEntry AppendInstruction(uint ui)
		{
			InstructionEntry ie = new InstructionEntry(ui);
			_code.AppendEntry(ie);
			return ie;
		}

		private void CodeD(uint uiOp, uint rD, uint rA, int nImmediate)
		{
			AppendInstruction((uiOp << 26) | (rD << 21) | (rA << 16) | ((uint)nImmediate & 0xFFFF));
		}

		private void CodeX(uint uiXO, uint rD, uint rA, uint rB)
		{
			AppendInstruction((31u << 26) | (rD << 21) | (rA << 16) | (rB << 11) | (uiXO << 1));
		}

		private void CodeRotate(uint uiOp, uint rA, uint rS, uint uiShift, uint uiMB, uint uiME)
		{
			AppendInstruction((uiOp << 26) | (rS << 21) | (rA << 16) | (uiShift << 11) | (uiMB << 6) | (uiME << 1));
		}

		private void CodeFloat(uint uiOp, uint uiXO, uint frD, uint frA, uint frB, uint frC)
		{
			AppendInstruction((uiOp << 26) | (frD << 21) | (frA << 16) | (frB << 11) | (frC << 6) | (uiXO << 1));
		}

		private void CodeMove(uint rSrc, uint rDest)
		{
			if (rSrc != rDest)
				CodeX(444, rSrc, rDest, rSrc);				// or rDest, rSrc, rSrc
		}

		private void CodeLoadWord(uint rD, uint uiValue)
		{
			if ((int)uiValue >= short.MinValue && (int)uiValue <= short.MaxValue)
			{
				CodeD(14, rD, 0, (int)uiValue);				// li
				return;
			}
			CodeD(15, rD, 0, (int)(uiValue >> 16));			// lis
			if ((uiValue & 0xFFFF) != 0)
				CodeD(24, rD, rD, (int)(uiValue & 0xFFFF));	// ori rD, rD, lo
		}

		/// <summary>
		/// A conditional branch over nWords instructions; uiBO and uiBI as in the bc instruction.
		/// </summary>
		private void CodeSkip(uint uiBO, uint uiBI, int nWords)
		{
			AppendInstruction((16u << 26) | (uiBO << 21) | (uiBI << 16) | (((uint)(nWords + 1) * 4) & 0xFFFC));
		}

		/// <summary>The BO and BI fields of a branch taken when the comparison in cr0 holds.</summary>
		private static void Condition(Operator op, out uint uiBO, out uint uiBI)
		{
			switch (op)
			{
				case Operator.EQ: uiBO = 12; uiBI = 2; break;
				case Operator.NE: uiBO = 4; uiBI = 2; break;
				case Operator.LT: uiBO = 12; uiBI = 0; break;
				case Operator.GE: uiBO = 4; uiBI = 0; break;
				case Operator.GT: uiBO = 12; uiBI = 1; break;
				default: uiBO = 4; uiBI = 1; break;			// LE
			}
		}

		private bool IsReal(TypeClass tc)
		{
			return Adapter.IsReal(tc);
		}

		private bool IsLInteger(TypeClass tc)
		{
			return Adapter.IsLType(tc);
		}

		private uint Low(IRegister reg)
		{
			return reg.Num;
		}

		private uint High(IRegister reg)
		{
			return reg.PartnerReg.Num;
		}

		/// <summary>Offsets of the low and the high word of a double word in memory.</summary>
		private int LowWord { get { return _options.MotorolaByteOrder ? 4 : 0; } }

		private int HighWord { get { return _options.MotorolaByteOrder ? 0 : 4; } }

		#endregion

		#region Registers

		public IRegister AllocateRegister(TypeClass tc)
		{
			if (IsReal(tc))
				return _regman.AllocateRegister(RegisterType.FP);
			IRegister reg = _regman.AllocateRegister(RegisterType.GP);
			if (IsLInteger(tc))
				reg.PartnerReg = _regman.AllocateRegister(RegisterType.GP);
			return reg;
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
			_iGPArea = -1;
			_nStackSize = (nStackSize + 7) & ~7;
			_nFrameSize = (16 + _nStackSize + FPUSaveSize + GPRSaveSize + 15) & ~15;
			AppendInstruction(0x7C0802A6);						// mflr r0
			CodeD(37, R_SP.Num, R_SP.Num, -_nFrameSize);		// stwu r1, -frame(r1)
			CodeD(36, R0, R_SP.Num, _nFrameSize + 4);			// stw r0, frame+4(r1)
			// Saves r31 and the registers that the body uses: the epilog sets the first one.
			_ieSaveRegisters = AppendInstruction(0);
		}

		public void GeneratePOUEpilog(bool bSystemExit, int nStackSize)
		{
			uint rFirst = 31;
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.GP))
				if (reg.EverUsed && reg.Num < rFirst)
					rFirst = reg.Num;
			int nSaveOffset = _nFrameSize - 4 * (32 - (int)rFirst);
			_ieSaveRegisters.Instruction = (47u << 26) | (rFirst << 21) | (R_SP.Num << 16) | (uint)nSaveOffset;	// stmw
			CodeD(46, rFirst, R_SP.Num, nSaveOffset);			// lmw
			CodeD(32, R0, R_SP.Num, _nFrameSize + 4);			// lwz r0, frame+4(r1)
			AppendInstruction(0x7C0803A6);						// mtlr r0
			CodeD(14, R_SP.Num, R_SP.Num, _nFrameSize);			// addi r1, r1, frame
			AppendInstruction(0x4E800020);						// blr
		}

		public ICompiledCode GenerateCode(ICompiledPOU cpou)
		{
			_code.Generate(cpou);
			return (ICompiledCode)_code;
		}

		public void DefineBreakpoint(IExprement expr)
		{
			_code.DefineBreakpoint(expr);
			IBreakpoint2 bp = _code.PendingBreakpoint as IBreakpoint2;
			if (bp != null)
			{
				bp.AreaGPRegister = _iGPArea;
				bp.OffsetGPRegister = _iGPArea >= 0 ? _nGPAddress : 0;
			}
		}

		/// <summary>A label can be reached from elsewhere: what r31 holds is no longer known there.</summary>
		public string DefineLabel(string stLabel)
		{
			_iGPArea = -1;
			return _code.DefineLabel(stLabel);
		}

		#endregion

		#region Loads and stores

		/// <summary>
		/// Loads the address of the area into the global data pointer r31 when it does not already
		/// hold one near enough: a branch and link over a relocated word of the address, then the
		/// word is read through the link register.
		/// </summary>
		public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset)
		{
			nOffset = nAddress - _nGPAddress;
			if (_iGPArea == iArea && nOffset >= short.MinValue && nOffset <= short.MaxValue - 8)
				return R_GP;
			IBreakpoint2 bp = _code.PendingBreakpoint as IBreakpoint2;
			if (bp != null)
			{
				bp.AreaGPRegister = -1;
				bp.OffsetGPRegister = 0;
			}
			_nGPAddress = nAddress & ~7;
			_iGPArea = iArea;
			nOffset = nAddress - _nGPAddress;
			string stLabel = Adapter.MakeUniqueLabel("GP");
			BranchInstruction bi = new BranchInstruction();
			bi.SetInstructions(new InstructionEntry[] { new InstructionEntry(0x48000001) });	// bl
			_code.AppendEntry(bi);
			_code.UseLabel(stLabel);
			AppendInstruction((uint)_nGPAddress).SetRelocation(iArea);
			_code.DefineLabel(stLabel);
			AppendInstruction(0x7C0802A6 | (R_GP.Num << 21));	// mflr r31
			CodeD(32, R_GP.Num, R_GP.Num, 0);					// lwz r31, 0(r31)
			return R_GP;
		}

		/// <summary>The displacement form of the access; an index register goes to r0, scaled.</summary>
		private void CodeAccess(uint uiOp, uint uiXO, uint rD, IRegister regBase, IRegister regIndex, int nOffset, int nScale)
		{
			if (regIndex == null)
			{
				Assert(nOffset >= short.MinValue && nOffset <= short.MaxValue, "Offset out of range");
				CodeD(uiOp, rD, regBase.Num, nOffset);
				return;
			}
			int nShift = 0;
			while (nScale > 1 && (1 << nShift) < nScale)
				nShift++;
			Assert(nScale <= 1 || (1 << nShift) == nScale, "Scale must be a power of two");
			CodeRotate(21, R0, regIndex.Num, (uint)nShift, 0, (uint)(31 - nShift));	// slwi r0, index, shift
			if (nOffset != 0)
				CodeD(12, R0, R0, nOffset);									// addic r0, r0, offset
			CodeX(uiXO, rD, regBase.Num, R0);
		}

		public void CodeLoad(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale)
		{
			if (IsLInteger(tc))
			{
				CodeAccess(32, 23, Low(regDest), regBase, regIndex, nOffset + LowWord, nScale);
				CodeAccess(32, 23, High(regDest), regBase, regIndex, nOffset + HighWord, nScale);
				return;
			}
			switch (Adapter.GetTypeSize(tc))
			{
				case 1:
					CodeAccess(34, 87, regDest.Num, regBase, regIndex, nOffset, nScale);		// lbz
					if (Adapter.IsSigned(tc))
						Normalize(regDest, tc);
					return;
				case 2:
					if (Adapter.IsSigned(tc))
						CodeAccess(42, 343, regDest.Num, regBase, regIndex, nOffset, nScale);	// lha
					else
						CodeAccess(40, 279, regDest.Num, regBase, regIndex, nOffset, nScale);	// lhz
					return;
				case 8:
					CodeAccess(50, 599, regDest.Num, regBase, regIndex, nOffset, nScale);		// lfd
					return;
				default:
					if (IsReal(tc))
						CodeAccess(48, 535, regDest.Num, regBase, regIndex, nOffset, nScale);	// lfs
					else
						CodeAccess(32, 23, regDest.Num, regBase, regIndex, nOffset, nScale);	// lwz
					return;
			}
		}

		public void CodeStore(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale)
		{
			if (IsLInteger(tc))
			{
				CodeAccess(36, 151, Low(regSrc), regBase, regIndex, nOffset + LowWord, nScale);
				CodeAccess(36, 151, High(regSrc), regBase, regIndex, nOffset + HighWord, nScale);
				return;
			}
			switch (Adapter.GetTypeSize(tc))
			{
				case 1:
					CodeAccess(38, 215, regSrc.Num, regBase, regIndex, nOffset, nScale);		// stb
					return;
				case 2:
					CodeAccess(44, 407, regSrc.Num, regBase, regIndex, nOffset, nScale);		// sth
					return;
				case 8:
					CodeAccess(54, 727, regSrc.Num, regBase, regIndex, nOffset, nScale);		// stfd
					return;
				default:
					if (IsReal(tc))
						CodeAccess(52, 663, regSrc.Num, regBase, regIndex, nOffset, nScale);	// stfs
					else
						CodeAccess(36, 151, regSrc.Num, regBase, regIndex, nOffset, nScale);	// stw
					return;
			}
		}

		/// <summary>A real constant goes through the scratch double word of the frame.</summary>
		public void CodeLoadConstant(long l, TypeClass tc, IRegister regDest)
		{
			if (IsLInteger(tc))
			{
				CodeLoadWord(Low(regDest), (uint)l);
				CodeLoadWord(High(regDest), (uint)(l >> 32));
			}
			else if (tc == TypeClass.REAL)
			{
				CodeLoadWord(R0, (uint)l);
				CodeD(36, R0, R_SP.Num, ScratchOffset);
				CodeD(48, regDest.Num, R_SP.Num, ScratchOffset);			// lfs
			}
			else if (tc == TypeClass.LREAL)
			{
				CodeLoadWord(R0, (uint)l);
				CodeD(36, R0, R_SP.Num, ScratchOffset + LowWord);
				CodeLoadWord(R0, (uint)(l >> 32));
				CodeD(36, R0, R_SP.Num, ScratchOffset + HighWord);
				CodeD(50, regDest.Num, R_SP.Num, ScratchOffset);			// lfd
			}
			else
				CodeLoadWord(regDest.Num, (uint)l);
		}

		#endregion

		#region Operators

		/// <summary>Brings a register of an 8- or 16-bit type back to its range: sign or zero extension.</summary>
		private void Normalize(IRegister reg, TypeClass tc)
		{
			int nSize = Adapter.GetTypeSize(tc);
			if (nSize >= 4 || IsReal(tc))
				return;
			if (tc == TypeClass.BOOL || tc == TypeClass.BIT)
				return;
			if (Adapter.IsSigned(tc))
				CodeX(nSize == 1 ? 954u : 922u, reg.Num, reg.Num, 0);		// extsb, extsh
			else
				CodeRotate(21, reg.Num, reg.Num, 0, nSize == 1 ? 24u : 16u, 31);	// clrlwi
		}

		/// <summary>
		/// The operators that go to a runtime function: the divisions that the external linkage of
		/// the device names, and a division of 64-bit integers.
		/// </summary>
		public bool NeedsExternalFunctionCall(IOperatorExpression op, TypeClass tcOperator, ref string stFunctionName, ref TypeClass tcWithType)
		{
			tcWithType = TypeClass.NONE;
			if (op.Code != Operator.DIV)
				return false;
			bool bSigned = Adapter.IsSigned(tcOperator);
			if (IsLInteger(tcOperator))
				stFunctionName = bSigned ? CGConstants.int64_div : CGConstants.uint64_div;
			else if (IsReal(tcOperator) && _bFDIVExternal)
				stFunctionName = tcOperator == TypeClass.REAL ? CGConstants.real32_div : CGConstants.real64_div;
			else if (!IsReal(tcOperator) && _bDIVExternal)
				stFunctionName = bSigned ? CGConstants.int32_div : CGConstants.uint32_div;
			else
				return false;
			return true;
		}

		public bool CodeOperatorConst(Operator op, TypeClass tc, IRegister reg1, long l, ref IRegister regDest, bool bOp1IsConst)
		{
			if (IsReal(tc) || IsLInteger(tc) || (bOp1IsConst && !Adapter.IsCommutative(op)))
				return false;
			bool bSigned16 = l >= short.MinValue && l <= short.MaxValue;
			bool bUnsigned16 = l >= 0 && l <= ushort.MaxValue;
			switch (op)
			{
				case Operator.PLUS:
					if (!bSigned16) return false;
					CodeD(14, regDest.Num, reg1.Num, (int)l);				// addi
					break;
				case Operator.MINUS:
					if (l <= short.MinValue || l > short.MaxValue) return false;
					CodeD(14, regDest.Num, reg1.Num, -(int)l);				// addi with -l
					break;
				case Operator.MUL:
					if (!bSigned16) return false;
					CodeD(7, regDest.Num, reg1.Num, (int)l);				// mulli
					break;
				case Operator.AND:
					if (!bUnsigned16) return false;
					CodeD(28, reg1.Num, regDest.Num, (int)l);				// andi.
					return true;
				case Operator.OR:
					if (!bUnsigned16) return false;
					CodeD(24, reg1.Num, regDest.Num, (int)l);				// ori
					return true;
				case Operator.XOR:
					if (!bUnsigned16) return false;
					CodeD(26, reg1.Num, regDest.Num, (int)l);				// xori
					return true;
				case Operator.SHL:
					if (l < 0 || l > 31) return false;
					CodeRotate(21, regDest.Num, reg1.Num, (uint)l, 0, (uint)(31 - l));	// slwi
					break;
				case Operator.SHR:
					if (l < 0 || l > 31) return false;
					if (Adapter.IsSigned(tc))
						CodeX(824, reg1.Num, regDest.Num, (uint)l);		// srawi
					else
						CodeRotate(21, regDest.Num, reg1.Num, (uint)((32 - l) & 31), (uint)l, 31);	// srwi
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
			else if (IsLInteger(tc))
				CodeOperatorLType(op, reg1, reg2, regDest);
			else
				CodeIntegerOperator(op, tc, reg1, reg2, regDest);
		}

		private void CodeIntegerOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			uint d = regDest.Num, a = reg1.Num, b = reg2 == null ? 0 : reg2.Num;
			bool bSigned = Adapter.IsSigned(tc);
			switch (op)
			{
				case Operator.PLUS: CodeX(266, d, a, b); break;						// add
				case Operator.MINUS: CodeX(40, d, b, a); break;						// subf d, b, a = a - b
				case Operator.MUL: CodeX(235, d, a, b); break;						// mullw
				case Operator.DIV: CodeX(bSigned ? 491u : 459u, d, a, b); return;	// divw, divwu
				case Operator.MOD:
					CodeX(bSigned ? 491u : 459u, R0, a, b);
					CodeX(235, R0, R0, b);
					CodeX(40, d, R0, a);											// a - (a / b) * b
					return;
				case Operator.AND: CodeX(28, a, d, b); return;						// and
				case Operator.OR: CodeX(444, a, d, b); return;						// or
				case Operator.XOR: CodeX(316, a, d, b); return;						// xor
				case Operator.NOT:
					if (tc == TypeClass.BOOL || tc == TypeClass.BIT)
						CodeD(26, a, d, 1);											// xori d, a, 1
					else
						CodeX(124, a, d, a);										// nor d, a, a
					break;
				case Operator.SHL: CodeX(24, a, d, b); break;						// slw
				case Operator.SHR: CodeX(bSigned ? 792u : 536u, a, d, b); return;	// sraw, srw
				case Operator.ROL:
				case Operator.ROR:
					{
						// An 8- or 16-bit value is first copied into every lane of the word, so
						// that the rotated word holds the value rotated in its own width.
						int nSize = Adapter.GetTypeSize(tc);
						uint rValue = a;
						if (nSize < 4)
						{
							CodeRotate(21, d, a, 0, nSize == 1 ? 24u : 16u, 31);	// clrlwi
							if (nSize == 1)
								CodeRotate(20, d, d, 8, 16, 23);					// rlwimi d, d, 8, 16, 23
							CodeRotate(20, d, d, 16, 0, 15);						// rlwimi d, d, 16, 0, 15
							rValue = d;
						}
						uint rCount = b;
						if (op == Operator.ROR)
						{
							CodeD(8, R0, b, 32);									// subfic r0, b, 32
							rCount = R0;
						}
						CodeRotate(23, d, rValue, rCount, 0, 31);					// rlwnm
						break;
					}
				case Operator.EQ:
				case Operator.NE:
				case Operator.LT:
				case Operator.LE:
				case Operator.GT:
				case Operator.GE:
					CodeCompare(tc, reg1, reg2);
					CodeConditionValue(op, d);
					return;
				case Operator.MAX:
				case Operator.MIN:
					CodeCompare(tc, reg1, reg2);
					CodeSelect(op, d, a, b, false);
					return;
				default:
					Assert(false, "Operator not supported");
					return;
			}
			Normalize(regDest, tc);
		}

		/// <summary>Compares two registers of the type into cr0.</summary>
		private void CodeCompare(TypeClass tc, IRegister reg1, IRegister reg2)
		{
			if (IsReal(tc))
				AppendInstruction((63u << 26) | (reg1.Num << 16) | (reg2.Num << 11));	// fcmpu cr0
			else
				CodeX(Adapter.IsSigned(tc) ? 0u : 32u, 0, reg1.Num, reg2.Num);			// cmpw, cmplw
		}

		/// <summary>The bit of the condition in cr0 as 0 or 1.</summary>
		private void CodeConditionValue(Operator op, uint d)
		{
			uint uiBO, uiBI;
			Condition(op, out uiBO, out uiBI);
			AppendInstruction(0x7C000026);											// mfcr r0
			CodeRotate(21, d, R0, uiBI + 1, 31, 31);								// rlwinm d, r0, bit + 1, 31, 31
			if (uiBO == 4)
				CodeD(26, d, d, 1);													// xori d, d, 1
		}

		/// <summary>The greater (MAX) or the smaller (MIN) of a and b after their comparison.</summary>
		private void CodeSelect(Operator op, uint d, uint a, uint b, bool bFloat)
		{
			uint uiBO, uiBI;
			Condition(op == Operator.MAX ? Operator.GE : Operator.LE, out uiBO, out uiBI);
			CodeSkip(uiBO, uiBI, 2);
			CodeMoveRegister(b, d, bFloat);
			AppendInstruction(0x48000008);											// b +8
			CodeMoveRegister(a, d, bFloat);
		}

		private void CodeMoveRegister(uint rSrc, uint rDest, bool bFloat)
		{
			if (bFloat)
				CodeFloat(63, 72, rDest, 0, rSrc, 0);								// fmr
			else
				CodeX(444, rSrc, rDest, rSrc);										// mr
		}

		private void CodeFPUOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			uint uiOp = tc == TypeClass.REAL ? 59u : 63u;
			uint d = regDest.Num, a = reg1.Num, b = reg2 == null ? 0 : reg2.Num;
			switch (op)
			{
				case Operator.PLUS: CodeFloat(uiOp, 21, d, a, b, 0); return;			// fadd(s)
				case Operator.MINUS: CodeFloat(uiOp, 20, d, a, b, 0); return;		// fsub(s)
				case Operator.MUL: CodeFloat(uiOp, 25, d, a, 0, b); return;			// fmul(s)
				case Operator.DIV: CodeFloat(uiOp, 18, d, a, b, 0); return;			// fdiv(s)
				case Operator.EQ:
				case Operator.NE:
				case Operator.LT:
				case Operator.LE:
				case Operator.GT:
				case Operator.GE:
					Assert(false, "Comparison of reals as a value not supported");
					return;
				case Operator.MAX:
				case Operator.MIN:
					CodeCompare(tc, reg1, reg2);
					CodeSelect(op, d, a, b, true);
					return;
				default:
					Assert(false, "Operator not supported");
					return;
			}
		}

		/// <summary>64-bit integers: additions with carry and the logical operators word by word.</summary>
		private void CodeOperatorLType(Operator op, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			switch (op)
			{
				case Operator.PLUS:
					CodeX(10, Low(regDest), Low(reg1), Low(reg2));			// addc
					CodeX(138, High(regDest), High(reg1), High(reg2));		// adde
					return;
				case Operator.MINUS:
					CodeX(8, Low(regDest), Low(reg2), Low(reg1));			// subfc
					CodeX(136, High(regDest), High(reg2), High(reg1));		// subfe
					return;
				case Operator.AND:
				case Operator.OR:
				case Operator.XOR:
					uint uiXO = op == Operator.AND ? 28u : op == Operator.OR ? 444u : 316u;
					CodeX(uiXO, Low(reg1), Low(regDest), Low(reg2));
					CodeX(uiXO, High(reg1), High(regDest), High(reg2));
					return;
				default:
					Assert(false, "Operator not supported for 64-bit integers");
					return;
			}
		}

		/// <summary>
		/// Conversions between integer widths, between integers and 64-bit integers, and between
		/// integers and reals (through the scratch double word: the integer is set into the low
		/// word of the double 2^52 and 2^52 is subtracted again).
		/// </summary>
		public IRegister CodeConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo, bool bImplicit)
		{
			if (tcFrom == tcTo || (IsLInteger(tcFrom) && IsLInteger(tcTo)) || (tcFrom == TypeClass.REAL && tcTo == TypeClass.LREAL))
				return regSrc;
			if (tcFrom == TypeClass.LREAL && tcTo == TypeClass.REAL)
			{
				CodeFloat(63, 12, regSrc.Num, 0, regSrc.Num, 0);				// frsp
				return regSrc;
			}
			Assert(!(IsLInteger(tcFrom) && IsReal(tcTo)) && !(IsReal(tcFrom) && IsLInteger(tcTo)), "Conversion between 64-bit integers and reals not supported");
			IRegister regDest = AllocateRegister(tcTo);
			if (IsReal(tcTo) && !IsReal(tcFrom))
			{
				bool bSigned = Adapter.IsSigned(tcFrom);
				if (bSigned)
					CodeD(27, regSrc.Num, R0, 0x8000);						// xoris r0, src, 0x8000
				else
					CodeMove(regSrc.Num, R0);
				CodeD(36, R0, R_SP.Num, ScratchOffset + LowWord);
				CodeD(15, R0, 0, 0x4330);										// lis r0, 0x4330
				CodeD(36, R0, R_SP.Num, ScratchOffset + HighWord);
				CodeD(50, regDest.Num, R_SP.Num, ScratchOffset);				// lfd
				CodeLoadWord(R0, bSigned ? 0x80000000u : 0u);
				CodeD(36, R0, R_SP.Num, ScratchOffset + LowWord);
				CodeD(50, 0, R_SP.Num, ScratchOffset);						// lfd f0
				CodeFloat(63, 20, regDest.Num, regDest.Num, 0, 0);			// fsub d, d, f0
				if (tcTo == TypeClass.REAL)
					CodeFloat(63, 12, regDest.Num, 0, regDest.Num, 0);		// frsp
			}
			else if (IsReal(tcFrom))
			{
				CodeFloat(63, 15, 0, 0, regSrc.Num, 0);						// fctiwz f0, src
				CodeD(54, 0, R_SP.Num, ScratchOffset);						// stfd f0
				CodeD(32, regDest.Num, R_SP.Num, ScratchOffset + LowWord);	// lwz
				Normalize(regDest, tcTo);
			}
			else if (IsLInteger(tcTo))
			{
				CodeMove(regSrc.Num, Low(regDest));
				if (Adapter.IsSigned(tcFrom))
					CodeX(824, regSrc.Num, High(regDest), 31);				// srawi hi, src, 31
				else
					CodeD(14, High(regDest), 0, 0);							// li hi, 0
			}
			else
			{
				CodeMove(IsLInteger(tcFrom) ? Low(regSrc) : regSrc.Num, regDest.Num);
				Normalize(regDest, tcTo);
			}
			FreeRegister(regSrc);
			return regDest;
		}

		#endregion

		#region Jumps and calls

		private void CodeBranch(Operator op, string stLabel)
		{
			uint uiBO, uiBI;
			Condition(op, out uiBO, out uiBI);
			BranchInstruction bi = new BranchInstruction(op, false);
			bi.SetInstructions(new InstructionEntry[] { new InstructionEntry((16u << 26) | (uiBO << 21) | (uiBI << 16)) });
			_code.AppendEntry(bi);
			_code.UseLabel(stLabel);
		}

		public void CodeJump(string stLabel)
		{
			BranchInstruction bi = new BranchInstruction();
			bi.SetInstructions(new InstructionEntry[] { new InstructionEntry(18u << 26) });	// b
			_code.AppendEntry(bi);
			_code.UseLabel(stLabel);
		}

		/// <summary>
		/// Compares and branches. 64-bit integers compare the high words first (signed or not as the
		/// type), then the low words without sign.
		/// </summary>
		public bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg1, IRegister reg2, string stLabel)
		{
			if (!IsLInteger(tcOperands))
			{
				CodeCompare(tcOperands, reg1, reg2);
				CodeBranch(op, stLabel);
				return true;
			}
			uint uiBO, uiBI;
			CodeX(Adapter.IsSigned(tcOperands) ? 0u : 32u, 0, High(reg1), High(reg2));
			switch (op)
			{
				case Operator.EQ:
					Condition(Operator.NE, out uiBO, out uiBI);
					CodeSkip(uiBO, uiBI, 2);
					break;
				case Operator.NE:
					CodeBranch(Operator.NE, stLabel);
					break;
				default:
					bool bLess = op == Operator.LT || op == Operator.LE;
					CodeBranch(bLess ? Operator.LT : Operator.GT, stLabel);
					Condition(bLess ? Operator.GT : Operator.LT, out uiBO, out uiBI);
					CodeSkip(uiBO, uiBI, 2);
					break;
			}
			CodeX(32, 0, Low(reg1), Low(reg2));
			CodeBranch(op, stLabel);
			return true;
		}

		/// <summary>
		/// The floating-point registers in use are volatile: they are saved in the frame across the
		/// call. The integer registers in use are kept by the callee.
		/// </summary>
		public object PrepareCall(bool bExternal)
		{
			List<IRegister> saved = new List<IRegister>();
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.FP))
			{
				if (reg.Usage > 0)
				{
					CodeD(54, reg.Num, R_SP.Num, FPUSaveOffset(saved.Count));		// stfd
					saved.Add(reg);
				}
			}
			return saved;
		}

		private int FPUSaveOffset(int i)
		{
			return 16 + _nStackSize + 8 * i;
		}

		public void CodeCall(IRegister regAddress, bool bExternal)
		{
			AppendInstruction(0x7C0903A6 | (regAddress.Num << 21));			// mtctr
			AppendInstruction(0x4E800421);										// bctrl
		}

		public void FinishCall(bool bExternal, object o)
		{
			List<IRegister> saved = (List<IRegister>)o;
			for (int i = 0; i < saved.Count; i++)
				CodeD(50, saved[i].Num, R_SP.Num, FPUSaveOffset(i));				// lfd
		}

		#endregion
	}
}
