/*
 * Turns one A32 instruction word into text. DisassembleInstruction tests fixed bit patterns in
 * order, most specific first, and hands a word that matches to the helper for its instruction
 * class. Every line is written through Append, so it is always the padded mnemonic with its
 * condition, a tab and then the operands. A word that matches nothing, or a form that a helper
 * does not handle, is written as a .WORD with its hex value and makes the call return false. The
 * class holds no state; its tables are static and read-only.
 */
using System.Text;

namespace PELTELOR.ElreVia.CodeARM
{
	/// <summary>
	/// Disassembler of the ARM (A32) instructions that the back end emits, for the code view:
	/// "MNEMONIC\toperands", the condition appended to the mnemonic, branch targets and
	/// PC-relative loads as absolute addresses.
	/// </summary>
	public abstract class ARMDisassembler
	{
		/// <summary>
		/// Indexed by the top four bits of the word. Entry 14 appends nothing, and entry 15 is
		/// never used because such words are rejected before their text is built.
		/// </summary>
		private static readonly string[] s_conditions = { "EQ", "NE", "HS", "LO", "MI", "PL", "VS", "VC", "HI", "LS", "GE", "LT", "GT", "LE", "", "" };
		/// <summary>
		/// Indexed by the 4-bit opcode in bits 21 to 24; entries 8 to 11 compare and 13 and 15
		/// move, which DataProcessing formats differently.
		/// </summary>
		private static readonly string[] s_dataProcessing = { "AND", "EOR", "SUB", "RSB", "ADD", "ADC", "SBC", "RSC", "TST", "TEQ", "CMP", "CMN", "ORR", "MOV", "BIC", "MVN" };
		/// <summary>
		/// Indexed by the shift type in bits 5 and 6.
		/// </summary>
		private static readonly string[] s_shifts = { "LSL", "LSR", "ASR", "ROR" };

		private static string R(uint n)
		{
			// For example, 13 gives "SP" and 4 gives "R4".
			return n == 13 ? "SP" : n == 14 ? "LR" : n == 15 ? "PC" : "R" + n;
		}

		private static void Append(StringBuilder sb, string stMnemonic, string stCond, string stOperands)
		{
			// The mnemonic with its condition is padded to seven characters so the operands line
			// up after the tab; for example, "LDREQ" becomes "LDREQ  " and then a tab.
			sb.Append((stMnemonic + stCond).PadRight(7)).Append('\t').Append(stOperands);
		}

		private static string RegisterList(uint uiMask)
		{
			StringBuilder sb = new StringBuilder();
			// Registers are listed in ascending bit order: mask 0x4010 gives "{R4, LR}", and mask
			// 0 gives "{}".
			for (uint n = 0; n < 16; n++)
				if ((uiMask & (1u << (int)n)) != 0)
					sb.Append(sb.Length > 0 ? ", " : string.Empty).Append(R(n));
			return "{" + sb + "}";
		}

