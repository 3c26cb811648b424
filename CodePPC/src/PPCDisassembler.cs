/*
 * Turns one 32-bit PowerPC instruction word into one text line. The primary opcode in the top six
 * bits picks a lookup table or a switch case; opcode 31 continues with its extended opcode, and
 * opcodes 59 and 63 go to the floating-point decoder. A word that no path recognizes is written as
 * a .LONG data word and the call returns false.
 */
using System.Collections.Generic;
using System.Text;

namespace PELTELOR.ElreVia.CodePPC
{
	/// <summary>
	/// Disassembler of the PowerPC instructions that the back end emits, for the code view: one
	/// line "MNEMONIC\toperands"; branch targets as absolute addresses.
	/// </summary>
	public abstract class PPCDisassembler
	{
		/// <summary>
		/// D-form immediates keyed by primary opcode; keys from 24 up are the logical ones, printed
		/// with an unsigned hex immediate and rA before rS.
		/// </summary>
		private static readonly Dictionary<uint, string> s_dForm = new Dictionary<uint, string>
		{
			{ 7, "MULLI" }, { 8, "SUBFIC" }, { 12, "ADDIC" }, { 14, "ADDI" }, { 15, "ADDIS" },
			{ 24, "ORI" }, { 25, "ORIS" }, { 26, "XORI" }, { 27, "XORIS" }, { 28, "ANDI." },
		};

		/// <summary>
		/// Loads and stores with a signed 16-bit displacement; keys from 48 up move floating-point
		/// registers.
		/// </summary>
		private static readonly Dictionary<uint, string> s_memory = new Dictionary<uint, string>
		{
			{ 32, "LWZ" }, { 33, "LWZU" }, { 34, "LBZ" }, { 36, "STW" }, { 37, "STWU" }, { 38, "STB" },
			{ 40, "LHZ" }, { 42, "LHA" }, { 44, "STH" }, { 46, "LMW" }, { 47, "STMW" },
			{ 48, "LFS" }, { 50, "LFD" }, { 52, "STFS" }, { 54, "STFD" },
		};

		/// <summary>Primary opcode 31, arithmetic (XO form, 9-bit extended opcode): rD, rA, rB.</summary>
		private static readonly Dictionary<uint, string> s_arithmetic = new Dictionary<uint, string>
		{
			{ 8, "SUBFC" }, { 10, "ADDC" }, { 11, "MULHWU" }, { 40, "SUBF" }, { 136, "SUBFE" }, { 138, "ADDE" },
			{ 235, "MULLW" }, { 266, "ADD" }, { 459, "DIVWU" }, { 491, "DIVW" },
		};

		/// <summary>Primary opcode 31, logical and shifts (X form): rA, rS, rB.</summary>
		private static readonly Dictionary<uint, string> s_logical = new Dictionary<uint, string>
		{
			{ 24, "SLW" }, { 28, "AND" }, { 124, "NOR" }, { 316, "XOR" }, { 444, "OR" }, { 536, "SRW" }, { 792, "SRAW" },
		};

		/// <summary>Primary opcode 31, indexed loads and stores (X form): rD, rA, rB.</summary>
		private static readonly Dictionary<uint, string> s_indexed = new Dictionary<uint, string>
		{
			{ 23, "LWZX" }, { 87, "LBZX" }, { 151, "STWX" }, { 215, "STBX" }, { 279, "LHZX" }, { 343, "LHAX" },
			{ 407, "STHX" }, { 535, "LFSX" }, { 599, "LFDX" }, { 663, "STFSX" }, { 727, "STFDX" },
		};

		private static readonly Dictionary<uint, string> s_float = new Dictionary<uint, string>
		{
			{ 18, "FDIV" }, { 20, "FSUB" }, { 21, "FADD" }, { 25, "FMUL" },
		};

		/// <summary>
		/// Extracts a field with PowerPC bit numbering, where bit 0 is the most significant:
		/// Bits(x, 0, 6) is x &gt;&gt; 26 masked to six bits (the primary opcode), and Bits(x, 21,
		/// 10) is x &gt;&gt; 1 masked to ten bits.
		/// </summary>
		private static uint Bits(uint ui, int nPosition, int nLength)
		{
			return (ui >> (32 - nPosition - nLength)) & ((1u << nLength) - 1);
		}

