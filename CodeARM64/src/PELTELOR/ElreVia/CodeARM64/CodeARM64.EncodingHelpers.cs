using System;
using System.Collections.Generic;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM64
{
	/// <summary>
	/// Summary description for CodeARM64.
	/// </summary>
	public partial class CodeARM64 : IRiscBackEnd12, IRiscBackEndMisalignedAccess, ITryCatchBackEnd, IRiscBackEndExceptionInfo, IRiscBackEndVectorUnit
	{
		private class CallInfo
		{
			public List<IRegister> _regListGP;
			public List<IRegister> _regListFPU;
		}

		private Options _options = new Options();
		private GlobalDataInfo _globaldatainfo = new GlobalDataInfo();
		/// <summary>
		/// Matches the 16-byte step used by the push and pop encoders, which keeps SP 16-byte
		/// aligned after each single push or pop.
		/// </summary>
		private int _nStackAlignment = 16;

		private List<IRegister> _gpRegsToSave = new List<IRegister>();
		private List<IRegister> _fpuRegsToSave = new List<IRegister>();

		private HashSet<BranchInstruction> _hsBranches = new HashSet<BranchInstruction>();
		private Int64Union _unionJump = Int64Union.Empty();

		#region Instruction encoding / decoding

		/// <summary>
		/// Push a register onto the stack.
		/// </summary>
		/// <param name="reg">source register</param>
		/// <returns></returns>
		private uint MakePushRegister(IRegister reg)
		{
			// Each push takes a full 16-byte slot, even for an 8-byte X register, so SP stays
			// aligned; a Q register fills the slot exactly.
			uint uiInstruction = 0;

			if (reg.Type == RegisterType.GP)
				uiInstruction = 0xF8000C00;	// STR xt, [sp, #-16]!
			else
				uiInstruction = 0x3C800C00;	// STR qt, [sp, #-16]!

			// The 0xC00 bits select pre-index, so SP is lowered by 16 before the store. -16 sits
			// in the 9-bit signed field as 0x1F0.
			SetImm9S(ref uiInstruction, -16);
			SetRt(ref uiInstruction, reg);
			SetRn(ref uiInstruction, R_SP);
			
			return uiInstruction;
		}

		/// <summary>
		/// Pop a register pair from the stack.
		/// </summary>
		/// <param name="reg1">first target register</param>
		/// <param name="reg2">second target register</param>
		/// <returns></returns>
		private uint xMakePopRegisterPair(IRegister reg1, IRegister reg2)
		{
			// LDP needs both registers from the same bank, because the opcode is chosen from reg1
			// alone.
			Assert(reg1.Type == reg2.Type, "Unexpected register type!");

			uint uiInstruction = 0;

			if (reg1.Type == RegisterType.GP)
				uiInstruction = 0xA8C00000;	// LDP xt1, xt2, [sp], #16
			else
				uiInstruction = 0xACC00000;	// LDP qt1, qt2, [sp]

			// imm7 is scaled by the register size, so for an X pair the value 2 means 2 * 8 = 16
			// bytes added to SP after the load.
			SetImm7S(ref uiInstruction, 2);	// x8
			SetRt(ref uiInstruction, reg1);
			SetRt2(ref uiInstruction, reg2);
			SetRn(ref uiInstruction, R_SP);

			return uiInstruction;
		}

		/// <summary>
		/// Pop a register from the stack.
		/// </summary>
		/// <param name="reg">target register</param>
		/// <returns></returns>
		private uint xMakePopRegister(IRegister reg)
		{
			uint uiInstruction = 0;

			if (reg.Type == RegisterType.GP)
				uiInstruction = 0xF8400400;	// LDR xt, [sp], #16
			else
				uiInstruction = 0x3CC00400;	// LDR qt, [sp], #16

			// Post-index: the load reads [sp] and then adds 16 to SP, undoing one
			// MakePushRegister.
			SetImm9S(ref uiInstruction, 16);
			SetRt(ref uiInstruction, reg);
			SetRn(ref uiInstruction, R_SP);

			return uiInstruction;
		}

		/// <summary>
		/// The instructions MOVZ, MOVK, and MOVN move a 16-bit immediate value to a register, 
		/// optionally shifting the immediate left by 0, 16, 32, or 48 bits. 
		/// MOVK (move wide with keep) copies a 16-bit immediate value to a register, 
		/// and keeps all other bits in the destination register unchanged.
		/// MOVN moves the inverse of the shifted immediate.
		/// Notes
		///		Rd  Is the destination register
		///		uiShift Is the left shift applied to imm, in units of 16 bits
		///		bits{20:5}, imm Is the 16-bit unsigned immediate.
		///		bit[31], is the size specifier, set to {0 for 32-bit, 1 for 64-bit}
		///		For 32-bit variants, the shift can be either 0 or 16.
		///		For 64-bit variants, the shift can be any multiple of 16, =<48.
		/// </summary>
		/// <param name="mov"></param>
		/// <param name="regDest"></param>
		/// <param name="us"></param>
		/// <param name="uiLSL"></param>
		/// <param name="b64Bit"></param>
		/// <returns></returns>
		private uint MakeMOVImmediate(MOV mov, IRegister regDest, ushort us, uint uiLSL, bool b64Bit)
		{
			uint uiInstruction = 0;

			if (mov == MOV.Zero)
				uiInstruction = 0x52800000U;	// MOVZ W
			else if (mov == MOV.Negate)
				uiInstruction = 0x12800000U;	// MOVN W
			else if (mov == MOV.Keep)
				uiInstruction = 0x72800000U;	// MOVK W

			// Bit 31 (sf) selects the X form; without it the instruction writes a W register and
			// zeroes the upper half.
			if (b64Bit)
				SetBit(ref uiInstruction, 31, true);

			SetRd(ref uiInstruction, regDest);
			SetImm16(ref uiInstruction, us);
			// uiLSL is the hw field, the shift in units of 16 bits, not bits: uiLSL = 2 places us
			// at bits 47:32. Values 2 and 3 are only valid with b64Bit.
			SetBits(ref uiInstruction, 21, 2, uiLSL);

			return uiInstruction;
		}
		
		/// <summary>
		/// With bFloatingPoint and bSigned, every ordering condition is false after an unordered
		/// FCMP (NZCV = 0011): MI needs N, LS needs Z or !C, GT and GE need N == V. Unsigned
		/// integers use the carry-based HI, CS, CC and LS.
		/// </summary>
		public static Condition TranslateCondition(Operator op, bool bSigned, bool bFloatingPoint)
		{
			Condition cond = Condition.None;

			switch (op)
			{
				case Operator.Equal:
				case Operator.CaseEqual:
					cond = Condition.EQ;
					break;
				case Operator.Unequal:
				case Operator.CaseUnequal:
					cond = Condition.NE;
					break;
				case Operator.Greater:
				case Operator.CaseGreater:
					if (!bSigned)
						cond = Condition.HI;
					else
						cond = Condition.GT;
					break;
				case Operator.GreaterEqual:
				case Operator.CaseGreaterEqual:
					if (!bSigned)
						cond = Condition.CS;
					else
						cond = Condition.GE;
					break;
				case Operator.Less:
				case Operator.CaseLess:
					if (bFloatingPoint)
						cond = Condition.MI;
					else if (!bSigned)
						cond = Condition.CC;
					else
						cond = Condition.LT;
					break;
				case Operator.LessEqual:
				case Operator.CaseLessEqual:
					if (bFloatingPoint)
						cond = Condition.LS;
					else if (!bSigned)
						cond = Condition.LS;
					else
						cond = Condition.LE;
					break;
			}

			return cond;
		}

		/// <summary>
		/// Unlike TranslateCondition, each ordering condition here also holds when the compare is
		/// unordered (NZCV = 0011): HI, PL, LT and LE are all true then. EQ is false and NE is
		/// true.
		/// </summary>
		public static Condition TranslateConditionUnordered(Operator op)
		{
			Condition cond = Condition.None;

			switch (op)
			{
				case Operator.Equal:
				case Operator.CaseEqual:
					cond = Condition.EQ;
					break;
				case Operator.Unequal:
				case Operator.CaseUnequal:
					cond = Condition.NE;
					break;
				case Operator.Greater:
				case Operator.CaseGreater:
					cond = Condition.HI;
					break;
				case Operator.GreaterEqual:
				case Operator.CaseGreaterEqual:
					cond = Condition.PL;
					break;
				case Operator.Less:
				case Operator.CaseLess:
					cond = Condition.LT;
					break;
				case Operator.LessEqual:
				case Operator.CaseLessEqual:
					cond = Condition.LE;
					break;
			}

			return cond;
		}

		public static Operator NegateCondition(Operator condition)
		{
			switch (condition)
			{
				case Operator.Equal:
					return Operator.Unequal;
				case Operator.CaseEqual:
					return Operator.CaseUnequal;
				case Operator.Unequal:
					return Operator.Equal;
				case Operator.CaseUnequal:
					return Operator.CaseEqual;


				case Operator.Less:
					return Operator.GreaterEqual;
				case Operator.CaseLess:
					return Operator.CaseGreaterEqual;
				case Operator.LessEqual:
					return Operator.Greater;
				case Operator.CaseLessEqual:
					return Operator.CaseGreater;
				case Operator.Greater:
					return Operator.LessEqual;
				case Operator.CaseGreater:
					return Operator.CaseLessEqual;
				case Operator.GreaterEqual:
					return Operator.Less;
				case Operator.CaseGreaterEqual:
					return Operator.CaseLess;
			}
			// Operators without an inverse map to NOP, which BranchInstruction treats as
			// unconditional.
			return Operator.NOP;
		}


		/// <summary>
		/// Set a contidition flag to a register if a condition has been met.
		/// </summary>
		/// <param name="regDest">Target register for condition flag.</param>
		/// <param name="cond">Condition.</param>
		/// <returns>uiInstruction</returns>
		private uint MakeCSET(IRegister regDest, Condition cond)
		{
			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x1A800400;	// CSET Wd, CondCode <=> CSINC Wd, ZR, ZR

			SetRd(ref uiInstruction, regDest);
			SetRn(ref uiInstruction, 0x1f);
			SetRm(ref uiInstruction, 0x1f);

			// CSET is CSINC with the inverted condition. Flipping bit 0 of an A64 condition code
			// gives its inverse, e.g. EQ becomes NE and GE becomes LT.
			uint uicond = (uint)cond;
			SetBit(ref uicond, 0, !GetBit(uicond, 0));
			SetCondition(ref uiInstruction, uicond);

			return uiInstruction;
		}

		/// <summary>
		/// Compares the values of two registers and sets a bit in the status register.
		/// </summary>
		/// <param name="reg1"></param>
		/// <param name="reg2"></param>
		/// <returns>uiInstruction</returns>
		private uint MakeCMP(IRegister reg1, IRegister reg2, bool b64Bit)
		{
			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x6B000000;	// CMP Wn, Wm

			if (b64Bit)
				SetBit(ref uiInstruction, 31, true);

			// CMP is SUBS with Rd = 31, so the result goes to the zero register and only the flags
			// remain.
			SetRd(ref uiInstruction, 0x1F);
			SetRn(ref uiInstruction, reg1);
			SetRm(ref uiInstruction, reg2);

			return uiInstruction;
		}

		/// <summary>
		/// Compares the value of given register with an immediate.
		/// </summary>
		/// <param name="reg1">Given register.</param>
		/// <param name="uiImm12">12-bit unsigned immediate</param>
		/// <param name="bShift"></param>
		/// <param name="b64Bit"></param>
		/// <returns>uiInstruction</returns>
		private uint MakeCMPImmediate(IRegister reg1, uint uiImm12, bool bShift, bool b64Bit)
		{
			Assert(FitsInUnsigned12(uiImm12), "Invalid imm12!");

			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x71000000;	// CMP Wn, #imm{, <shift>}

			if (b64Bit)
				SetBit(ref uiInstruction, 31, true);

			SetRd(ref uiInstruction, 0x1F);
			SetRn(ref uiInstruction, reg1);
			SetImm12U(ref uiInstruction, uiImm12);
			// Bit 22 shifts imm12 left by 12, so uiImm12 = 1 with bShift compares against 4096.
			SetBit(ref uiInstruction, 22, bShift);

			return uiInstruction;
		}

		/// <summary>
		/// Compares the floating point values of two registers and sets a bit in the status register.
		/// </summary>
		/// <param name="reg1"></param>
		/// <param name="reg2"></param>
		/// <returns>uiInstruction</returns>
		private uint MakeFCMP(IRegister reg1, IRegister reg2, bool b64Bit)
		{
			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x1E202010;	// FCMPE sn, sm

			// Bit 4 in the opcode selects FCMPE, which raises Invalid Operation for quiet NaNs
			// too. Bit 22 switches both operands to double precision.
			if (b64Bit)
				SetBit(ref uiInstruction, 22, true);

			SetRn(ref uiInstruction, reg1);
			SetRm(ref uiInstruction, reg2);

			return uiInstruction;
		}

		/// <summary>
		/// Compares the floating point value of a register to zero and sets a bit in the status register.
		/// </summary>
		/// <param name="reg"></param>
		/// <param name="b64Bit"></param>
		/// <returns>uiInstruction</returns>
		private uint MakeFCMPWithZero(IRegister reg, bool b64Bit)
		{
			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x1E202000;	// FCMP sn, #0.0

			if (b64Bit)
				SetBit(ref uiInstruction, 22, true);

			// Bit 3 selects the compare-with-zero form; Rm stays 0 and is ignored.
			SetBit(ref uiInstruction, 3, true);
			SetRn(ref uiInstruction, reg);

			return uiInstruction;
		}

		/// <summary>
		/// Selects one of two registers depending on a condition.
		/// </summary>
		/// <param name="reg1"></param>
		/// <param name="reg2"></param>
		/// <param name="regDest"></param>
		/// <param name="cond"></param>
		/// <param name="b64Bit"></param>
		/// <returns>uiInstruction</returns>
		private uint MakeCSEL(IRegister reg1, IRegister reg2, IRegister regDest, Condition cond, bool b64Bit)
		{
			// hardware/software recommended encoding for this instruction
			uint uiInstruction = 0x1A800000;	// CSEL Wd, Wn, Wm, condition

			if (b64Bit)
				SetBit(ref uiInstruction, 31, true);

			// regDest receives reg1 when cond holds, otherwise reg2.
			SetRn(ref uiInstruction, reg1);
			SetRm(ref uiInstruction, reg2);
			SetRd(ref uiInstruction, regDest);
			SetCondition(ref uiInstruction, (uint)cond);

			return uiInstruction;
		}

		/// <summary>
		/// cond{4}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiCondition"></param>
		private void SetCondition(ref uint ui, uint uiCondition)
		{
			// The condition code goes in bits 15:12, as used by CSEL and CSINC.
			SetBits(ref ui, 12, 4, uiCondition);
		}

		/// <summary>
		/// imm12{12}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiImm12"></param>
		private void SetImm12U(ref uint ui, uint uiImm12)
		{
			Assert(FitsInUnsigned12(uiImm12), "Invalid imm12");
			SetBits(ref ui, 10, 12, uiImm12);
		}

		/// <summary>
		/// imm7{7}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="nImmediate"></param>
		private void SetImm7S(ref uint ui, int nImmediate)
		{
			Assert(FitsInSigned7(nImmediate), "Invalid imm7");
			// The cast keeps the two's-complement bits; the assert guarantees the value fits in 7
			// signed bits (-64..63).
			SetBits(ref ui, 15, 7, (uint)nImmediate);
		}

		/// <summary>
		/// imm9{9}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="nImmediate"></param>
		private void SetImm9S(ref uint ui, int nImmediate)
		{
			Assert(FitsInSigned9(nImmediate), "Invalid imm9");
			// Range is -256..255 bytes; -16 is stored as 0x1F0.
			SetBits(ref ui, 12, 9, (uint)nImmediate);
		}

		/// <summary>
		/// imm{16,}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="usImmediate"></param>
		private void SetImm16(ref uint ui, ushort usImmediate)
		{
			SetBits(ref ui, 5, 16, usImmediate);
		}

		/// <summary>
		/// Rd{5{,}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRd(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 0, 5, reg.Num);
		}

		private void SetRd(ref uint ui, uint uiValue)
		{
			SetBits(ref ui, 0, 5, uiValue);
		}

		/// <summary>
		/// Rt{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRt(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 0, 5, reg.Num);
		}

		/// <summary>
		/// Rt2{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRt2(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 10, 5, reg.Num);
		}

		/// <summary>
		/// Rn{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRn(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 5, 5, reg.Num);
		}

		/// <summary>
		/// Ra{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRa(ref uint ui, uint uiValue)
		{
			SetBits(ref ui, 10, 5, uiValue);
		}

		/// <summary>
		/// Rn{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRn(ref uint ui, uint uiValue)
		{
			SetBits(ref ui, 5, 5, uiValue);
		}
		/// <summary>
		/// Rs{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRs(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 16, 5, reg.Num);
		}

		/// <summary>
		/// Rm{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="reg"></param>
		private void SetRm(ref uint ui, IRegister reg)
		{
			SetBits(ref ui, 16, 5, reg.Num);
		}

		/// <summary>
		/// Rm{5}.
		/// </summary>
		/// <param name="ui"></param>
		/// <param name="uiValue"></param>
		private void SetRm(ref uint ui, uint uiValue)
		{
			SetBits(ref ui, 16, 5, uiValue);
		}

		private void SetBits(ref uint ui, int nPos, int nLen, uint uiValue)
		{
			BitHelper.SetBits(ref	ui, nPos, nLen, uiValue);
		}

		private static bool GetBit(uint ui, int nPosition)
		{
			return BitHelper.GetBit(ui, nPosition) == 1;
		}

		private void SetBit(ref uint ui, int nPos, bool bSet)
		{
			BitHelper.SetBit(ref	ui, nPos, bSet);
		}

		private static uint GetBits(uint ui, int nPosition, int nLength)
		{
			return BitHelper.GetBits(ui, nPosition, nLength);
		}


		private bool FitsInSigned7(int nValue)
		{
			return BitHelper.FitsInSigned(nValue, 7);
		}

		private bool FitsInSigned9(int nValue)
		{
			return BitHelper.FitsInSigned(nValue, 9);
		}


		private bool FitsInUnsigned16(uint ui)
		{
			return BitHelper.FitsInUnsigned(ui, 16);
		}

		private bool FitsInUnsigned12(uint ui)
		{
			return BitHelper.FitsInUnsigned(ui, 12);
		}

		private bool FitsInShiftedUnsigned12(uint ui)
		{
			// True only if every set bit lies in 23:12, i.e. the value is imm12 << 12: 0x5000
			// passes, 0x5001 and 0x1000000 fail. Zero passes.
			uint maskShiftedFree = 0xff000fff;
			if ((ui & maskShiftedFree) == 0)
				return true;
	
			return false;
		}
		
		/// <summary>
		/// Load/store instructions use either an unscaled signed 9-bit immediate 
		/// or a scaled unsigned 12-bit immediate (according to load/store type) to calculate the target address.
		/// Hence the differentiation between FitsInUnscaledOffset and FitsInUnsignedScaledOffset
		/// </summary>
		/// <param name="nOffset"></param>
		/// <returns></returns>
		private bool FitsInUnscaledOffset(int nOffset)
		{
			return FitsInSigned9(nOffset);
		}

		/// <summary>
		/// Load/store instructions use either an unscaled signed 9-bit immediate 
		/// or a scaled unsigned 12-bit immediate (according to load/store type) to calculate the target address.
		/// Hence the differentiation between FitsInUnscaledOffset and FitsInUnsignedScaledOffset
		/// </summary>
		/// <param name="tc"></param>
		/// <param name="nOffset"></param>
		/// <returns></returns>
		private bool FitsInLoadStoreOffset(TypeClass tc, int nOffset)
		{
			//	if we can use the unscaled (signed offset)
			if (nOffset < 0)
				return FitsInUnscaledOffset(nOffset);

			//	Unsigned scaled offset
			return FitsInUnsignedScaledOffset(tc, (uint)nOffset);
		}

		/// <summary>
		/// Load/store instructions use either an unscaled signed 9-bit immediate 
		/// or a scaled unsigned 12-bit immediate (according to load/store type) to calculate the target address.
		/// Hence the differentiation between FitsInUnscaledOffset and FitsInUnsignedScaledOffset
		/// </summary>
		/// <param name="tc"></param>
		/// <param name="uiByteOffset"></param>
		/// <returns></returns>
		private bool FitsInUnsignedScaledOffset(TypeClass tc, uint uiByteOffset)
		{
			int		nTypeSize = GetTypeSize(tc);
			uint	uiScaledOffset = uint.MaxValue;
			
			// The shift drops the low bits, so alignment is not checked here; IsAligned is
			// separate. Example for a 4-byte type: 16380 scales to 4095 and fits, 16384 scales to
			// 4096 and does not.
			if (nTypeSize == 0 || nTypeSize == 1)
				uiScaledOffset = uiByteOffset;
			else if (nTypeSize == 2)
				uiScaledOffset = uiByteOffset >> 1;
			else if (nTypeSize == 4)
				uiScaledOffset = uiByteOffset >> 2;
			else		// 64-bit type or big structure
				uiScaledOffset = uiByteOffset >> 2;

			// Negative offsets never reach this method; FitsInLoadStoreOffset sends them to the
			// signed 9-bit check (-256..-1).
			return FitsInUnsigned12(uiScaledOffset);
		}

		private bool IsAligned(TypeClass tc, int nAddress)
		{
			int nTypeSize = GetTypeSize(tc);

			// A type size of 0 makes the modulo throw DivideByZeroException.
			return nAddress % nTypeSize == 0;
		}

		private bool IsLType(TypeClass tc)
		{
			// T_LTIME is handled here before Adapter, in IsLType, IsLInteger and GetTypeSize
			// alike, as an 8-byte long integer.
			if (tc == TypeClass.T_LTIME)
				return true;

			return Adapter.IsLType(tc);
		}

		private bool IsLInteger(TypeClass tc)
		{
			if (tc == TypeClass.T_LTIME)
				return true;

			return Adapter.IsLInteger(tc);
		}

		private int GetTypeSize(TypeClass tc)
		{
			if (tc == TypeClass.T_LTIME)
				return 8;

			return Adapter.GetTypeSize(tc);
		}

		private bool IsSigned(TypeClass tc)
		{
			return Adapter.IsSigned(tc);
		}

		private bool IsString(TypeClass tc)
		{
			return Adapter.IsString(tc);
		}

		private bool IsReal(TypeClass tc)
		{
			return Adapter.IsReal(tc);
		}

		private bool IsScalar(TypeClass tc)
		{
			return Adapter.IsScalar(tc);
		}

		private bool IsCommutative(Operator op)
		{
			return Adapter.IsCommutative(op);
		}

		private ICompiledPOU CurrentPOU
		{
			get { return Adapter.CurrentPOU; }
		}

		private static uint Align(uint uiValue, byte byAlignment)
		{
			return BitHelper.Align(uiValue, byAlignment);
		}

		//	uiInstruction tools

		private static bool CheckTypeSize(int nSize)
		{
			// Size 0 is accepted along with the power-of-two access widths.
			return nSize == 0 || nSize == 1 || nSize == 2 || nSize == 4 || nSize == 8;
		}

		#endregion
	}
}