		/// <summary>Appends the instruction's text; false for a word that is no instruction of the back end.</summary>
		public static bool DisassembleInstruction(uint ui, uint uiAddress, StringBuilder sb)
		{
			// Tested before the condition check because its top four bits are 0xF, which the check
			// would reject as unknown.
			if (ui == 0xF57FF05F)
			{
				Append(sb, "DMB", string.Empty, "SY");
				return true;
			}
			string stCond = s_conditions[ui >> 28];
			// The usual A32 register fields. Each helper uses the ones its class needs; multiply
			// and divide, for example, take their destination from bits 16 to 19.
			uint rN = (ui >> 16) & 0xF, rD = (ui >> 12) & 0xF, rS = (ui >> 8) & 0xF, rM = ui & 0xF;
			if ((ui >> 28) == 0xF)
				return Unknown(ui, sb);
			// Bit 5 tells BLX apart from BX.
			if ((ui & 0x0FFFFFF0) == 0x012FFF30 || (ui & 0x0FFFFFF0) == 0x012FFF10)
			{
				Append(sb, (ui & 0x20) != 0 ? "BLX" : "BX", stCond, R(rM));
				return true;
			}
			// The exclusive load and store are tested before multiply and halfword transfer,
			// because they share the 1001 pattern in bits 4 to 7.
			if ((ui & 0x0FF00FFF) == 0x01900F9F)
			{
				Append(sb, "LDREX", stCond, string.Format("{0}, [{1}]", R(rD), R(rN)));
				return true;
			}
			if ((ui & 0x0FF00FF0) == 0x01800F90)
			{
				Append(sb, "STREX", stCond, string.Format("{0}, {1}, [{2}]", R(rD), R(rM), R(rN)));
				return true;
			}
			// Multiply has bits 5 and 6 clear, which keeps it apart from halfword transfers, so it
			// must be tested before them.
			if ((ui & 0x0F0000F0) == 0x00000090)
				return Multiply(ui, stCond, rN, rD, rS, rM, sb);
			// Requiring bit 5 or 6 set means HalfTransfer never picks the null entry at index 0 of
			// its name table.
			if ((ui & 0x0E000090) == 0x00000090 && (ui & 0x60) != 0)
				return HalfTransfer(ui, stCond, rN, rD, sb);
			if (ui == 0xEEF1FA10)
			{
				Append(sb, "VMRS", stCond, "APSR_nzcv, FPSCR");
				return true;
			}
			if ((ui & 0x0F000F10) == 0x0E000A10)
			{
				// The single register number is Vn shifted left by one plus the N bit (bit 7): Vn
				// 3 with N 1 gives S7. Bit 20 set means the move goes to the core register.
				uint uiS = (rN << 1) | ((ui >> 7) & 1);
				Append(sb, "VMOV", stCond, (ui & (1u << 20)) != 0 ? string.Format("{0}, S{1}", R(rD), uiS) : string.Format("S{0}, {1}", uiS, R(rD)));
				return true;
			}
			if ((ui & 0x0E000E00) == 0x0C000A00)
				return VFPTransfer(ui, uiAddress, stCond, rN, sb);
			if ((ui & 0x0F000E10) == 0x0E000A00)
				return VFPDataProcessing(ui, stCond, sb);
			// Bit 21 set means UDIV; the destination is in bits 16 to 19, the dividend in bits 0
			// to 3 and the divisor in bits 8 to 11.
			if ((ui & 0x0F8000F0) == 0x07000010 && (ui & 0xF000) == 0xF000)
			{
				Append(sb, (ui & (1u << 21)) != 0 ? "UDIV" : "SDIV", stCond, string.Format("{0}, {1}, {2}", R(rN), R(rM), R(rS)));
				return true;
			}
			if ((ui & 0x0F8F03F0) == 0x068F0070)
			{
				string[] names = { "SXTB", "SXTH", "UXTB", "UXTH" };
				// Bit 22 (unsigned) supplies 2 and bit 20 (halfword) supplies 1, which gives SXTB
				// 0, SXTH 1, UXTB 2 and UXTH 3. A word with bit 21 clear falls through to the
				// class switch.
				uint uiKind = ((ui >> 21) & 2) | ((ui >> 20) & 1);
				if ((ui & 0x00200000) == 0x00200000)
				{
					Append(sb, names[uiKind], stCond, string.Format("{0}, {1}", R(rD), R(rM)));
					return true;
				}
			}
			// Any word left over is dispatched on bits 25 to 27.
			switch ((ui >> 25) & 7)
			{
				case 0:
				case 1:
					return DataProcessing(ui, stCond, rN, rD, sb);
				case 2:
				case 3:
					return Transfer(ui, uiAddress, stCond, rN, rD, sb);
				case 4:
					{
						bool bLoad = (ui & (1u << 20)) != 0;
						// With SP as base and writeback set, the instruction is printed as PUSH or
						// POP; any other case is printed as LDM or STM with its base.
						if (rN == 13 && (ui & (1u << 21)) != 0)
							Append(sb, bLoad ? "POP" : "PUSH", stCond, RegisterList(ui & 0xFFFF));
						else
							Append(sb, bLoad ? "LDM" : "STM", stCond, R(rN) + ", " + RegisterList(ui & 0xFFFF));
						return true;
					}
				case 5:
					{
						// Shifting left by 8 and then arithmetically right by 6 sign-extends the
						// 24-bit field and multiplies it by 4. The target adds 8 because PC reads
						// two instructions ahead: a field of 0xFFFFFE gives -8, so the branch
						// targets its own address.
						int nOffset = ((int)(ui << 8) >> 6);
						Append(sb, (ui & (1u << 24)) != 0 ? "BL" : "B", stCond, string.Format("0x{0:X8}", uiAddress + 8 + (uint)nOffset));
						return true;
					}
			}
			return Unknown(ui, sb);
		}

