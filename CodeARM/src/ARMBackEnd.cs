using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CodeARM
{
	/// <summary>
	/// Options of the ARM back end.
	/// </summary>
	public class Options : IRiscOptions
	{
		public bool MotorolaByteOrder { get; set; }
	}

	/// <summary>
	/// The ARM (A32) back end apart from its operators: registers, loads and stores, constants
	/// and their pool, jumps, calls, conversions and the floating-point unit (VFP). Registers r4
	/// to r10 and r0 to r3 are handed out, r11 holds the global data pointer, r12 is scratch;
	/// the floating-point registers are d0 to d6 (a REAL in the lower single of one), d7 is
	/// scratch. A 64-bit integer is a pair: the register holds the low word, its partner the
	/// high word.
	/// </summary>
	[TypeGuid("{3A6F0C1D-92E4-4B57-8D3A-61C7E2B950F4}")]
	public partial class ARM
	{
		public const byte SA_COP_EQ = 0;
		public const byte SA_COP_NE = 1;
		public const byte SA_COP_HS = 2;
		public const byte SA_COP_LO = 3;
		public const byte SA_COP_HI = 8;
		public const byte SA_COP_LS = 9;
		public const byte SA_COP_GE = 10;
		public const byte SA_COP_LT = 11;
		public const byte SA_COP_GT = 12;
		public const byte SA_COP_LE = 13;
		public const byte SA_COP_AL = 14;

		private const uint FPUScratch = 7;

		private IRiscFrontEnd2 _frontend;
		private ICodeAdapter4 _adapter;
		private IRegisterManager3 _regman;
		private IRiscCompiledCode5 _code;
		private readonly Options _options = new Options();
		private readonly List<PoolReference> _poolReferences = new List<PoolReference>();
		private IRegister R_SP;
		private IRegister R_PC;
		private IRegister R_GP;
		private IRegister R_IP;
		private bool _bFPUSingle;
		private bool _bFPUDouble;
		private bool _bDIV;
		private bool _bLoadStoreRegisterExclusive;
		private bool _bDIVExternal;
		private bool _bFDIVExternal;
		private int _nStackSize;
		private int _nCodegenStack;
		private int _iGPArea;
		private int _nGPAddress;

		/// <summary>An instruction that loads a constant of the pool, PC-relative.</summary>
		private class PoolReference
		{
			public InstructionEntry Entry;
			public int Index;
			public TypeClass Type;
			public long Value;
			public bool Relocation;
			public int Area;
		}

		public ICodeAdapter4 Adapter { get { return _adapter; } }

		private IRiscFrontEnd2 FrontEnd { get { return _frontend; } }

		public IRiscOptions Options { get { return _options; } }

		public IRegister StackPointer { get { return R_SP; } }

		private bool bVersionGreaterEqualV351400
		{
			get { return APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 14, 0); }
		}

		private bool bVersionGreaterEqualV35000
		{
			get { return APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 0, 0); }
		}

		public void Initialize(IRiscFrontEnd frontend, ICodeAdapter adapter, IScope scope)
		{
			_frontend = frontend as IRiscFrontEnd2;
			_adapter = adapter as ICodeAdapter4;
			_regman = frontend.CreateDefaultRegisterManager();
			foreach (uint n in new uint[] { 4, 5, 6, 7, 8, 9, 10, 0, 1, 2, 3 })
				_regman.AddRegister(_regman.CreateRegister(n, RegisterType.GP));
			for (uint n = 0; n < FPUScratch; n++)
				_regman.AddRegister(_regman.CreateRegister(n, RegisterType.FP));
			R_GP = _regman.CreateRegister(11, RegisterType.GP);
			R_IP = _regman.CreateRegister(12, RegisterType.GP);
			R_SP = _regman.CreateRegister(13, RegisterType.GP);
			R_PC = _regman.CreateRegister(15, RegisterType.GP);
		}

		/// <summary>
		/// Reads the byte order, the floating-point unit ("none", "single", "double"), the
		/// hardware divide, the exclusive loads and stores, and the operators that go to runtime
		/// functions ("DIV", "FDIV" in the comma-separated external linkage).
		/// </summary>
		public void Setup(ITargetSettings targetSettings)
		{
			if (targetSettings == null)
				return;
			_options.MotorolaByteOrder = LocalTargetSettings.MotorolaByteOrder.GetBoolValue(targetSettings);
			string stFPU = LocalTargetSettings.FPU.GetStringValue(targetSettings).Trim().ToLowerInvariant();
			Assert(stFPU == "none" || stFPU == "single" || stFPU == "double", "Unknown floating-point unit '" + stFPU + "'");
			_bFPUDouble = stFPU == "double";
			_bFPUSingle = _bFPUDouble || stFPU == "single";
			_bDIV = LocalTargetSettings.HardwareDivide.GetBoolValue(targetSettings);
			_bLoadStoreRegisterExclusive = LocalTargetSettings.LoadStoreExclusive.GetBoolValue(targetSettings);
			foreach (string stToken in LocalTargetSettings.ExternalLinkage.GetStringValue(targetSettings).Split(','))
			{
				string stFunc = stToken.Trim().ToUpperInvariant();
				if (stFunc == "DIV")
					_bDIVExternal = true;
				if (stFunc == "FDIV")
					_bFDIVExternal = true;
			}
		}

		/// <summary>True when the floating-point unit computes in the real type.</summary>
		private bool bFPU(TypeClass tc)
		{
			return tc == TypeClass.REAL ? _bFPUSingle : _bFPUDouble;
		}

		public void Assert(bool bAssert, string stError)
		{
			if (!bAssert)
				Adapter.AddError("Internal Error (ARM): " + stError);
		}

		public void AppendComment(string stComment)
		{
		}

		#region Instructions

		public static uint MakeEmptyInstruction(byte cond)
		{
			return (uint)cond << 28;
		}

		/// <summary>Puts the low nLength bits of uiValue at bit nPosition (bit 0 the least significant).</summary>
		public static uint InsertBits(uint ui, uint uiValue, int nPosition, int nLength)
		{
			uint uiMask = (nLength >= 32 ? uint.MaxValue : (1u << nLength) - 1) << nPosition;
			return (ui & ~uiMask) | ((uiValue << nPosition) & uiMask);
		}

		private InstructionEntry AppendInstruction(uint ui)
		{
			InstructionEntry ie = new InstructionEntry(ui);
			_code.AppendEntry(ie);
			return ie;
		}

		/// <summary>
		/// Appends an instruction that loads nPoolWords words of the constant pool; the pool
		/// reference (InsertConstantReference) fills in its offset.
		/// </summary>
		private InstructionEntry AppendInstruction(uint ui, int nPoolWords)
		{
			Assert(nPoolWords == 1 || nPoolWords == 2, "Invalid pool reference");
			return AppendInstruction(ui);
		}

		/// <summary>
		/// The 12-bit operand of a data-processing instruction for the value: an 8-bit value
		/// rotated right by an even count; false when there is none.
		/// </summary>
		private static bool EncodeImmediate(uint uiValue, out uint uiOperand)
		{
			for (int nRotate = 0; nRotate < 32; nRotate += 2)
			{
				uint uiRotated = (uiValue << nRotate) | (uiValue >> ((32 - nRotate) & 31));
				if (uiRotated <= 0xFF)
				{
					uiOperand = ((uint)(nRotate / 2) << 8) | uiRotated;
					return true;
				}
			}
			uiOperand = 0;
			return false;
		}

		/// <summary>A data-processing instruction with a register or, with bImmediate, an operand of 12 bits.</summary>
		private void CodeDataProcessing(byte cond, uint uiOpcode, bool bSetFlags, uint rD, uint rN, uint uiOperand2, bool bImmediate)
		{
			uint ui = MakeEmptyInstruction(cond) | (uiOpcode << 21) | (rN << 16) | (rD << 12) | uiOperand2;
			if (bImmediate)
				ui |= 1u << 25;
			if (bSetFlags)
				ui |= 1u << 20;
			AppendInstruction(ui);
		}

		private void CodeMove(IRegister regSrc, IRegister regDest)
		{
			CodeMove(SA_COP_AL, regSrc, regDest);
		}

		private void CodeMove(byte cond, IRegister regSrc, IRegister regDest)
		{
			if (cond != SA_COP_AL || regSrc.Num != regDest.Num)
				CodeDataProcessing(cond, 13, false, regDest.Num, 0, regSrc.Num, false);		// MOV
		}

		private static uint Low(IRegister reg)
		{
			return reg.Num;
		}

		private static uint High(IRegister reg)
		{
			return reg.PartnerReg.Num;
		}

		private int LowWord { get { return _options.MotorolaByteOrder ? 4 : 0; } }

		private int HighWord { get { return _options.MotorolaByteOrder ? 0 : 4; } }

		/// <summary>The single-precision register of a REAL in the floating-point register.</summary>
		private static uint Single(IRegister reg)
		{
			return reg.Num * 2;
		}

		/// <summary>A VFP data-processing instruction; bDouble: registers are d-numbers, else s-numbers.</summary>
		private void CodeVFP(byte cond, uint uiBase, bool bDouble, uint uiD, uint uiN, uint uiM)
		{
			uint ui = MakeEmptyInstruction(cond) | uiBase | (bDouble ? 0x100u : 0u);
			if (bDouble)
				ui |= (uiD << 12) | (uiN << 16) | uiM;
			else
				ui |= ((uiD >> 1) << 12) | ((uiD & 1) << 22) | ((uiN >> 1) << 16) | ((uiN & 1) << 7) | (uiM >> 1) | ((uiM & 1) << 5);
			AppendInstruction(ui);
		}

		#endregion

		#region Registers and stack

		public IRegister AllocateRegister(TypeClass tc)
		{
			if (Adapter.IsReal(tc))
				return _regman.AllocateRegister(RegisterType.FP);
			IRegister reg = _regman.AllocateRegister(RegisterType.GP);
			if (Adapter.IsLType(tc))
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
			bool bOk = _regman.CheckState() && _nCodegenStack == 0;
			Assert(bOk, "Register not freed");
			return bOk;
		}

		/// <summary>Counts the bytes that the generated code has pushed beyond the frame.</summary>
		private void RecordCodegenStack(int nBytes)
		{
			_nCodegenStack += nBytes;
			Assert(_nCodegenStack >= 0, "Stack underflow");
		}

		private void CodePop(IRegister reg)
		{
			AppendInstruction(0xE49D0004 | (reg.Num << 12));			// LDR reg, [SP], #4
			RecordCodegenStack(-4);
		}

		#endregion

		#region Prolog, epilog, code

		public void GeneratePOUProlog(bool bSystemEntry, int nStackSize, int iArea, ICompiledPOU cpou)
		{
			_code = FrontEnd.CreateDefaultCompiledCode() as IRiscCompiledCode5;
			_regman.Reset();
			_poolReferences.Clear();
			_iGPArea = -1;
			_nCodegenStack = 0;
			_nStackSize = (nStackSize + 7) & ~7;
			AppendInstruction(0xE92D4FF8);									// PUSH {r3-r11, lr}
			if (_nStackSize > 0)
				CodeStackAdjust(2, _nStackSize);								// SUB SP, SP, #size
		}

		private void CodeStackAdjust(uint uiOpcode, int nBytes)
		{
			uint uiOperand;
			Assert(EncodeImmediate((uint)nBytes, out uiOperand), "Stack size cannot be encoded");
			CodeDataProcessing(SA_COP_AL, uiOpcode, false, R_SP.Num, R_SP.Num, uiOperand, true);
		}

		public void GeneratePOUEpilog(bool bSystemExit, int nStackSize)
		{
			if (_nStackSize > 0)
				CodeStackAdjust(4, _nStackSize);								// ADD SP, SP, #size
			AppendInstruction(0xE8BD8FF8);									// POP {r3-r11, pc}
		}

		/// <summary>
		/// Appends the constant pool behind the code and sets the offsets of the instructions
		/// that load from it (the PC reads 8 bytes ahead of the instruction).
		/// </summary>
		public ICompiledCode GenerateCode(ICompiledPOU cpou)
		{
			Dictionary<string, int> pool = new Dictionary<string, int>();
			foreach (PoolReference pr in _poolReferences)
			{
				string stKey = pr.Type + ":" + pr.Value + ":" + pr.Relocation + ":" + pr.Area;
				int iEntry;
				if (!pool.TryGetValue(stKey, out iEntry))
				{
					InstructionEntry ieLow = new InstructionEntry((uint)pr.Value) { IsData = true };
					if (pr.Relocation)
						ieLow.SetRelocation(pr.Area);
					if (pr.Type == TypeClass.LREAL)
					{
						InstructionEntry ieHigh = new InstructionEntry((uint)(pr.Value >> 32)) { IsData = true };
						iEntry = _code.AppendEntry(LowWord == 0 ? ieLow : ieHigh);
						_code.AppendEntry(LowWord == 0 ? ieHigh : ieLow);
					}
					else
						iEntry = _code.AppendEntry(ieLow);
					pool[stKey] = iEntry;
				}
				int nOffset = _code.GetOffset(iEntry) - _code.GetOffset(pr.Index) - 8;
				if ((pr.Entry.Instruction & 0x0E000000) == 0x0C000000)
				{
					Assert(nOffset >= 0 && nOffset <= 1020, "Constant pool out of reach");
					pr.Entry.Instruction = InsertBits(pr.Entry.Instruction, (uint)nOffset / 4, 0, 8);	// VLDR
				}
				else
				{
					Assert(nOffset >= 0 && nOffset <= 4095, "Constant pool out of reach");
					pr.Entry.Instruction = InsertBits(pr.Entry.Instruction, (uint)nOffset, 0, 12);	// LDR
				}
			}
			_code.Generate(cpou);
			return (ICompiledCode)_code;
		}

		/// <summary>The instruction ie loads the constant (plus nAddend when that is not negative) from the pool.</summary>
		private void InsertConstantReference(InstructionEntry ie, TypeClass tc, long lValue, bool bRelocation, int iArea, int nAddend)
		{
			_poolReferences.Add(new PoolReference { Entry = ie, Index = _code.InstructionList.IndexOf(ie), Type = tc, Value = lValue + (nAddend > 0 ? nAddend : 0), Relocation = bRelocation, Area = iArea });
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

		/// <summary>A label can be reached from elsewhere: what r11 holds is no longer known there.</summary>
		public string DefineLabel(string stLabel)
		{
			_iGPArea = -1;
			return _code.DefineLabel(stLabel);
		}

		#endregion

		#region Loads and stores

		/// <summary>True when the offset fits the load or store of the type.</summary>
		private bool FitsInOffset(TypeClass tc, int nOffset)
		{
			if (Adapter.IsReal(tc))
				return nOffset % 4 == 0 && nOffset >= -1020 && nOffset <= 1020;
			if (Adapter.GetTypeSize(tc) == 2 || (Adapter.GetTypeSize(tc) == 1 && Adapter.IsSigned(tc)))
				return nOffset >= -255 && nOffset <= 255;
			return nOffset >= -4095 && nOffset <= 4091;
		}

		/// <summary>Loads the address of the area, a relocated word of the pool, into r11 unless it holds one near enough.</summary>
		public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset)
		{
			nOffset = nAddress - _nGPAddress;
			if (_iGPArea == iArea && FitsInOffset(tc, nOffset))
				return R_GP;
			IBreakpoint2 bp = _code.PendingBreakpoint as IBreakpoint2;
			if (bp != null)
			{
				bp.AreaGPRegister = -1;
				bp.OffsetGPRegister = 0;
			}
			_iGPArea = iArea;
			_nGPAddress = nAddress & ~7;
			nOffset = nAddress - _nGPAddress;
			CodeLoadConstant((uint)_nGPAddress, R_GP, true, iArea);
			return R_GP;
		}

		public IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset, out bool bMisaligned)
		{
			int nSize = Adapter.GetTypeSize(tc);
			bMisaligned = nSize > 1 && nAddress % System.Math.Min(nSize, 4) != 0;
			return GetGlobalDataPointer(tc, nAddress, iArea, out nOffset);
		}

		/// <summary>The base for the access: the base register, or r12 = base + index * scale.</summary>
		private uint AccessBase(IRegister regBase, IRegister regIndex, int nScale)
		{
			if (regIndex == null)
				return regBase.Num;
			int nShift = 0;
			while (nScale > 1 && (1 << nShift) < nScale)
				nShift++;
			Assert(nScale <= 1 || (1 << nShift) == nScale, "Scale must be a power of two");
			CodeDataProcessing(SA_COP_AL, 4, false, R_IP.Num, regBase.Num, ((uint)nShift << 7) | regIndex.Num, false);	// ADD r12, base, index, LSL #shift
			return R_IP.Num;
		}

		/// <summary>A word or byte transfer (LDR, STR, LDRB, STRB) with a 12-bit offset.</summary>
		private void CodeTransfer(bool bLoad, bool bByte, uint rD, uint rBase, int nOffset)
		{
			uint ui = 0xE5000000 | (rBase << 16) | (rD << 12) | (uint)System.Math.Abs(nOffset);
			if (nOffset >= 0) ui |= 1u << 23;
			if (bByte) ui |= 1u << 22;
			if (bLoad) ui |= 1u << 20;
			AppendInstruction(ui);
		}

		/// <summary>A halfword or signed byte transfer (LDRH, STRH, LDRSH, LDRSB) with an 8-bit offset.</summary>
		private void CodeHalfTransfer(uint uiSH, bool bLoad, uint rD, uint rBase, int nOffset)
		{
			uint uiAbs = (uint)System.Math.Abs(nOffset);
			uint ui = 0xE1400090 | (rBase << 16) | (rD << 12) | ((uiAbs >> 4) << 8) | (uiAbs & 0xF) | (uiSH << 5);
			if (nOffset >= 0) ui |= 1u << 23;
			if (bLoad) ui |= 1u << 20;
			AppendInstruction(ui);
		}

		/// <summary>VLDR or VSTR of a single (REAL) or double (LREAL) register.</summary>
		private InstructionEntry CodeVFPTransfer(bool bLoad, TypeClass tc, IRegister reg, uint rBase, int nOffset)
		{
			bool bDouble = tc == TypeClass.LREAL;
			uint uiD = bDouble ? reg.Num : Single(reg);
			uint ui = 0xED000A00 | (bDouble ? 0x100u : 0u) | (rBase << 16) | ((uint)System.Math.Abs(nOffset) / 4);
			ui |= bDouble ? uiD << 12 : ((uiD >> 1) << 12) | ((uiD & 1) << 22);
			if (nOffset >= 0) ui |= 1u << 23;
			if (bLoad) ui |= 1u << 20;
			return AppendInstruction(ui);
		}

		public void CodeLoad(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale)
		{
			uint rBase = AccessBase(regBase, regIndex, nScale);
			if (Adapter.IsReal(tc))
			{
				Assert(bFPU(tc), "Load needs FPU");
				CodeVFPTransfer(true, tc, regDest, rBase, nOffset);
			}
			else if (Adapter.IsLType(tc))
			{
				CodeTransfer(true, false, Low(regDest), rBase, nOffset + LowWord);
				CodeTransfer(true, false, High(regDest), rBase, nOffset + HighWord);
			}
			else if (Adapter.GetTypeSize(tc) == 2)
				CodeHalfTransfer(Adapter.IsSigned(tc) ? 3u : 1u, true, regDest.Num, rBase, nOffset);
			else if (Adapter.GetTypeSize(tc) == 1 && Adapter.IsSigned(tc))
				CodeHalfTransfer(2, true, regDest.Num, rBase, nOffset);
			else
				CodeTransfer(true, Adapter.GetTypeSize(tc) == 1, regDest.Num, rBase, nOffset);
		}

		public void CodeStore(TypeClass tc, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale)
		{
			uint rBase = AccessBase(regBase, regIndex, nScale);
			if (Adapter.IsReal(tc))
			{
				Assert(bFPU(tc), "Store needs FPU");
				CodeVFPTransfer(false, tc, regSrc, rBase, nOffset);
			}
			else if (Adapter.IsLType(tc))
			{
				CodeTransfer(false, false, Low(regSrc), rBase, nOffset + LowWord);
				CodeTransfer(false, false, High(regSrc), rBase, nOffset + HighWord);
			}
			else if (Adapter.GetTypeSize(tc) == 2)
				CodeHalfTransfer(1, false, regSrc.Num, rBase, nOffset);
			else
				CodeTransfer(false, Adapter.GetTypeSize(tc) == 1, regSrc.Num, rBase, nOffset);
		}

		/// <summary>A misaligned value is read byte by byte, the first byte the least significant one.</summary>
		public void CodeLoadMisaligned(TypeClass tcOrig, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale)
		{
			Assert(!Adapter.IsReal(tcOrig) && !Adapter.IsLType(tcOrig), "Misaligned access of this type not supported");
			uint rBase = AccessBase(regBase, regIndex, nScale);
			int nSize = Adapter.GetTypeSize(tcOrig);
			CodeTransfer(true, true, regDest.Num, rBase, nOffset);
			for (int i = 1; i < nSize; i++)
			{
				CodeTransfer(true, true, R_IP.Num, rBase == R_IP.Num ? regDest.Num : rBase, nOffset + i);
				CodeDataProcessing(SA_COP_AL, 12, false, regDest.Num, regDest.Num, ((uint)(8 * i) << 7) | R_IP.Num, false);	// ORR rD, rD, r12, LSL #8i
			}
			if (Adapter.IsSigned(tcOrig))
				CodeSignExtend(regDest, tcOrig);
		}

		public void CodeStoreMisaligned(TypeClass tcOrig, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale)
		{
			Assert(!Adapter.IsReal(tcOrig) && !Adapter.IsLType(tcOrig) && regIndex == null, "Misaligned access of this type not supported");
			int nSize = Adapter.GetTypeSize(tcOrig);
			CodeTransfer(false, true, regSrc.Num, regBase.Num, nOffset);
			for (int i = 1; i < nSize; i++)
			{
				CodeDataProcessing(SA_COP_AL, 13, false, R_IP.Num, 0, ((uint)(8 * i) << 7) | (1u << 5) | regSrc.Num, false);	// MOV r12, src, LSR #8i
				CodeTransfer(false, true, R_IP.Num, regBase.Num, nOffset + i);
			}
		}

		/// <summary>A constant: MOV or MVN of an immediate, or a load from the constant pool.</summary>
		private void CodeLoadConstant(uint uiConstant, IRegister regDest, bool bRelocation, int iArea)
		{
			uint uiOperand;
			if (!bRelocation && EncodeImmediate(uiConstant, out uiOperand))
				CodeDataProcessing(SA_COP_AL, 13, false, regDest.Num, 0, uiOperand, true);		// MOV
			else if (!bRelocation && EncodeImmediate(~uiConstant, out uiOperand))
				CodeDataProcessing(SA_COP_AL, 15, false, regDest.Num, 0, uiOperand, true);		// MVN
			else
			{
				InstructionEntry ie = AppendInstruction(0xE59F0000 | (regDest.Num << 12), 1);	// LDR rD, [PC, #pool]
				InsertConstantReference(ie, TypeClass.DWORD, uiConstant, bRelocation, iArea, -1);
			}
		}

		public void CodeLoadConstant(long l, TypeClass tc, IRegister regDest)
		{
			if (Adapter.IsReal(tc))
			{
				Assert(bFPU(tc), "Constant needs FPU");
				InstructionEntry ie = CodeVFPTransfer(true, tc, regDest, R_PC.Num, 0);			// VLDR, [PC, #pool]
				InsertConstantReference(ie, tc, tc == TypeClass.LREAL ? l : (l & 0xFFFFFFFFL), false, -1, -1);
			}
			else if (Adapter.IsLType(tc))
			{
				CodeLoadConstant((uint)l, regDest, false, -1);
				CodeLoadConstant((uint)(l >> 32), regDest.PartnerReg, false, -1);
			}
			else
				CodeLoadConstant((uint)l, regDest, false, -1);
		}

		private void CodeLoadExclusive(TypeClass tc, IRegister regAddress, IRegister regDest)
		{
			AppendInstruction(0xE1900F9F | (regAddress.Num << 16) | (regDest.Num << 12));			// LDREX
		}

		private void CodeStoreExclusive(TypeClass tc, IRegister regAddress, IRegister regSrc, IRegister regStatus)
		{
			AppendInstruction(0xE1800F90 | (regAddress.Num << 16) | (regStatus.Num << 12) | regSrc.Num);	// STREX
		}

		#endregion

		#region Operators

		private void CodeSignExtend(IRegister reg, TypeClass tc)
		{
			int nSize = Adapter.GetTypeSize(tc);
			if (nSize < 4)
				AppendInstruction((nSize == 1 ? 0xE6AF0070 : 0xE6BF0070) | (reg.Num << 12) | reg.Num);	// SXTB, SXTH
		}

		private void CodeZeroExtend(IRegister reg, TypeClass tc)
		{
			int nSize = Adapter.GetTypeSize(tc);
			if (nSize < 4)
				AppendInstruction((nSize == 1 ? 0xE6EF0070 : 0xE6FF0070) | (reg.Num << 12) | reg.Num);	// UXTB, UXTH
		}

		/// <summary>
		/// The divisions go to a runtime function where the processor has no divide instruction or
		/// the external linkage of the device names them; a division of 64-bit integers always.
		/// </summary>
		public bool NeedsExternalFunctionCall(IOperatorExpression op, TypeClass tcOperator, ref string stFunctionName, ref TypeClass tcWithType)
		{
			tcWithType = TypeClass.NONE;
			if (op.Code != Operator.DIV)
				return false;
			bool bSigned = Adapter.IsSigned(tcOperator);
			if (Adapter.IsLType(tcOperator))
				stFunctionName = bSigned ? CGConstants.int64_div : CGConstants.uint64_div;
			else if (Adapter.IsReal(tcOperator))
			{
				if (!_bFDIVExternal)
					return false;
				stFunctionName = tcOperator == TypeClass.REAL ? CGConstants.real32_div : CGConstants.real64_div;
			}
			else if (_bDIVExternal || !_bDIV)
				stFunctionName = bSigned ? CGConstants.int32_div : CGConstants.uint32_div;
			else
				return false;
			return true;
		}

		/// <summary>Addition and subtraction of a constant that fits the immediate operand.</summary>
		public bool CodeOperatorConst(Operator op, TypeClass tc, IRegister reg1, long l, ref IRegister regDest, bool bOp1IsConst)
		{
			uint uiOperand;
			if (Adapter.IsReal(tc) || Adapter.IsLType(tc) || Adapter.GetTypeSize(tc) < 4 || (op != Operator.PLUS && op != Operator.MINUS)
				|| (bOp1IsConst && op == Operator.MINUS) || l < 0 || l > uint.MaxValue || !EncodeImmediate((uint)l, out uiOperand))
				return false;
			CodeDataProcessing(SA_COP_AL, op == Operator.PLUS ? 4u : 2u, false, regDest.Num, reg1.Num, uiOperand, true);	// ADD, SUB
			return true;
		}

		/// <summary>The operators of the floating-point unit (VFP).</summary>
		private void CodeFPUOperator(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			bool bDouble = tc == TypeClass.LREAL;
			uint d = bDouble ? regDest.Num : Single(regDest);
			uint a = bDouble ? reg1.Num : Single(reg1);
			uint b = reg2 == null ? 0 : bDouble ? reg2.Num : Single(reg2);
			switch (op)
			{
				case Operator.PLUS: CodeVFP(SA_COP_AL, 0x0E300A00, bDouble, d, a, b); return;	// VADD
				case Operator.MINUS: CodeVFP(SA_COP_AL, 0x0E300A40, bDouble, d, a, b); return;	// VSUB
				case Operator.MUL: CodeVFP(SA_COP_AL, 0x0E200A00, bDouble, d, a, b); return;	// VMUL
				case Operator.DIV: CodeVFP(SA_COP_AL, 0x0E800A00, bDouble, d, a, b); return;	// VDIV
				case Operator.MAX:
				case Operator.MIN:
					CodeVFPCompare(bDouble, a, b);
					CodeVFP(op == Operator.MAX ? SA_COP_GE : SA_COP_LS, 0x0EB00A40, bDouble, d, 0, a);	// VMOVcc d, a
					CodeVFP(op == Operator.MAX ? SA_COP_LT : SA_COP_HI, 0x0EB00A40, bDouble, d, 0, b);	// VMOVcc d, b
					return;
				default:
					Assert(false, "Operator not supported by the FPU");
					return;
			}
		}

		/// <summary>VCMP, then the flags of the FPU to the processor (VMRS).</summary>
		private void CodeVFPCompare(bool bDouble, uint a, uint b)
		{
			CodeVFP(SA_COP_AL, 0x0EB40A40, bDouble, a, 0, b);
			AppendInstruction(0xEEF1FA10);
		}

		/// <summary>64-bit integers: additions with carry, the logical operators word by word, the product.</summary>
		private void CodeOperatorLType(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, IRegister regDest)
		{
			switch (op)
			{
				case Operator.PLUS:
					CodeDataProcessing(SA_COP_AL, 4, true, Low(regDest), Low(reg1), Low(reg2), false);		// ADDS
					CodeDataProcessing(SA_COP_AL, 5, false, High(regDest), High(reg1), High(reg2), false);	// ADC
					return;
				case Operator.MINUS:
					CodeDataProcessing(SA_COP_AL, 2, true, Low(regDest), Low(reg1), Low(reg2), false);		// SUBS
					CodeDataProcessing(SA_COP_AL, 6, false, High(regDest), High(reg1), High(reg2), false);	// SBC
					return;
				case Operator.AND:
				case Operator.OR:
				case Operator.XOR:
					uint uiOpcode = op == Operator.AND ? 0u : op == Operator.OR ? 12u : 1u;
					CodeDataProcessing(SA_COP_AL, uiOpcode, false, Low(regDest), Low(reg1), Low(reg2), false);
					CodeDataProcessing(SA_COP_AL, uiOpcode, false, High(regDest), High(reg1), High(reg2), false);
					return;
				case Operator.MUL:
					AppendInstruction(0xE0800090 | (High(regDest) << 16) | (Low(regDest) << 12) | (Low(reg2) << 8) | Low(reg1));	// UMULL
					AppendInstruction(0xE0200090 | (High(regDest) << 16) | (High(regDest) << 12) | (High(reg2) << 8) | Low(reg1));	// MLA
					AppendInstruction(0xE0200090 | (High(regDest) << 16) | (High(regDest) << 12) | (Low(reg2) << 8) | High(reg1));	// MLA
					return;
				default:
					Assert(false, "Operator not supported for 64-bit integers");
					return;
			}
		}

		/// <summary>
		/// Conversions between integer widths, integers and 64-bit integers, integers and reals,
		/// and between the reals (through the FPU, with its scratch register d7).
		/// </summary>
		public IRegister CodeConvert(IRegister regSrc, TypeClass tcFrom, TypeClass tcTo, bool bImplicit)
		{
			bool bRealFrom = Adapter.IsReal(tcFrom), bRealTo = Adapter.IsReal(tcTo);
			if (tcFrom == tcTo || (Adapter.IsLType(tcFrom) && Adapter.IsLType(tcTo)))
				return regSrc;
			if (!bRealFrom && !bRealTo && !Adapter.IsLType(tcFrom) && !Adapter.IsLType(tcTo))
			{
				if (Adapter.GetTypeSize(tcTo) < 4 || Adapter.GetTypeSize(tcFrom) >= Adapter.GetTypeSize(tcTo))
				{
					if (Adapter.IsSigned(tcTo)) CodeSignExtend(regSrc, tcTo); else CodeZeroExtend(regSrc, tcTo);
				}
				return regSrc;
			}
			Assert(!(bRealFrom || bRealTo) || (bFPU(bRealFrom ? tcFrom : tcTo) && (!bRealTo || bFPU(tcTo))), "Conversion needs FPU");
			Assert(!(bRealFrom && Adapter.IsLType(tcTo)) && !(bRealTo && Adapter.IsLType(tcFrom)), "Conversion between 64-bit integers and reals not supported");
			IRegister regDest = AllocateRegister(tcTo);
			uint uiScratch = FPUScratch * 2;
			if (bRealFrom && bRealTo)
			{
				if (tcTo == TypeClass.LREAL)
					AppendInstruction(0xEEB70AC0 | (regDest.Num << 12) | (Single(regSrc) >> 1) | ((Single(regSrc) & 1) << 5));		// VCVT.F64.F32
				else
					AppendInstruction(0xEEB70BC0 | ((Single(regDest) >> 1) << 12) | ((Single(regDest) & 1) << 22) | regSrc.Num);	// VCVT.F32.F64
			}
			else if (bRealTo)
			{
				AppendInstruction(0xEE000A10 | ((uiScratch >> 1) << 16) | (regSrc.Num << 12));					// VMOV s14, rS
				bool bDouble = tcTo == TypeClass.LREAL;
				uint uiD = bDouble ? regDest.Num : Single(regDest);
				uint ui = 0xEEB80A40 | (bDouble ? 0x100u : 0u) | (Adapter.IsSigned(tcFrom) ? 0x80u : 0u) | (uiScratch >> 1);
				AppendInstruction(ui | (bDouble ? uiD << 12 : ((uiD >> 1) << 12) | ((uiD & 1) << 22)));	// VCVT.F.S32/U32
			}
			else if (bRealFrom)
			{
				bool bDouble = tcFrom == TypeClass.LREAL;
				uint uiM = bDouble ? regSrc.Num : Single(regSrc);
				uint ui = 0xEEBC0AC0 | (bDouble ? 0x100u : 0u) | (Adapter.IsSigned(tcTo) ? 0x10000u : 0u) | ((uiScratch >> 1) << 12);
				AppendInstruction(ui | (bDouble ? uiM : (uiM >> 1) | ((uiM & 1) << 5)));						// VCVT.S32/U32.F (toward zero)
				AppendInstruction(0xEE100A10 | ((uiScratch >> 1) << 16) | (regDest.Num << 12));				// VMOV rD, s14
				if (Adapter.IsSigned(tcTo)) CodeSignExtend(regDest, tcTo); else CodeZeroExtend(regDest, tcTo);
			}
			else if (Adapter.IsLType(tcTo))
			{
				CodeMove(regSrc, regDest);
				if (Adapter.IsSigned(tcFrom))
					CodeDataProcessing(SA_COP_AL, 13, false, High(regDest), 0, (31u << 7) | (2u << 5) | regSrc.Num, false);	// MOV hi, src, ASR #31
				else
					CodeDataProcessing(SA_COP_AL, 13, false, High(regDest), 0, 0, true);					// MOV hi, #0
			}
			else
			{
				CodeDataProcessing(SA_COP_AL, 13, false, regDest.Num, 0, Low(regSrc), false);
				if (Adapter.IsSigned(tcTo)) CodeSignExtend(regDest, tcTo); else CodeZeroExtend(regDest, tcTo);
			}
			FreeRegister(regSrc);
			return regDest;
		}

		#endregion

		#region Jumps and calls

		private static byte Condition(Operator op, bool bSigned)
		{
			switch (op)
			{
				case Operator.EQ: return SA_COP_EQ;
				case Operator.NE: return SA_COP_NE;
				case Operator.LT: return bSigned ? SA_COP_LT : SA_COP_LO;
				case Operator.LE: return bSigned ? SA_COP_LE : SA_COP_LS;
				case Operator.GT: return bSigned ? SA_COP_GT : SA_COP_HI;
				default: return bSigned ? SA_COP_GE : SA_COP_HS;
			}
		}

		private void CodeBranch(byte cond, string stLabel)
		{
			AppendInstruction(MakeEmptyInstruction(cond) | 0x0A000000);
			_code.UseLabel(stLabel);
		}

		/// <summary>A branch over the next nInstructions instructions.</summary>
		private void CodeSkip(byte cond, int nInstructions)
		{
			AppendInstruction(MakeEmptyInstruction(cond) | 0x0A000000 | (uint)(nInstructions - 1));
		}

		public void CodeJump(string stLabel)
		{
			CodeBranch(SA_COP_AL, stLabel);
		}

		/// <summary>Jumps when the register is zero (bJumpIfZero) or when it is not.</summary>
		private void CodeJump(IRegister reg, string stLabel, bool bJumpIfZero)
		{
			CodeDataProcessing(SA_COP_AL, 10, true, 0, reg.Num, 0, true);		// CMP reg, #0
			CodeBranch(bJumpIfZero ? SA_COP_EQ : SA_COP_NE, stLabel);
		}

		/// <summary>
		/// Compares and branches: reals by the FPU; 64-bit integers by the high words (signed or
		/// not as the type), then the low words without sign.
		/// </summary>
		public bool CodeJump(Operator op, TypeClass tcOperands, IRegister reg1, IRegister reg2, string stLabel)
		{
			bool bSigned = Adapter.IsSigned(tcOperands);
			if (Adapter.IsReal(tcOperands))
			{
				Assert(bFPU(tcOperands), "Comparison needs FPU");
				bool bDouble = tcOperands == TypeClass.LREAL;
				CodeVFPCompare(bDouble, bDouble ? reg1.Num : Single(reg1), bDouble ? reg2.Num : Single(reg2));
				CodeBranch(Condition(op, true), stLabel);
				return true;
			}
			if (!Adapter.IsLType(tcOperands))
			{
				CodeDataProcessing(SA_COP_AL, 10, true, 0, reg1.Num, reg2.Num, false);	// CMP
				CodeBranch(Condition(op, bSigned), stLabel);
				return true;
			}
			CodeDataProcessing(SA_COP_AL, 10, true, 0, High(reg1), High(reg2), false);
			switch (op)
			{
				case Operator.EQ:
					CodeSkip(SA_COP_NE, 2);
					break;
				case Operator.NE:
					CodeBranch(SA_COP_NE, stLabel);
					break;
				default:
					bool bLess = op == Operator.LT || op == Operator.LE;
					CodeBranch(Condition(bLess ? Operator.LT : Operator.GT, bSigned), stLabel);
					CodeSkip(Condition(bLess ? Operator.GT : Operator.LT, bSigned), 2);
					break;
			}
			CodeDataProcessing(SA_COP_AL, 10, true, 0, Low(reg1), Low(reg2), false);
			CodeBranch(Condition(op, false), stLabel);
			return true;
		}

		/// <summary>Which registers a call saves: r0 to r3 and the floating-point registers are the callee's to use.</summary>
		private class CallInfo
		{
			public uint GPMask;
			public List<IRegister> FPU = new List<IRegister>();
		}

		public object PrepareCall(bool bExternal)
		{
			CallInfo ci = new CallInfo();
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.GP))
				if (reg.Usage > 0 && reg.Num <= 3)
					ci.GPMask |= 1u << (int)reg.Num;
			int nCount = 0;
			for (uint ui = ci.GPMask; ui != 0; ui &= ui - 1)
				nCount++;
			if (nCount % 2 != 0)
				ci.GPMask |= 1u << (int)R_IP.Num;					// keeps the stack 8-byte aligned
			if (ci.GPMask != 0)
				AppendInstruction(0xE92D0000 | ci.GPMask);			// PUSH {...}
			foreach (IRegister reg in _regman.GetRegisterList(RegisterType.FP))
			{
				if (reg.Usage > 0)
				{
					AppendInstruction(0xED2D0B02 | (reg.Num << 12));	// VPUSH {dN}
					ci.FPU.Add(reg);
				}
			}
			return ci;
		}

		public void CodeCall(IRegister regAddress, bool bExternal)
		{
			AppendInstruction(0xE12FFF30 | Low(regAddress));		// BLX
		}

		public void CodeCall(IRegister regAddress, bool bExternal, bool bGenerateExceptionInfo)
		{
			CodeCall(regAddress, bExternal);
		}

		public void FinishCall(bool bExternal, object o)
		{
			CallInfo ci = (CallInfo)o;
			for (int i = ci.FPU.Count - 1; i >= 0; i--)
				AppendInstruction(0xECBD0B02 | (ci.FPU[i].Num << 12));	// VPOP {dN}
			if (ci.GPMask != 0)
				AppendInstruction(0xE8BD0000 | ci.GPMask);				// POP {...}
		}

		public void GenerateTryProlog()
		{
			Assert(false, "Exception handling not supported");
		}

		public void GenerateTryEpilog()
		{
			Assert(false, "Exception handling not supported");
		}

		#endregion
	}
}