		private static void Append(StringBuilder sb, string stMnemonic, string stFormat, params object[] args)
		{
			sb.Append(stMnemonic.PadRight(7)).Append('\t').AppendFormat(stFormat, args);
		}

		/// <summary>
		/// Appends the instruction's text; false for a word that is no instruction of the back
		/// end, which is shown as a data word.
		/// </summary>
		public static bool DisassembleInstruction(uint uiInstruction, uint uiAddress, StringBuilder sb)
		{
			uint uiOp = Bits(uiInstruction, 0, 6);
			uint d = Bits(uiInstruction, 6, 5), a = Bits(uiInstruction, 11, 5), b = Bits(uiInstruction, 16, 5);
			short sImm = (short)(uiInstruction & 0xFFFF);
			uint uiImm = uiInstruction & 0xFFFF;
			string stName;
			if (uiOp == 0)
			{
				// A zero primary opcode is shown as a data word but still counts as recognized, so
				// the call returns true.
				Append(sb, ".LONG", "0x{0:X8}", uiInstruction);
				return true;
			}
			if (s_dForm.TryGetValue(uiOp, out stName))
			{
				// ADDI and ADDIS with rA 0 add to the value zero rather than to a register, so
				// they print as LI and LIS.
				if (uiOp == 14 && a == 0)
					Append(sb, "LI", "r{0}, {1}", d, sImm);
				else if (uiOp == 15 && a == 0)
					Append(sb, "LIS", "r{0}, 0x{1:X}", d, uiImm);
				else if (uiOp >= 24)
					Append(sb, stName, "r{0}, r{1}, 0x{2:X}", a, d, uiImm);
				else
					Append(sb, stName, "r{0}, r{1}, {2}", d, a, sImm);
				return true;
			}
			if (s_memory.TryGetValue(uiOp, out stName))
			{
				Append(sb, stName, (uiOp >= 48 ? "f" : "r") + "{0}, {1}(r{2})", d, sImm, a);
				return true;
			}
			switch (uiOp)
			{
				case 10:
				case 11:
					// Opcode 11 compares signed and shows a signed immediate, opcode 10 unsigned;
					// the CR field is the top three bits of the D field.
					Append(sb, uiOp == 11 ? "CMPWI" : "CMPLWI", "cr{0}, r{1}, {2}", d >> 2, a, uiOp == 11 ? (object)sImm : uiImm);
					return true;
				case 16:
					// The target is the address plus the sign-extended 16-bit displacement with
					// its two low flag bits cleared; d and a are printed raw.
					Append(sb, "BC", "{0}, {1}, 0x{2:X8}", d, a, uiAddress + (uint)(short)(uiInstruction & 0xFFFC));
					return true;
				case 18:
					{
						// Shifting left 6 and then arithmetically right 6 sign-extends the 26-bit
						// field, and & ~3 clears the flag bits: for 0x4BFFFFFC this gives -4, a
						// branch to the previous word.
						int nDistance = (int)(uiInstruction << 6) >> 6 & ~3;
						Append(sb, (uiInstruction & 1) != 0 ? "BL" : "B", "0x{0:X8}", uiAddress + (uint)nDistance);
						return true;
					}
				case 19:
					// Only these two exact words are recognized; any other opcode-19 word ends as
					// a data word.
					if (uiInstruction == 0x4E800020) { sb.Append("BLR"); return true; }
					if (uiInstruction == 0x4E800421) { sb.Append("BCTRL"); return true; }
					break;
				case 20:
				case 21:
				case 23:
					{
						// RLWNM (23) takes its rotate count from register rB, the other two from
						// the immediate field; MB and ME come from bits 21 and 26.
						string stShift = uiOp == 23 ? "r" + b : b.ToString();
						Append(sb, uiOp == 20 ? "RLWIMI" : uiOp == 21 ? "RLWINM" : "RLWNM", "r{0}, r{1}, {2}, {3}, {4}", a, d, stShift, Bits(uiInstruction, 21, 5), Bits(uiInstruction, 26, 5));
						return true;
					}
				case 31:
					return DisassembleOp31(uiInstruction, d, a, b, sb);
				case 59:
				case 63:
					return DisassembleFloat(uiInstruction, uiOp, d, a, b, sb);
			}
			Append(sb, ".LONG", "0x{0:X8}", uiInstruction);
			return false;
		}