		private static bool Unknown(uint ui, StringBuilder sb)
		{
			Append(sb, ".WORD", string.Empty, string.Format("0x{0:X8}", ui));
			return false;
		}

		private static string Operand2(uint ui)
		{
			// An immediate is an 8-bit value rotated right by twice the 4-bit rotate field. The &
			// 31 keeps the left shift at 0 when there is no rotation, so the value stays
			// unchanged. For example, 0xFF with rotate field 4 gives 0xFF000000.
			if ((ui & (1u << 25)) != 0)
			{
				int nRotate = (int)((ui >> 8) & 0xF) * 2;
				uint uiImm = ui & 0xFF;
				return string.Format("#0x{0:X}", (uiImm >> nRotate) | (uiImm << ((32 - nRotate) & 31)));
			}
			uint rM = ui & 0xF;
			string stShift = s_shifts[(ui >> 5) & 3];
			// Bit 4 set means the shift amount comes from the register in bits 8 to 11.
			if ((ui & 0x10) != 0)
				return string.Format("{0}, {1} {2}", R(rM), stShift, R((ui >> 8) & 0xF));
			uint uiAmount = (ui >> 7) & 0x1F;
			// LSL by 0 prints as the plain register; an amount of 0 with any other shift kind
			// prints as #32.
			if (uiAmount == 0 && ((ui >> 5) & 3) == 0)
				return R(rM);
			return string.Format("{0}, {1} #{2}", R(rM), stShift, uiAmount == 0 ? 32 : uiAmount);
		}

		private static bool DataProcessing(uint ui, string stCond, uint rN, uint rD, StringBuilder sb)
		{
			uint uiOpcode = (ui >> 21) & 0xF;
			bool bSetFlags = (ui & (1u << 20)) != 0;
			string stName = s_dataProcessing[uiOpcode];
			// TST, TEQ, CMP and CMN exist only with the S bit set, so without it the word is
			// unknown; they have no destination register.
			if (uiOpcode >= 8 && uiOpcode <= 11)
			{
				if (!bSetFlags)
					return Unknown(ui, sb);
				// MOV and MVN take no first operand, so only Rd and operand 2 are printed.
				Append(sb, stName, stCond, R(rN) + ", " + Operand2(ui));
			}
			else if (uiOpcode == 13 || uiOpcode == 15)
				Append(sb, stName + (bSetFlags ? "S" : string.Empty), stCond, R(rD) + ", " + Operand2(ui));
			else
				Append(sb, stName + (bSetFlags ? "S" : string.Empty), stCond, R(rD) + ", " + R(rN) + ", " + Operand2(ui));
			return true;
		}

