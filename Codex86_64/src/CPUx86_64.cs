using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using PELTELOR.ElreVia.CompilerBackEnd;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Codex86_64
{
	/// <summary>
	/// What the compiled code asks of the processor: jumps made once their distance is known, the
	/// breakpoint size, nops and the internal checks.
	/// </summary>
	public interface ICPUx86_64
	{
		byte[] MakeJump(Condition condition, int nDistance, bool bBreakpoint);
		int BPLength { get; }
		void AppendNops(int nSizeBytes);
		void Assert(bool bAssert, string stError);
	}

	/// <summary>
	/// The condition codes of the x86 conditional jumps and SETcc, by their encoding.
	/// </summary>
	public enum Condition : byte
	{
		O = 0, NO = 1, B = 2, AE = 3, E = 4, NE = 5, BE = 6, A = 7,
		S = 8, NS = 9, P = 10, NP = 11, L = 12, GE = 13, LE = 14, G = 15,
		UNDEFINED = 0xFF
	}

	/// <summary>
	/// The x86-64 instruction encoder of the code generator. Registers: RAX, RCX, RDX, RBX, R8-R13
	/// and XMM0-XMM5 for values, RBP the frame pointer, R14 the instance pointer of methods, R15
	/// the global data pointer, which the prolog loads with the relocated address of the data
	/// area. Integer types of up to four bytes are computed in 32-bit registers (zero- or
	/// sign-extended when loaded), eight-byte types in 64-bit registers. The prolog saves every
	/// register that the POU used, so a call keeps the caller's registers.
	/// </summary>
	public class CPUx86_64 : ICPUx86_64
	{
		public const byte byREX = 0x40;
		public const byte byREXW_OperandSize = 0x48;
		public const byte byREXR_reg = 0x44;
		public const byte byREXX_SIB = 0x42;
		public const byte byREXB_rm = 0x41;

		private Codex86_64 m_cg;
		private ICodeAdapter4 m_adapter;
		private IScope m_scope;
		private CompiledCode m_code;
		private InstructionBuilder m_ib;
		private Registermanager m_regman;
		private Stack<Registermanager> m_stackRegMan = new Stack<Registermanager>();
		private Stack<List<Register>> m_stackPushed = new Stack<List<Register>>();
		private Register m_regSP;
		private Register m_regFP;
		private Register m_regInstance;
		private Register m_regData;
		private int m_iDataArea = -1;
		private int m_nFPUEntries;
		private int m_nCodeGenStack;
		private int m_nMaxCodeGenStack;
		private bool m_bMethod;
		private IBreakpoint m_bpPending;
		private FrameEntry m_feProlog;
		private FrameEntry m_feEpilog;

		public bool bWindowsStackAllocation { get; set; }

		public bool bSystemVCallingConvention { get; set; }

		public CPUx86_64()
		{
			m_ib = new InstructionBuilder(this);
			m_regSP = new Register(Registername.RSP, this);
			m_regFP = new Register(Registername.RBP, this);
			m_regInstance = new Register(Registername.R14, this);
			m_regData = new Register(Registername.R15, this);
		}

		public void Initialize(Codex86_64 cg, ICodeAdapter codeadapter, IScope scope)
		{
			m_cg = cg;
			m_adapter = codeadapter as ICodeAdapter4;
			m_scope = scope;
		}

		#region Registers

		private Registermanager CreateRegisterManager()
		{
			bool bSSE2 = m_cg != null && m_cg.bSSE2;
			Registermanager rm = new Registermanager(this, bSSE2);
			foreach (Registername rn in new[] { Registername.RAX, Registername.RCX, Registername.RDX, Registername.RBX,
				Registername.R8, Registername.R9, Registername.R10, Registername.R11, Registername.R12, Registername.R13 })
			{
				Register reg = new Register(rn, this);
				rm.AddRegister(reg);
				if (rn == Registername.RAX) rm.R_RAX = reg;
				if (rn == Registername.RCX) rm.R_RCX = reg;
				if (rn == Registername.RDX) rm.R_RDX = reg;
			}
			rm.R_FIRST_PARAM = bSystemVCallingConvention ? null : rm.R_RCX;
			if (bSSE2)
			{
				for (byte i = 0; i < 6; i++)
				{
					Register reg = new Register(Registername.XMM, i, this);
					rm.AddRegister(reg);
					if (i == 0)
						rm.R_XMM_RETURNVALUE = reg;
				}
			}
			return rm;
		}

		public Registermanager RegMan { get { return m_regman; } }
		public Register R_RAX { get { return m_regman.R_RAX; } }
		public Register R_RCX { get { return m_regman.R_RCX; } }
		public Register R_XMM_RETURNVALUE { get { return m_regman.R_XMM_RETURNVALUE; } }
		public Register StackPointer { get { return m_regSP; } }
		public Register FramePointer { get { return m_regFP; } }
		public Register InstancePointer { get { return m_regInstance; } }

		/// <summary>Number of values on the x87 stack (reals without SSE2).</summary>
		public int FPUEntries
		{
			get { return m_nFPUEntries; }
			set { m_nFPUEntries = value; }
		}

		public Register AllocateRegister(bool bReal)
		{
			return m_regman.AllocateRegister(bReal);
		}

		public void FreeRegister(Register reg)
		{
			m_regman.FreeRegister(reg);
		}

		public bool CheckRegisterManager()
		{
			bool bOk = m_regman.CheckState();
			Assert(bOk, "Register not freed");
			return bOk;
		}

		/// <summary>A fresh allocation level (for an external call); its use is merged back on restore.</summary>
		public void SetupNewRegisterLevel()
		{
			m_stackRegMan.Push(m_regman);
			m_regman = CreateRegisterManager();
		}

		public void RestoreRegisterLevel()
		{
			Registermanager rmInner = m_regman;
			m_regman = m_stackRegMan.Pop();
			m_regman.Merge(rmInner);
		}

		/// <summary>The register of the parameter, which the next allocation takes if free.</summary>
		public Register SetParameterRegister(int iParameter, bool bReal)
		{
			Register reg = m_regman.GetParameterRegister(iParameter, bReal);
			m_regman.NextRegister = reg;
			return reg;
		}

		public void ResetParameterRegister()
		{
			m_regman.NextRegister = null;
		}

		private Register GetRegister(Registername rn)
		{
			foreach (Register reg in m_regman.GPRegisters)
				if (reg.Name == rn)
					return reg;
			return null;
		}

		#endregion

		#region Code list

		public void AppendComment(string stComment)
		{
			m_code.AppendComment(stComment);
		}

		public void AppendError(string stError)
		{
			m_code.AppendError(stError);
		}

		public void Assert(bool bAssert, string stError)
		{
			if (!bAssert)
				AppendError("Internal error: " + stError);
		}

		public void AppendNops(int nSizeBytes)
		{
			for (int i = 0; i < nSizeBytes; i++)
			{
				InstructionEntry ie = new InstructionEntry(new byte[] { 0x90 });
				ie.IsNOP = true;
				m_code.AppendEntry(ie);
			}
		}

		/// <summary>A breakpoint is one INT3 byte.</summary>
		public int BPLength { get { return 1; } }

		public void DefineBreakpoint(IExprement expr)
		{
			m_bpPending = new Breakpoint();
		}

		public string DefineLabel(string stLabel)
		{
			return m_code.DefineLabel(stLabel);
		}

		private void Append(InstructionEntry ie)
		{
			if (m_bpPending != null)
			{
				ie.Breakpoint = m_bpPending;
				m_bpPending = null;
			}
			m_code.AppendEntry(ie);
		}

		private void Emit(params byte[] by)
		{
			Append(new InstructionEntry(by));
		}

		/// <summary>Takes the instruction out of the builder and appends it.</summary>
		private void EmitBuilt()
		{
			Emit(m_ib.ToArray());
		}

		private void EmitBuilt(int iArea)
		{
			InstructionEntry ie = new InstructionEntry(m_ib.ToArray());
			ie.Area = (sbyte)iArea;
			Append(ie);
		}

		#endregion

		#region Encoding helpers

		public static bool FitsIn8BitsSigned(uint ui)
		{
			return Helper.FitsIn8BitsSigned(ui);
		}

		public bool FitsIn32BitsSignedUL(ulong ul)
		{
			long l = (long)ul;
			return l >= int.MinValue && l <= int.MaxValue;
		}

		private static byte Code(Register reg)
		{
			return reg.IsXMMReg ? reg.Num : (byte)reg.Name;
		}

		private bool Is64(TypeClass tc)
		{
			return m_adapter.GetTypeSize(tc) == 8 && !m_adapter.IsReal(tc);
		}

		/// <summary>Prefix, REX, 0F, opcode and ModRM of a register-register instruction.</summary>
		private byte[] RR(byte byPrefix, bool b64, bool b0F, byte byOp, int nReg, int nRm)
		{
			List<byte> l = new List<byte>();
			if (byPrefix != 0)
				l.Add(byPrefix);
			byte rex = (byte)((b64 ? byREXW_OperandSize : 0) | (nReg >= 8 ? byREXR_reg : 0) | (nRm >= 8 ? byREXB_rm : 0));
			if (rex != 0)
				l.Add((byte)(rex | byREX));
			if (b0F)
				l.Add(0x0F);
			l.Add(byOp);
			l.Add((byte)(0xC0 | ((nReg & 7) << 3) | (nRm & 7)));
			return l.ToArray();
		}

		private void EmitRR(byte byPrefix, bool b64, bool b0F, byte byOp, Register reg, Register rm)
		{
			Emit(RR(byPrefix, b64, b0F, byOp, Code(reg), Code(rm)));
		}

		/// <summary>An instruction with a memory operand [base + index * scale + offset] into the builder.</summary>
		private void BuildMem(byte byPrefix, bool b64, bool b0F, byte byOp, int nReg, Register regBase, Register regIndex, int nOffset, int nScale)
		{
			m_ib.Init();
			if (byPrefix != 0)
				m_ib.AddByte(byPrefix);
			if (!m_ib.AddModRegRm(b0F, regBase, regIndex, nOffset, nReg >= 8, (byte)(nReg & 7), nScale, b64, byOp))
			{
				m_ib.XReset();
				Assert(false, "Invalid address operand");
				m_ib.AddByte(0x90);
			}
		}

		private void EmitMem(byte byPrefix, bool b64, bool b0F, byte byOp, int nReg, Register regBase, Register regIndex, int nOffset, int nScale)
		{
			BuildMem(byPrefix, b64, b0F, byOp, nReg, regBase, regIndex, nOffset, nScale);
			EmitBuilt();
		}

		/// <summary>Group-1 operation (ADD /0, OR /1, AND /4, SUB /5, XOR /6, CMP /7) with an immediate.</summary>
		private byte[] Imm(bool b64, int nExt, Register reg, uint uiImm)
		{
			List<byte> l = new List<byte>();
			byte rex = (byte)((b64 ? byREXW_OperandSize : 0) | (Code(reg) >= 8 ? byREXB_rm : 0));
			if (rex != 0)
				l.Add((byte)(rex | byREX));
			bool b8 = FitsIn8BitsSigned(uiImm);
			l.Add(b8 ? (byte)0x83 : (byte)0x81);
			l.Add((byte)(0xC0 | (nExt << 3) | (Code(reg) & 7)));
			if (b8)
				l.Add((byte)uiImm);
			else
				l.AddRange(BitConverter.GetBytes(uiImm));
			return l.ToArray();
		}

		/// <summary>A one-register instruction with an opcode extension (NOT /2, NEG /3, shifts, CALL /2).</summary>
		private byte[] Ext(byte byPrefix, bool b64, byte byOp, int nExt, Register reg)
		{
			return RR(byPrefix, b64, false, byOp, nExt, Code(reg));
		}

		private static byte[] Concat(params byte[][] parts)
		{
			List<byte> l = new List<byte>();
			foreach (byte[] part in parts)
				l.AddRange(part);
			return l.ToArray();
		}

		/// <summary>PUSH or POP of a general register (0x50 / 0x58 + register).</summary>
		private static byte[] PushPop(bool bPush, Register reg)
		{
			byte by = (byte)((bPush ? 0x50 : 0x58) + (Code(reg) & 7));
			return Code(reg) >= 8 ? new byte[] { byREXB_rm, by } : new byte[] { by };
		}

		private void StackAdjust(int nExt, int nBytes)
		{
			if (nBytes != 0)
				Emit(Imm(true, nExt, m_regSP, (uint)nBytes));
		}

		private static int Align16(int n)
		{
			return (n + 15) & ~15;
		}

		/// <summary>The prefix of an SSE instruction: F3 for REAL, F2 for LREAL.</summary>
		private static byte SSEPrefix(TypeClass tc)
		{
			return tc == TypeClass.REAL ? (byte)0xF3 : (byte)0xF2;
		}

		#endregion

		#region Prolog, epilog, code

		/// <summary>
		/// The frame of a POU: the registers that it used are pushed first, then RBP, which then
		/// points at the frame; the locals lie below it. Its bytes are made when the code is
		/// generated, when the used registers are known.
		/// </summary>
		private class FrameEntry : InstructionEntry
		{
			private CPUx86_64 m_cpu;
			private int m_nStackSize;
			private bool m_bExit;

			public FrameEntry(CPUx86_64 cpu, int nStackSize, bool bExit)
				: base(null)
			{
				m_cpu = cpu;
				m_nStackSize = nStackSize;
				m_bExit = bExit;
			}

			public override uint CodeSize
			{
				get { return (uint)Bytes().Length; }
			}

			/// <summary>The bytes, made again from the registers used so far (the last time when the code is generated).</summary>
			public byte[] Bytes()
			{
				List<Register> saved = m_cpu.SavedRegisters();
				List<byte> l = new List<byte>();
				// 8 bytes of return address + 8 of RBP + the saved ones + the frame: a multiple of 16.
				int nFrame = Align16(m_nStackSize) + (saved.Count % 2 == 1 ? 8 : 0);
				if (!m_bExit)
				{
					foreach (Register reg in saved)
						l.AddRange(PushPop(true, reg));
					l.Add(0x55);                            // push rbp
					l.AddRange(new byte[] { 0x48, 0x89, 0xE5 }); // mov rbp, rsp
					if (nFrame != 0)
						l.AddRange(m_cpu.Imm(true, 5, m_cpu.m_regSP, (uint)nFrame));
				}
				else
				{
					l.AddRange(new byte[] { 0x48, 0x89, 0xEC }); // mov rsp, rbp
					l.Add(0x5D);                            // pop rbp
					for (int i = saved.Count - 1; i >= 0; i--)
						l.AddRange(PushPop(false, saved[i]));
					l.Add(0xC3);                            // ret
				}
				m_byInstruction = l.ToArray();
				return m_byInstruction;
			}
		}

		/// <summary>The registers that the POU's prolog saves: those used, R14 of a method and R15.</summary>
		private List<Register> SavedRegisters()
		{
			List<Register> l = new List<Register>();
			foreach (Register reg in m_regman.GPRegisters)
				if (reg.EverUsed)
					l.Add(reg);
			if (m_bMethod)
				l.Add(m_regInstance);
			l.Add(m_regData);
			return l;
		}

		public void GeneratePOUProlog(bool bMethod, int nStackSize, ISignature sign, int iArea)
		{
			m_code = new CompiledCode(this);
			m_regman = CreateRegisterManager();
			m_stackRegMan.Clear();
			m_stackPushed.Clear();
			m_nFPUEntries = 0;
			m_nCodeGenStack = m_nMaxCodeGenStack = 0;
			m_bMethod = bMethod;
			m_iDataArea = iArea;
			m_feProlog = new FrameEntry(this, nStackSize, false);
			Append(m_feProlog);
			if (bMethod)
			{
				// The instance comes in the first parameter register.
				Emit(RR(0, true, false, 0x89, bSystemVCallingConvention ? (int)Registername.RDI : (int)Registername.RCX, (int)Registername.R14));
			}
			// mov r15, imm64: the address of the data area, relocated.
			m_ib.Init();
			m_ib.AddBytes(0x49, 0xBF);
			m_ib.AddULong(0);
			EmitBuilt(iArea);
		}

		public void GeneratePOUEpilog(ISignature sign, bool bMethod, int nStackSize)
		{
			m_feEpilog = new FrameEntry(this, nStackSize, true);
			Append(m_feEpilog);
		}

		/// <summary>A try block is a subroutine in the POU's frame; the 8 bytes keep the stack aligned.</summary>
		public void GenerateTryProlog()
		{
			StackAdjust(5, 8);
		}

		public void GenerateTryEpilog()
		{
			StackAdjust(0, 8);
			Emit(0xC3);
		}

		public ICompiledCode3 GenerateCode(ICompiledPOU cpou)
		{
			Assert(m_stackPushed.Count == 0, "Pushed registers not popped");
			// the registers used are known now: the frame's bytes are made once more and stay
			m_feProlog.Bytes();
			m_feEpilog.Bytes();
			m_code.Generate(cpou, this);
			ICompiledPOU5 cpou5 = cpou as ICompiledPOU5;
			if (cpou5 != null)
				cpou5.CodeGeneratorStackSize = m_nMaxCodeGenStack;
			return m_code;
		}

		public Register GetGlobalDataPointer(int iArea)
		{
			Assert(iArea == m_iDataArea, "Only the data area of the POU is addressed");
			return m_regData;
		}

		#endregion

		#region Loads and stores

		public void CodeLoad(TypeClass tc, Register regBase, Register regIndex, int nOffset, Register regDest, int nScale)
		{
			if (regDest.IsXMMReg)
			{
				EmitMem(SSEPrefix(tc), false, true, 0x10, Code(regDest), regBase, regIndex, nOffset, nScale);
				return;
			}
			bool bSigned = m_adapter.IsSigned(tc);
			switch (m_adapter.GetTypeSize(tc))
			{
				case 1:
					EmitMem(0, false, true, bSigned ? (byte)0xBE : (byte)0xB6, Code(regDest), regBase, regIndex, nOffset, nScale);
					break;
				case 2:
					EmitMem(0, false, true, bSigned ? (byte)0xBF : (byte)0xB7, Code(regDest), regBase, regIndex, nOffset, nScale);
					break;
				case 8:
					EmitMem(0, true, false, 0x8B, Code(regDest), regBase, regIndex, nOffset, nScale);
					break;
				default:
					EmitMem(0, false, false, 0x8B, Code(regDest), regBase, regIndex, nOffset, nScale);
					break;
			}
		}

		public void CodeStore(TypeClass tc, Register regBase, Register regIndex, int nOffset, Register regSource, int nScale)
		{
			if (regSource.IsXMMReg)
			{
				EmitMem(SSEPrefix(tc), false, true, 0x11, Code(regSource), regBase, regIndex, nOffset, nScale);
				return;
			}
			switch (m_adapter.GetTypeSize(tc))
			{
				case 1:
					EmitMem(0, false, false, 0x88, Code(regSource), regBase, regIndex, nOffset, nScale);
					break;
				case 2:
					EmitMem(0x66, false, false, 0x89, Code(regSource), regBase, regIndex, nOffset, nScale);
					break;
				case 8:
					EmitMem(0, true, false, 0x89, Code(regSource), regBase, regIndex, nOffset, nScale);
					break;
				default:
					EmitMem(0, false, false, 0x89, Code(regSource), regBase, regIndex, nOffset, nScale);
					break;
			}
		}

		public void CodeLoadAddress(Register regBase, Register regIndex, int nOffset, Register regDest, int nScale)
		{
			EmitMem(0, true, false, 0x8D, Code(regDest), regBase, regIndex, nOffset, nScale);
		}

		/// <summary>FLD of a REAL (D9 /0) or LREAL (DD /0).</summary>
		public void CodeLoadFPU(TypeClass tc, Register regBase, Register regIndex, int nOffset, int nScale)
		{
			EmitMem(0, false, false, tc == TypeClass.REAL ? (byte)0xD9 : (byte)0xDD, 0, regBase, regIndex, nOffset, nScale);
			m_nFPUEntries++;
		}

		/// <summary>FSTP (/3) or FST (/2) of a REAL or LREAL.</summary>
		public void CodeStoreFPU(TypeClass tc, Register regBase, Register regIndex, int nOffset, int nScale, bool bPop)
		{
			EmitMem(0, false, false, tc == TypeClass.REAL ? (byte)0xD9 : (byte)0xDD, bPop ? 3 : 2, regBase, regIndex, nOffset, nScale);
			if (bPop)
				m_nFPUEntries--;
		}

		public void CodePopFPUEntry()
		{
			Emit(0xDD, 0xD8);   // fstp st(0)
			m_nFPUEntries--;
		}

		public void CodeMove(Register regSource, Register regDest, TypeClass tc)
		{
			if (regSource == regDest)
				return;
			if (regSource.IsXMMReg && regDest.IsXMMReg)
				EmitRR(0, false, true, 0x28, regDest, regSource);            // movaps
			else if (regDest.IsXMMReg)
				EmitRR(0x66, true, true, 0x6E, regDest, regSource);          // movq xmm, r64
			else if (regSource.IsXMMReg)
				EmitRR(0x66, true, true, 0x7E, regSource, regDest);          // movq r64, xmm
			else
				EmitRR(0, true, false, 0x8B, regDest, regSource);            // mov r64, r64
		}

		public void CodeExchange(Register reg0, Register reg1, bool b64)
		{
			EmitRR(0, true, false, 0x87, reg0, reg1);
		}

		/// <summary>Integer constant into a general register (the shortest MOV that holds it).</summary>
		private byte[] MovImm(Register reg, ulong ul, bool b64)
		{
			int n = Code(reg);
			if (!b64 || ul <= uint.MaxValue)
			{
				byte[] by = BitConverter.GetBytes((uint)ul);
				return n >= 8 ? Concat(new byte[] { byREXB_rm, (byte)(0xB8 + (n & 7)) }, by) : Concat(new byte[] { (byte)(0xB8 + n) }, by);
			}
			if (FitsIn32BitsSignedUL(ul))
				return Concat(RR(0, true, false, 0xC7, 0, n), BitConverter.GetBytes((uint)ul));
			return Concat(new byte[] { (byte)(byREXW_OperandSize | (n >= 8 ? byREXB_rm : 0)), (byte)(0xB8 + (n & 7)) }, BitConverter.GetBytes(ul));
		}

		public void CodeLoadConstant(ulong ul, Register reg, TypeClass tc)
		{
			if (m_adapter.IsReal(tc))
			{
				CodeLoadConstant((double)(long)ul, reg, tc);
				return;
			}
			Emit(MovImm(reg, ul, Is64(tc)));
		}

		/// <summary>A real constant: its bits through a general register into the XMM register, or onto the x87 stack.</summary>
		public void CodeLoadConstant(double d, Register reg, TypeClass tc)
		{
			ulong ulBits = tc == TypeClass.REAL ? (ulong)BitConverter.ToUInt32(BitConverter.GetBytes((float)d), 0) : (ulong)BitConverter.DoubleToInt64Bits(d);
			Register regTemp = m_regman.AllocateRegister(false);
			Emit(MovImm(regTemp, ulBits, true));
			if (reg != null)
				CodeMove(regTemp, reg, tc);
			else
			{
				Emit(PushPop(true, regTemp));
				EmitMem(0, false, false, tc == TypeClass.REAL ? (byte)0xD9 : (byte)0xDD, 0, m_regSP, null, 0, -1);
				StackAdjust(0, 8);
				m_nFPUEntries++;
			}
			m_regman.FreeRegister(regTemp);
		}

		/// <summary>
		/// A string constant stands in the code behind a jump over it; the register gets its
		/// address (LEA of RIP + 5, the size of the jump).
		/// </summary>
		public void CodeLoadConstant(string st, Register reg, TypeClass tc)
		{
			byte[] by = tc == TypeClass.WSTRING ? Encoding.Unicode.GetBytes(st + "\0") : Encoding.GetEncoding("iso-8859-1").GetBytes(st + "\0");
			Emit(Concat(new byte[] { (byte)(byREXW_OperandSize | (Code(reg) >= 8 ? byREXR_reg : 0)), 0x8D, (byte)(0x05 | ((Code(reg) & 7) << 3)) }, BitConverter.GetBytes(5)));
			Emit(Concat(new byte[] { 0xE9 }, BitConverter.GetBytes(by.Length)));
			m_code.AppendEntry(new StringConstantEntry(st, by));
		}

		public void CodeMemcopy(Register regSource, Register regDest, uint uiSize, TypeClass tc)
		{
			Register rsi = new Register(Registername.RSI, this), rdi = new Register(Registername.RDI, this), rcx = m_regman.R_RCX;
			Emit(PushPop(true, rsi));
			Emit(PushPop(true, rdi));
			Emit(PushPop(true, rcx));
			EmitRR(0, true, false, 0x8B, rsi, regSource);
			EmitRR(0, true, false, 0x8B, rdi, regDest);
			Emit(MovImm(rcx, uiSize, false));
			Emit(0xF3, 0xA4);               // rep movsb
			Emit(PushPop(false, rcx));
			Emit(PushPop(false, rdi));
			Emit(PushPop(false, rsi));
		}

		/// <summary>Reads, sets or resets bit nBitNr of the byte that regAddress points at.</summary>
		public void CodeBitAccess(Register regValue, Register regAddress, Access access, int nBitNr)
		{
			int nOffset = nBitNr / 8;
			byte byMask = (byte)(1 << (nBitNr % 8));
			if (access == Access.BitGet)
			{
				EmitMem(0, false, true, 0xB6, Code(regValue), regAddress, null, nOffset, -1);   // movzx
				if (nBitNr % 8 != 0)
					Emit(Concat(Ext(0, false, 0xC1, 5, regValue), new byte[] { (byte)(nBitNr % 8) }));
				Emit(Imm(false, 4, regValue, 1));
				return;
			}
			BuildMem(0, false, false, 0x80, 1, regAddress, null, nOffset, -1);
			m_ib.AddByte(byMask);
			byte[] byOr = m_ib.ToArray();
			BuildMem(0, false, false, 0x80, 4, regAddress, null, nOffset, -1);
			m_ib.AddByte((byte)~byMask);
			byte[] byAnd = m_ib.ToArray();
			Emit(RR(0, false, false, 0x85, Code(regValue), Code(regValue)));   // test
			if (access == Access.BitSet)
			{
				// value TRUE: OR the mask, else AND its complement
				Emit(0x74, (byte)(byOr.Length + 2));
				Emit(byOr);
				Emit(0xEB, (byte)byAnd.Length);
				Emit(byAnd);
			}
			else
			{
				// only when the value is TRUE: reset (R) or set (S) the bit
				byte[] by = access == Access.BitReset ? byAnd : byOr;
				Emit(0x74, (byte)by.Length);
				Emit(by);
			}
		}

		#endregion

		#region Stack

		public void CodePush(Register reg)
		{
			Emit(PushPop(true, reg));
		}

		public void CodePop(Register reg)
		{
			Emit(PushPop(false, reg));
		}

		/// <summary>Pushes the registers in use (XMM ones through 16 bytes of stack), keeping the stack aligned.</summary>
		public void CodePushAllUsedRegisters()
		{
			List<Register> l = new List<Register>();
			foreach (Register reg in m_regman.GPRegisters)
				if (reg.Used)
					l.Add(reg);
			if (m_regman.XMMRegisters != null)
				foreach (Register reg in m_regman.XMMRegisters)
					if (reg.Used)
						l.Add(reg);
			m_stackPushed.Push(l);
			int nGP = 0;
			foreach (Register reg in l)
			{
				if (reg.IsXMMReg)
				{
					StackAdjust(5, 16);
					EmitMem(0xF3, false, true, 0x7F, Code(reg), m_regSP, null, 0, -1);   // movdqu
				}
				else
				{
					Emit(PushPop(true, reg));
					nGP++;
				}
			}
			if (nGP % 2 == 1)
				StackAdjust(5, 8);
		}

		public void CodePopAllUsedRegisters()
		{
			List<Register> l = m_stackPushed.Pop();
			int nGP = 0;
			foreach (Register reg in l)
				if (!reg.IsXMMReg)
					nGP++;
			if (nGP % 2 == 1)
				StackAdjust(0, 8);
			for (int i = l.Count - 1; i >= 0; i--)
			{
				if (l[i].IsXMMReg)
				{
					EmitMem(0xF3, false, true, 0x6F, Code(l[i]), m_regSP, null, 0, -1);
					StackAdjust(0, 16);
				}
				else
					Emit(PushPop(false, l[i]));
			}
		}

		/// <summary>SUB RSP by the size rounded to 16; with Windows stack allocation each page is touched on the way down.</summary>
		public void CodeAllocateStack(int nSize)
		{
			int nBytes = Align16(nSize);
			if (bWindowsStackAllocation)
			{
				for (; nBytes > 4096; nBytes -= 4096)
				{
					StackAdjust(5, 4096);
					EmitMem(0, false, false, 0x85, 0, m_regSP, null, 0, -1);   // test [rsp], eax
				}
			}
			StackAdjust(5, nBytes);
		}

		public void CodeFreeStack(int nSize)
		{
			StackAdjust(0, Align16(nSize));
		}

		public void RecordCodeGenStack(int nBytes)
		{
			m_nCodeGenStack += nBytes;
			m_nMaxCodeGenStack = Math.Max(m_nMaxCodeGenStack, m_nCodeGenStack);
		}

		#endregion

		#region Operators

		public Condition TranslateCondition(Operator op, bool bSigned)
		{
			switch (op)
			{
				case Operator.EQ: case Operator.EQ2: return Condition.E;
				case Operator.NE: case Operator.NE2: return Condition.NE;
				case Operator.LT: case Operator.LT2: return bSigned ? Condition.L : Condition.B;
				case Operator.LE: case Operator.LE2: return bSigned ? Condition.LE : Condition.BE;
				case Operator.GT: case Operator.GT2: return bSigned ? Condition.G : Condition.A;
				case Operator.GE: case Operator.GE2: return bSigned ? Condition.GE : Condition.AE;
			}
			Assert(false, "No condition of operator " + op);
			return Condition.UNDEFINED;
		}

		private static bool IsComparison(Operator op)
		{
			switch (op)
			{
				case Operator.EQ: case Operator.NE: case Operator.LT: case Operator.LE: case Operator.GT: case Operator.GE:
				case Operator.EQ2: case Operator.NE2: case Operator.LT2: case Operator.LE2: case Operator.GT2: case Operator.GE2:
					return true;
			}
			return false;
		}

		/// <summary>The register-register opcode (op r/m, reg) of ADD, SUB, AND, OR, XOR and CMP; 0 for others.</summary>
		private static byte ALUOpcode(Operator op)
		{
			switch (op)
			{
				case Operator.Add: case Operator.Plus: return 0x01;
				case Operator.Sub: case Operator.Minus: return 0x29;
				case Operator.And: case Operator.AndBit: return 0x21;
				case Operator.Or: case Operator.OrBit: return 0x09;
				case Operator.Xor: case Operator.XorBit: return 0x31;
			}
			return IsComparison(op) ? (byte)0x39 : (byte)0;
		}

		/// <summary>The shift group's extension: ROL /0, ROR /1, SHL /4, SHR /5.</summary>
		private static int ShiftExtension(Operator op)
		{
			switch (op)
			{
				case Operator.Rol: return 0;
				case Operator.Ror: return 1;
				case Operator.Shl: return 4;
				default: return 5;
			}
		}

		/// <summary>A shift or rotate in the width of the type (a rotate of a BYTE turns eight bits).</summary>
		private byte[] Shift(Operator op, TypeClass tc, Register reg, bool bByCL)
		{
			int nSize = m_adapter.GetTypeSize(tc);
			bool bRotate = op == Operator.Rol || op == Operator.Ror;
			if (bRotate && nSize == 1)
				return Ext(0, false, bByCL ? (byte)0xD2 : (byte)0xC0, ShiftExtension(op), reg);
			if (bRotate && nSize == 2)
				return Ext(0x66, false, bByCL ? (byte)0xD3 : (byte)0xC1, ShiftExtension(op), reg);
			return Ext(0, nSize == 8, bByCL ? (byte)0xD3 : (byte)0xC1, ShiftExtension(op), reg);
		}

		public void CodeOperator(Operator op, TypeClass tc, Register reg0, Register reg1)
		{
			bool b64 = Is64(tc);
			byte byALU = ALUOpcode(op);
			if (byALU != 0)
			{
				if (IsComparison(op) && reg0.IsXMMReg)
					EmitRR(tc == TypeClass.REAL ? (byte)0 : (byte)0x66, false, true, 0x2E, reg0, reg1);   // ucomis
				else
					EmitRR(0, b64, false, byALU, reg1, reg0);
				return;
			}
			bool bSigned = m_adapter.IsSigned(tc);
			switch (op)
			{
				case Operator.Mul:
				case Operator.Times:
					EmitRR(0, b64, true, 0xAF, reg0, reg1);                  // imul reg0, reg1
					return;
				case Operator.Div:
				case Operator.Divide:
				case Operator.Mod:
					{
						// RAX / reg1: RDX takes the sign (CDQ/CQO) or zero and the remainder.
						Register regRDX = m_regman.R_RDX;
						if (regRDX.Used)
							Emit(PushPop(true, regRDX));
						if (bSigned)
							Emit(b64 ? new byte[] { 0x48, 0x99 } : new byte[] { 0x99 });
						else
							Emit(0x31, 0xD2);
						Emit(Ext(0, b64, 0xF7, bSigned ? 7 : 6, reg1));
						if (op == Operator.Mod)
							EmitRR(0, true, false, 0x8B, reg0, regRDX);
						if (regRDX.Used)
							Emit(PushPop(false, regRDX));
						return;
					}
				case Operator.Shl:
				case Operator.Shr:
				case Operator.Rol:
				case Operator.Ror:
					Emit(Shift(op, tc, reg0, true));
					return;
				case Operator.Not:
					Emit(Ext(0, b64, 0xF7, 2, reg0));
					return;
				case Operator.Negate:
					Emit(Ext(0, b64, 0xF7, 3, reg0));
					return;
				case Operator.Abs:
					{
						byte[] byNeg = Ext(0, b64, 0xF7, 3, reg0);
						Emit(RR(0, b64, false, 0x85, Code(reg0), Code(reg0)));   // test
						Emit(0x79, (byte)byNeg.Length);                            // jns
						Emit(byNeg);
						return;
					}
				case Operator.Min:
				case Operator.Max:
					// CMP, then CMOVcc takes reg1 where it is the smaller (MIN) or greater (MAX) one.
					EmitRR(0, b64, false, 0x39, reg1, reg0);
					Condition cond = TranslateCondition(op == Operator.Min ? Operator.GT : Operator.LT, bSigned);
					EmitRR(0, b64, true, (byte)(0x40 + (int)cond), reg0, reg1);
					return;
			}
			Assert(false, "Operator " + op + " not supported for " + tc);
		}

		public void CodeOperatorConst(Operator op, TypeClass tc, Register reg, uint uiImmediate)
		{
			bool b64 = Is64(tc);
			switch (op)
			{
				case Operator.Shl:
				case Operator.Shr:
				case Operator.Rol:
				case Operator.Ror:
					Emit(Concat(Shift(op, tc, reg, false), new byte[] { (byte)uiImmediate }));
					return;
			}
			int nExt;
			switch (ALUOpcode(op))
			{
				case 0x01: nExt = 0; break;
				case 0x09: nExt = 1; break;
				case 0x21: nExt = 4; break;
				case 0x29: nExt = 5; break;
				case 0x31: nExt = 6; break;
				case 0x39: nExt = 7; break;
				default:
					Assert(false, "Operator " + op + " not supported with a constant");
					return;
			}
			Emit(Imm(b64, nExt, reg, uiImmediate));
		}

		/// <summary>Cuts a register to the width of the type, zero- or sign-extended as the type is.</summary>
		public void CodeExtend(Register reg, TypeClass tc, bool b64)
		{
			bool bSigned = m_adapter.IsSigned(tc);
			switch (m_adapter.GetTypeSize(tc))
			{
				case 1:
					EmitRR(0, false, true, bSigned ? (byte)0xBE : (byte)0xB6, reg, reg);
					break;
				case 2:
					EmitRR(0, false, true, bSigned ? (byte)0xBF : (byte)0xB7, reg, reg);
					break;
				case 4:
					if (b64 && bSigned)
						EmitRR(0, true, false, 0x63, reg, reg);               // movsxd
					else
						EmitRR(0, false, false, 0x8B, reg, reg);              // mov r32, r32 clears the upper half
					break;
			}
		}

		public void CodeExtendRegister(TypeClass tc, Register reg)
		{
			CodeExtend(reg, tc, false);
		}

		public void CodeSetcc(Condition cond, Register reg)
		{
			Emit(RR(0, false, true, (byte)(0x90 + (int)cond), 0, Code(reg)));
			EmitRR(0, false, true, 0xB6, reg, reg);
		}

		public Register CodeConvert(Register reg, TypeClass tcFrom, TypeClass tcTo, bool bImplicit)
		{
			bool bRealFrom = m_adapter.IsReal(tcFrom), bRealTo = m_adapter.IsReal(tcTo);
			if (!bRealFrom && !bRealTo)
			{
				if (tcTo == TypeClass.BOOL || tcTo == TypeClass.BIT)
				{
					Emit(RR(0, Is64(tcFrom), false, 0x85, Code(reg), Code(reg)));
					CodeSetcc(Condition.NE, reg);
				}
				else if (m_adapter.GetTypeSize(tcTo) < m_adapter.GetTypeSize(tcFrom))
					CodeExtend(reg, tcTo, false);
				else if (Is64(tcTo) && !Is64(tcFrom) && m_adapter.IsSigned(tcFrom))
					EmitRR(0, true, false, 0x63, reg, reg);
				else if (m_adapter.IsSigned(tcTo) != m_adapter.IsSigned(tcFrom) && m_adapter.GetTypeSize(tcTo) == m_adapter.GetTypeSize(tcFrom))
					CodeExtend(reg, tcTo, false);
				return reg;
			}
			bool bSSE2 = m_cg.bSSE2;
			if (bRealFrom && bRealTo)
			{
				if (bSSE2 && tcFrom != tcTo)
					EmitRR(SSEPrefix(tcFrom), false, true, 0x5A, reg, reg);  // cvtss2sd / cvtsd2ss
				return reg;
			}
			if (bRealTo)
			{
				// An unsigned DWORD is converted as a 64-bit value (its upper half is zero).
				bool b64 = Is64(tcFrom) || !m_adapter.IsSigned(tcFrom);
				if (bSSE2)
				{
					Register regX = m_regman.AllocateRegister(true);
					EmitRR(SSEPrefix(tcTo), b64, true, 0x2A, regX, reg);    // cvtsi2sd / cvtsi2ss
					m_regman.FreeRegister(reg);
					return regX;
				}
				if (!b64)
					EmitRR(0, true, false, 0x63, reg, reg);                 // movsxd: FILD reads 64 bits
				Emit(PushPop(true, reg));
				EmitMem(0, false, false, 0xDF, 5, m_regSP, null, 0, -1);      // fild qword [rsp]
				StackAdjust(0, 8);
				m_nFPUEntries++;
				m_regman.FreeRegister(reg);
				return null;
			}
			Register regDest;
			if (bSSE2)
			{
				regDest = m_regman.AllocateRegister(false);
				EmitRR(SSEPrefix(tcFrom), true, true, 0x2D, regDest, reg);  // cvtsd2si / cvtss2si, rounding
				m_regman.FreeRegister(reg);
			}
			else
			{
				regDest = m_regman.AllocateRegister(false);
				StackAdjust(5, 8);
				EmitMem(0, false, false, 0xDF, 7, m_regSP, null, 0, -1);      // fistp qword [rsp]
				m_nFPUEntries--;
				Emit(PushPop(false, regDest));
			}
			if (m_adapter.GetTypeSize(tcTo) < 8)
				CodeExtend(regDest, tcTo, false);
			return regDest;
		}

		/// <summary>x87 operators on ST(0) and ST(1); bReverse: the second operand was loaded first.</summary>
		public void CodeFPUOp(Operator op, bool bReverse)
		{
			switch (op)
			{
				case Operator.Abs: Emit(0xD9, 0xE1); return;
				case Operator.Sqrt: Emit(0xD9, 0xFA); return;
				case Operator.Sin: Emit(0xD9, 0xFE); return;
				case Operator.Cos: Emit(0xD9, 0xFF); return;
				case Operator.Negate: Emit(0xD9, 0xE0); return;
				case Operator.Add: case Operator.Plus: Emit(0xDE, 0xC1); break;
				case Operator.Mul: case Operator.Times: Emit(0xDE, 0xC9); break;
				case Operator.Sub: case Operator.Minus: Emit(0xDE, bReverse ? (byte)0xE1 : (byte)0xE9); break;
				case Operator.Div: case Operator.Divide: Emit(0xDE, bReverse ? (byte)0xF1 : (byte)0xF9); break;
				case Operator.Min:
				case Operator.Max:
					Emit(0xDB, 0xF1);                                   // fcomi st(0), st(1)
					Emit(op == Operator.Max ? new byte[] { 0xDA, 0xC1 } : new byte[] { 0xDB, 0xC1 });   // fcmovb / fcmovnb
					Emit(0xDD, 0xD9);                                   // fstp st(1)
					break;
				default:
					if (!IsComparison(op))
					{
						Assert(false, "Unsupported real operation " + op);
						return;
					}
					Emit(0xDF, 0xF1);                                   // fcomip st(0), st(1)
					Emit(0xDD, 0xD8);                                   // fstp st(0)
					m_nFPUEntries--;
					break;
			}
			m_nFPUEntries--;
		}

		/// <summary>An operator with a variable of the data area: reg op [area + offset], or on the x87 stack.</summary>
		public void CodeRegMemOp(Operator op, TypeClass tc, Register reg, int iArea, long lOffset, bool bReverse)
		{
			Register regBase = GetGlobalDataPointer(iArea);
			int nOffset = (int)lOffset;
			if (m_adapter.IsReal(tc))
			{
				byte byOp = tc == TypeClass.REAL ? (byte)0xD8 : (byte)0xDC;
				int nExt;
				switch (op)
				{
					case Operator.Add: case Operator.Plus: nExt = 0; break;
					case Operator.Mul: case Operator.Times: nExt = 1; break;
					case Operator.Sub: case Operator.Minus: nExt = bReverse ? 5 : 4; break;
					case Operator.Div: case Operator.Divide: nExt = bReverse ? 7 : 6; break;
					default:
						// compare: the variable onto the stack below the operand, FCOMIP, pop both
						CodeLoadFPU(tc, regBase, null, nOffset, -1);
						Emit(0xD9, 0xC9);                               // fxch st(1)
						CodeFPUOp(op, false);
						return;
				}
				EmitMem(0, false, false, byOp, nExt, regBase, null, nOffset, -1);
				return;
			}
			byte byALU = ALUOpcode(op);
			Assert(byALU != 0, "Operator " + op + " not supported with memory");
			// the "reg, r/m" direction of the opcode
			EmitMem(0, Is64(tc), false, (byte)(byALU + 2), Code(reg), regBase, null, nOffset, -1);
		}

		private static byte SSEOpcode(Operator op)
		{
			switch (op)
			{
				case Operator.Add: case Operator.Plus: return 0x58;
				case Operator.Mul: case Operator.Times: return 0x59;
				case Operator.Sub: case Operator.Minus: return 0x5C;
				case Operator.Min: return 0x5D;
				case Operator.Div: case Operator.Divide: return 0x5E;
				case Operator.Max: return 0x5F;
				case Operator.Sqrt: return 0x51;
			}
			return 0;
		}

		public void CodeSSE2RMemOp(Operator op, TypeClass tc, Register reg, int iArea, long lOffset)
		{
			Register regBase = GetGlobalDataPointer(iArea);
			if (IsComparison(op))
				EmitMem(tc == TypeClass.REAL ? (byte)0 : (byte)0x66, false, true, 0x2E, Code(reg), regBase, null, (int)lOffset, -1);
			else
			{
				Assert(SSEOpcode(op) != 0, "Unsupported real operation " + op);
				EmitMem(SSEPrefix(tc), false, true, SSEOpcode(op), Code(reg), regBase, null, (int)lOffset, -1);
			}
		}

		public void CodeSSE2RROp(Operator op, TypeClass tc, Register reg1, Register reg2)
		{
			if (IsComparison(op))
			{
				EmitRR(tc == TypeClass.REAL ? (byte)0 : (byte)0x66, false, true, 0x2E, reg1, reg2);
				return;
			}
			switch (op)
			{
				case Operator.Abs:
				case Operator.Negate:
					{
						// the sign bit through a general register: BTR (abs) or BTC (negate)
						Register regTemp = m_regman.AllocateRegister(false);
						int nBit = tc == TypeClass.REAL ? 31 : 63;
						CodeMove(reg1, regTemp, tc);
						Emit(Concat(RR(0, true, true, 0xBA, op == Operator.Abs ? 6 : 7, Code(regTemp)), new byte[] { (byte)nBit }));
						CodeMove(regTemp, reg1, tc);
						m_regman.FreeRegister(regTemp);
						return;
					}
				case Operator.Sin:
				case Operator.Cos:
					// through the x87 unit, over 8 bytes of stack
					StackAdjust(5, 8);
					EmitMem(SSEPrefix(tc), false, true, 0x11, Code(reg1), m_regSP, null, 0, -1);
					EmitMem(0, false, false, tc == TypeClass.REAL ? (byte)0xD9 : (byte)0xDD, 0, m_regSP, null, 0, -1);
					Emit(0xD9, op == Operator.Sin ? (byte)0xFE : (byte)0xFF);
					EmitMem(0, false, false, tc == TypeClass.REAL ? (byte)0xD9 : (byte)0xDD, 3, m_regSP, null, 0, -1);
					EmitMem(SSEPrefix(tc), false, true, 0x10, Code(reg1), m_regSP, null, 0, -1);
					StackAdjust(0, 8);
					return;
			}
			Assert(SSEOpcode(op) != 0, "Unsupported real operation " + op);
			EmitRR(SSEPrefix(tc), false, true, SSEOpcode(op), reg1, reg2);
		}

		/// <summary>RDTSC: the 64-bit counter from EDX:EAX into a register.</summary>
		public Register CodeGetLTick()
		{
			Register reg = m_regman.AllocateRegister(false);
			Register rax = m_regman.R_RAX, rdx = m_regman.R_RDX;
			bool bSaveRAX = rax.Used && rax != reg, bSaveRDX = rdx.Used && rdx != reg;
			if (bSaveRAX) Emit(PushPop(true, rax));
			if (bSaveRDX) Emit(PushPop(true, rdx));
			Emit(0x0F, 0x31);                                           // rdtsc
			Emit(0x48, 0xC1, 0xE2, 0x20);                               // shl rdx, 32
			Emit(0x48, 0x09, 0xD0);                                     // or rax, rdx
			CodeMove(rax, reg, TypeClass.LWORD);
			if (bSaveRDX) Emit(PushPop(false, rdx));
			if (bSaveRAX) Emit(PushPop(false, rax));
			return reg;
		}

		#endregion

		#region Jumps and calls

		public void CodeJump(string stLabel)
		{
			Append(new JumpInstructionEntry(Condition.UNDEFINED));
			m_code.UseLabel(stLabel);
		}

		/// <summary>A conditional jump on the flags that the last compare left.</summary>
		public void CodeJump(Operator op, bool bSigned, string stLabel)
		{
			Append(new JumpInstructionEntry(TranslateCondition(op, bSigned)));
			m_code.UseLabel(stLabel);
		}

		public void CodeJump(Operator op, TypeClass tc, Register reg, uint uiImmediate, string stLabel)
		{
			Emit(Imm(Is64(tc), 7, reg, uiImmediate));
			CodeJump(op, m_adapter.IsSigned(tc), stLabel);
		}

		public void CodeJump(Operator op, TypeClass tc, Register reg0, Register reg1, string stLabel)
		{
			if (reg0.IsXMMReg)
			{
				EmitRR(tc == TypeClass.REAL ? (byte)0 : (byte)0x66, false, true, 0x2E, reg0, reg1);
				CodeJump(op, false, stLabel);
				return;
			}
			EmitRR(0, Is64(tc), false, 0x39, reg1, reg0);
			CodeJump(op, m_adapter.IsSigned(tc), stLabel);
		}

		/// <summary>
		/// A short (EB / 70+cc) or near (E9 / 0F 80+cc) jump over nDistance bytes from its end. A
		/// jump with a breakpoint stays near.
		/// </summary>
		public byte[] MakeJump(Condition condition, int nDistance, bool bBreakpoint)
		{
			bool bShort = !bBreakpoint && Helper.FitsIn8BitsSigned((uint)nDistance);
			if (condition == Condition.UNDEFINED)
				return bShort ? new byte[] { 0xEB, (byte)nDistance } : Concat(new byte[] { 0xE9 }, BitConverter.GetBytes(nDistance));
			return bShort ? new byte[] { (byte)(0x70 + (int)condition), (byte)nDistance }
				: Concat(new byte[] { 0x0F, (byte)(0x80 + (int)condition) }, BitConverter.GetBytes(nDistance));
		}

		/// <summary>
		/// Values of the table's range jump through it: the table holds each target's offset from
		/// its start. Other values go on behind the table.
		/// </summary>
		public void CodeJumpTable(Register regSwitch, JumpTable tbl)
		{
			bool b64 = Is64(tbl.TypeClass);
			string stSkip = m_cg.Adapter.MakeUniqueLabel("JT_SKIP");
			Register regIndex = m_regman.AllocateRegister(false);
			Register regTable = m_regman.AllocateRegister(false);
			EmitRR(0, b64, false, 0x8B, regIndex, regSwitch);
			if (tbl.Start != 0)
				Emit(Imm(b64, 5, regIndex, tbl.Start));
			Emit(Imm(b64, 7, regIndex, tbl.Length));
			CodeJump(Operator.GE, false, stSkip);
			BuildMem(0, true, false, 0x63, Code(regIndex), regTable, regIndex, 0, 4);   // movsxd index, [table + index * 4]
			byte[] byLoad = m_ib.ToArray();
			byte[] byAdd = RR(0, true, false, 0x01, Code(regTable), Code(regIndex));
			byte[] byJump = Ext(0, false, 0xFF, 4, regIndex);                              // jmp index
			int nToTable = byLoad.Length + byAdd.Length + byJump.Length;
			Emit(Concat(new byte[] { (byte)(byREXW_OperandSize | (Code(regTable) >= 8 ? byREXR_reg : 0)), 0x8D, (byte)(0x05 | ((Code(regTable) & 7) << 3)) }, BitConverter.GetBytes(nToTable)));
			Emit(byLoad);
			Emit(byAdd);
			Emit(byJump);
			m_code.AppendEntry(tbl);
			tbl.UseLabels(m_code);
			m_regman.FreeRegister(regTable);
			m_regman.FreeRegister(regIndex);
			DefineLabel(stSkip);
		}

		public void CodeCall(Register reg)
		{
			CodeCall(reg, false, false);
		}

		/// <summary>CALL reg, or CALL [reg] where the register holds a pointer to the code's address.</summary>
		public void CodeCall(Register reg, bool bPointer, bool bExceptionInfo)
		{
			if (bPointer)
				EmitMem(0, false, false, 0xFF, 2, reg, null, 0, -1);
			else
				Emit(Ext(0, false, 0xFF, 2, reg));
		}

		#endregion
	}
}