		private static bool DisassembleOp31(uint ui, uint d, uint a, uint b, StringBuilder sb)
		{
			// The ten-bit extended opcode is tried against both tables and the switch first. Only
			// then does the nine-bit lookup at the end run; it skips bit 21, so both values of
			// that bit give the same arithmetic mnemonic.
			uint uiXO = Bits(ui, 21, 10);
			string stName;
			if (s_logical.TryGetValue(uiXO, out stName))
			{
				// OR with rS equal to rB only copies a register and is shown as MR.
				if (uiXO == 444 && d == b)
					Append(sb, "MR", "r{0}, r{1}", a, d);
				else
					Append(sb, stName, "r{0}, r{1}, r{2}", a, d, b);
				return true;
			}
			if (s_indexed.TryGetValue(uiXO, out stName))
			{
				Append(sb, stName, (uiXO >= 535 ? "f" : "r") + "{0}, r{1}, r{2}", d, a, b);
				return true;
			}
			switch (uiXO)
			{
				case 0:
				case 32:
					Append(sb, uiXO == 0 ? "CMPW" : "CMPLW", "cr{0}, r{1}, r{2}", d >> 2, a, b);
					return true;
				case 19:
					Append(sb, "MFCR", "r{0}", d);
					return true;
				case 339:
				case 467:
					{
						// The SPR number is stored with its five-bit halves swapped, so a holds
						// the low half and b the high half. Only 8 and 9 get names; any other
						// value leaves the switch and ends as a data word.
						uint uiSpr = (b << 5) | a;
						string stSpr = uiSpr == 8 ? "LR" : uiSpr == 9 ? "CTR" : null;
						if (stSpr == null)
							break;
						Append(sb, (uiXO == 339 ? "MF" : "MT") + stSpr, "r{0}", d);
						return true;
					}
				case 824:
					Append(sb, "SRAWI", "r{0}, r{1}, {2}", a, d, b);
					return true;
				case 922:
				case 954:
					Append(sb, uiXO == 922 ? "EXTSH" : "EXTSB", "r{0}, r{1}", a, d);
					return true;
			}
			if (s_arithmetic.TryGetValue(Bits(ui, 22, 9), out stName))
			{
				Append(sb, stName, "r{0}, r{1}, r{2}", d, a, b);
				return true;
			}
			Append(sb, ".LONG", "0x{0:X8}", ui);
			return false;
		}

		private static bool DisassembleFloat(uint ui, uint uiOp, uint d, uint a, uint b, StringBuilder sb)
		{
			string stSingle = uiOp == 59 ? "S" : string.Empty;
			string stName;
			if (s_float.TryGetValue(Bits(ui, 26, 5), out stName))
			{
				// FMUL takes its second source from the C field at bits 21 to 25, not from B;
				// opcode 59 adds the single-precision S suffix.
				Append(sb, stName + stSingle, "f{0}, f{1}, f{2}", d, a, stName == "FMUL" ? Bits(ui, 21, 5) : b);
				return true;
			}
			if (uiOp == 63)
			{
				switch (Bits(ui, 21, 10))
				{
					case 0: Append(sb, "FCMPU", "cr{0}, f{1}, f{2}", d >> 2, a, b); return true;
					case 12: Append(sb, "FRSP", "f{0}, f{1}", d, b); return true;
					case 15: Append(sb, "FCTIWZ", "f{0}, f{1}", d, b); return true;
					case 72: Append(sb, "FMR", "f{0}, f{1}", d, b); return true;
				}
			}
			Append(sb, ".LONG", "0x{0:X8}", ui);
			return false;
		}
	}
}