		private static bool Multiply(uint ui, string stCond, uint rN, uint rD, uint rS, uint rM, StringBuilder sb)
		{
			// Bits 21 to 23 select the form. MLA adds the register in bits 12 to 15. UMULL prints
			// RdLo (bits 12 to 15) and then RdHi (bits 16 to 19). Every other form is unknown.
			switch ((ui >> 21) & 7)
			{
				case 0: Append(sb, "MUL", stCond, string.Format("{0}, {1}, {2}", R(rN), R(rM), R(rS))); return true;
				case 1: Append(sb, "MLA", stCond, string.Format("{0}, {1}, {2}, {3}", R(rN), R(rM), R(rS), R(rD))); return true;
				case 4: Append(sb, "UMULL", stCond, string.Format("{0}, {1}, {2}, {3}", R(rD), R(rN), R(rM), R(rS))); return true;
			}
			return Unknown(ui, sb);
		}

		private static string Offset(bool bUp, uint uiOffset)
		{
			// A zero offset prints nothing, and a downward offset gets a minus sign, for example
			// ", #-8".
			return uiOffset == 0 ? string.Empty : string.Format(", #{0}{1}", bUp ? string.Empty : "-", uiOffset);
		}

		private static bool HalfTransfer(uint ui, string stCond, uint rN, uint rD, StringBuilder sb)
		{
			bool bLoad = (ui & (1u << 20)) != 0;
			string[] names = { null, "H", "SB", "SH" };
			string stName = (bLoad ? "LDR" : "STR") + names[(ui >> 5) & 3];
			// Only the immediate-offset form (bit 22) in pre-indexed form (bit 24) is handled;
			// every other form is unknown.
			if ((ui & (1u << 22)) == 0 || (ui & (1u << 24)) == 0)
				return Unknown(ui, sb);
			// The 8-bit offset is split into bits 8 to 11 and bits 0 to 3: 1 and 4 give 0x14,
			// which is 20.
			uint uiOffset = ((ui >> 4) & 0xF0) | (ui & 0xF);
			Append(sb, stName, stCond, string.Format("{0}, [{1}{2}]", R(rD), R(rN), Offset((ui & (1u << 23)) != 0, uiOffset)));
			return true;
		}

		private static bool Transfer(uint ui, uint uiAddress, string stCond, uint rN, uint rD, StringBuilder sb)
		{
			// A register offset (bit 25) is not handled.
			if ((ui & (1u << 25)) != 0)
				return Unknown(ui, sb);
			bool bLoad = (ui & (1u << 20)) != 0, bUp = (ui & (1u << 23)) != 0;
			string stName = (bLoad ? "LDR" : "STR") + ((ui & (1u << 22)) != 0 ? "B" : string.Empty);
			uint uiOffset = ui & 0xFFF;
			string stOperands;
			// Bit 24 clear means post-indexed, printed with the offset after the brackets.
			if ((ui & (1u << 24)) == 0)
				stOperands = string.Format("{0}, [{1}]{2}", R(rD), R(rN), Offset(bUp, uiOffset));
			else if (rN == 15)
				stOperands = string.Format("{0}, 0x{1:X8}", R(rD), bUp ? uiAddress + 8 + uiOffset : uiAddress + 8 - uiOffset);
			else
				stOperands = string.Format("{0}, [{1}{2}]{3}", R(rD), R(rN), Offset(bUp, uiOffset), (ui & (1u << 21)) != 0 ? "!" : string.Empty);
			Append(sb, stName, stCond, stOperands);
			return true;
		}

		private static string VFPRegister(bool bDouble, uint uiField, uint uiExtra)
		{
			// Doubles put the extra bit on top and singles put it at the bottom: field 3 with
			// extra bit 1 gives D19, or S7.
			return bDouble ? "D" + (uiField | (uiExtra << 4)) : "S" + ((uiField << 1) | uiExtra);
		}

		private static bool VFPTransfer(uint ui, uint uiAddress, string stCond, uint rN, StringBuilder sb)
		{
			bool bDouble = (ui & 0x100) != 0, bLoad = (ui & (1u << 20)) != 0, bUp = (ui & (1u << 23)) != 0;
			string stD = VFPRegister(bDouble, (ui >> 12) & 0xF, (ui >> 22) & 1);
			// The 8-bit offset counts words, so 3 means 12 bytes.
			uint uiOffset = (ui & 0xFF) * 4;
			// P set and W clear means VLDR or VSTR with an immediate offset; a PC base prints an
			// absolute address, as in Transfer.
			if ((ui & 0x0F200000) == 0x0D000000)
			{
				if (rN == 15)
					Append(sb, bLoad ? "VLDR" : "VSTR", stCond, string.Format("{0}, 0x{1:X8}", stD, bUp ? uiAddress + 8 + uiOffset : uiAddress + 8 - uiOffset));
				else
					Append(sb, bLoad ? "VLDR" : "VSTR", stCond, string.Format("{0}, [{1}{2}]", stD, R(rN), Offset(bUp, uiOffset)));
				return true;
			}
			// Only a writeback to SP of one double register is handled; an 8-bit field of 2 counts
			// that register's two words.
			if (rN == 13 && bDouble && (ui & (1u << 21)) != 0 && (ui & 0xFF) == 2)
			{
				Append(sb, bLoad ? "VPOP" : "VPUSH", stCond, "{" + stD + "}");
				return true;
			}
			return Unknown(ui, sb);
		}

		private static bool VFPDataProcessing(uint ui, string stCond, StringBuilder sb)
		{
			bool bDouble = (ui & 0x100) != 0;
			string stType = bDouble ? ".F64" : ".F32";
			uint uiD = (ui >> 12) & 0xF, uiN = (ui >> 16) & 0xF, uiM = ui & 0xF;
			uint uiDx = (ui >> 22) & 1, uiNx = (ui >> 7) & 1, uiMx = (ui >> 5) & 1;
			string stD = VFPRegister(bDouble, uiD, uiDx), stN = VFPRegister(bDouble, uiN, uiNx), stM = VFPRegister(bDouble, uiM, uiMx);
			uint uiOpc = ui & 0x00B00040;
			// If bits 20, 21 and 23 are not all set, the word is arithmetic, and those bits
			// together with bit 6 name the operation; any other combination is unknown.
			if ((ui & 0x00B00000) != 0x00B00000)
			{
				string stName = uiOpc == 0x00300000 ? "VADD" : uiOpc == 0x00300040 ? "VSUB" : uiOpc == 0x00200000 ? "VMUL" : uiOpc == 0x00800000 ? "VDIV" : null;
				if (stName == null)
					return Unknown(ui, sb);
				// The condition goes between name and type, as in "VADDEQ.F32", so Append gets an
				// empty condition.
				Append(sb, stName + stCond + stType, string.Empty, stD + ", " + stN + ", " + stM);
				return true;
			}
			// Bits 16 to 19 choose the operation in the other group.
			switch ((ui >> 16) & 0xF)
			{
				case 0:
					Append(sb, "VMOV" + stCond + stType, string.Empty, stD + ", " + stM);
					return true;
				case 4:
					Append(sb, "VCMP" + stCond + stType, string.Empty, stD + ", " + stM);
					return true;
				case 7:
					// The result is in the other precision, so the destination register is built
					// with the opposite bDouble.
					Append(sb, "VCVT" + stCond + (bDouble ? ".F32.F64" : ".F64.F32"), string.Empty, VFPRegister(!bDouble, uiD, uiDx) + ", " + stM);
					return true;
				case 8:
					// Integer to float: the source is always a single register, and bit 7 set
					// means signed.
					Append(sb, "VCVT" + stCond + stType + ((ui & 0x80) != 0 ? ".S32" : ".U32"), string.Empty, stD + ", " + VFPRegister(false, uiM, uiMx));
					return true;
				case 12:
				case 13:
					// Float to integer: the destination is always a single register, and bit 16
					// set means signed.
					Append(sb, "VCVT" + stCond + ((ui & 0x10000) != 0 ? ".S32" : ".U32") + stType, string.Empty, VFPRegister(false, uiD, uiDx) + ", " + stM);
					return true;
			}
			return Unknown(ui, sb);
		}
	}
}
