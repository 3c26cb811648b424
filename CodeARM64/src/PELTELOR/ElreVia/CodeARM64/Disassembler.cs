/*
 * Turns one A64 instruction word into text. Decode tests instruction classes in a fixed order by
 * mask and value and builds the whole line through Op, as the name padded to seven characters, a
 * tab and the operands, or returns null. Load and store, floating point and vector words go to
 * their own helpers. Bit 31 (sf) sets register width for most integer classes. When Decode returns
 * null, nothing is appended and the call returns false, so unknown words leave the builder
 * unchanged.
 */
using System.Text;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeARM64
{
	/// <summary>
	/// Disassembles the A64 instructions that the ARM64 back end emits.
	/// </summary>
	public static class Disassembler
	{
		private static readonly string[] s_conditions = { "EQ", "NE", "CS", "CC", "MI", "PL", "VS", "VC", "HI", "LS", "GE", "LT", "GT", "LE", "AL", "NV" };
		private static readonly string[] s_shifts = { "LSL", "LSR", "ASR", "ROR" };

		/// <summary>
		/// Appends the text of one instruction; false when the encoding is not known.
		/// </summary>
		public static bool DisassembleInstruction(uint ui, uint uiStartAddress, StringBuilder sb)
		{
			bool sf = Bit(ui, 31);
			string stResult = Decode(ui, uiStartAddress, sf);
			if (stResult == null)
				return false;
			sb.Append(stResult);
			return true;
		}

		private static bool Bit(uint ui, int n) { return BitHelper.GetBit(ui, n) == 1; }

		private static uint Bits(uint ui, int n, int len) { return BitHelper.GetBits(ui, n, len); }

		private static int Signed(uint ui, int n, int len)
		{
			int nShift = 32 - len;
			// Moves the len-bit field to the top of the word and shifts it back arithmetically,
			// which copies its top bit upward: a 19-bit field of 0x7FFFF gives -1.
			return ((int)(Bits(ui, n, len) << nShift)) >> nShift;
		}

		/// <summary>Name of a general register; 31 is SP or the zero register depending on the instruction.</summary>
		private static string R(uint n, bool b64, bool bSP)
		{
			// Each caller chooses bSP; an instruction that writes SP, for example, prints register
			// 31 as SP or WSP, and otherwise as XZR or WZR.
			if (n == 31)
				return bSP ? (b64 ? "SP" : "WSP") : (b64 ? "XZR" : "WZR");
			return (b64 ? "X" : "W") + n;
		}

		private static string Op(string stName, string stOperands)
		{
			return stName.PadRight(7) + "\t" + stOperands;
		}

		private static string Decode(uint ui, uint uiAddress, bool sf)
		{
			// Common field positions: rd in bits 0 to 4, rn in bits 5 to 9, rm in bits 16 to 20
			// and ra in bits 10 to 14. Load/store pairs reuse ra as their second register.
			uint rd = Bits(ui, 0, 5), rn = Bits(ui, 5, 5), rm = Bits(ui, 16, 5), ra = Bits(ui, 10, 5);
			if (ui == 0xD503201F)
				return "NOP";
			if ((ui & 0xFFFFF0FF) == 0xD50330BF)
				return Op("DMB", "#" + Bits(ui, 8, 4));
			if ((ui & 0xFFFFFC1F) == 0xD65F0000)
				return Op("RET", R(rn, true, false));
			if ((ui & 0xFFFFFC1F) == 0xD61F0000)
				return Op("BR", R(rn, true, false));
			if ((ui & 0xFFFFFC1F) == 0xD63F0000)
				return Op("BLR", R(rn, true, false));
			if ((ui & 0x7C000000) == 0x14000000)
				return Op(Bit(ui, 31) ? "BL" : "B", string.Format("0x{0:X8}", uiAddress + (uint)(Signed(ui, 0, 26) << 2)));
			if ((ui & 0xFF000010) == 0x54000000)
				return Op("B." + s_conditions[Bits(ui, 0, 4)], string.Format("0x{0:X8}", uiAddress + (uint)(Signed(ui, 5, 19) << 2)));
			if ((ui & 0x7E000000) == 0x34000000)
				return Op(Bit(ui, 24) ? "CBNZ" : "CBZ", R(rd, sf, false) + string.Format(", 0x{0:X8}", uiAddress + (uint)(Signed(ui, 5, 19) << 2)));
			// Add/subtract (immediate)
			if ((ui & 0x1F000000) == 0x11000000)
			{
				// Bit 30 means subtract and bit 29 means set flags; bit 22 shifts the 12-bit
				// immediate left by 12.
				bool bSub = Bit(ui, 30), bFlags = Bit(ui, 29);
				string stImm = "#" + Bits(ui, 10, 12) + (Bit(ui, 22) ? ", LSL #12" : "");
				// Setting flags into register 31 discards the result, so the instruction is
				// printed as CMP or CMN.
				if (bFlags && rd == 31)
					return Op(bSub ? "CMP" : "CMN", R(rn, sf, true) + ", " + stImm);
				// Adding 0 with SP on either side prints as MOV.
				if (!bSub && !bFlags && Bits(ui, 10, 12) == 0 && (rd == 31 || rn == 31))
					return Op("MOV", R(rd, sf, true) + ", " + R(rn, sf, true));
				// Only the non-flag-setting forms can write SP, which is why the destination
				// passes !bFlags.
				return Op((bSub ? "SUB" : "ADD") + (bFlags ? "S" : ""), R(rd, sf, !bFlags) + ", " + R(rn, sf, true) + ", " + stImm);
			}
			// Add/subtract (shifted register) and (extended register)
			if ((ui & 0x1F000000) == 0x0B000000)
			{
				bool bSub = Bit(ui, 30), bFlags = Bit(ui, 29);
				string stName = (bSub ? "SUB" : "ADD") + (bFlags ? "S" : "");
				// Bit 21 selects the extended-register form. Its rm is an X register only for UXTX
				// and SXTX, option values whose low two bits are 3, and its left shift of 0 to 4
				// is printed only when it is not zero.
				if (Bit(ui, 21))
				{
					string[] ext = { "UXTB", "UXTH", "UXTW", "UXTX", "SXTB", "SXTH", "SXTW", "SXTX" };
					uint opt = Bits(ui, 13, 3);
					return Op(stName, R(rd, sf, !bFlags) + ", " + R(rn, sf, true) + ", " + R(rm, (opt & 3) == 3, false) + ", " + ext[opt] + (Bits(ui, 10, 3) != 0 ? " #" + Bits(ui, 10, 3) : ""));
				}
				// A shift of 0 prints nothing.
				string stShift = Bits(ui, 10, 6) != 0 ? ", " + s_shifts[Bits(ui, 22, 2)] + " #" + Bits(ui, 10, 6) : "";
				if (bFlags && rd == 31)
					return Op(bSub ? "CMP" : "CMN", R(rn, sf, false) + ", " + R(rm, sf, false) + stShift);
				// Subtracting from the zero register prints as NEG or NEGS.
				if (bSub && rn == 31)
					return Op(bFlags ? "NEGS" : "NEG", R(rd, sf, false) + ", " + R(rm, sf, false) + stShift);
				return Op(stName, R(rd, sf, false) + ", " + R(rn, sf, false) + ", " + R(rm, sf, false) + stShift);
			}
			// Logical (shifted register)
			if ((ui & 0x1F000000) == 0x0A000000)
			{
				// Bit 21 (N) selects the inverted operations; bits 29 and 30 index the table.
				string[] names = Bit(ui, 21) ? new[] { "BIC", "ORN", "EON", "BICS" } : new[] { "AND", "ORR", "EOR", "ANDS" };
				uint opc = Bits(ui, 29, 2);
				string stShift = Bits(ui, 10, 6) != 0 ? ", " + s_shifts[Bits(ui, 22, 2)] + " #" + Bits(ui, 10, 6) : "";
				// ORR with the zero register and no shift prints as MOV, ORN with it as MVN, and
				// ANDS into the zero register as TST.
				if (opc == 1 && !Bit(ui, 21) && rn == 31 && stShift.Length == 0)
					return Op("MOV", R(rd, sf, false) + ", " + R(rm, sf, false));
				if (opc == 1 && Bit(ui, 21) && rn == 31)
					return Op("MVN", R(rd, sf, false) + ", " + R(rm, sf, false) + stShift);
				if (opc == 3 && !Bit(ui, 21) && rd == 31)
					return Op("TST", R(rn, sf, false) + ", " + R(rm, sf, false) + stShift);
				return Op(names[opc], R(rd, sf, false) + ", " + R(rn, sf, false) + ", " + R(rm, sf, false) + stShift);
			}
			// Logical (immediate): the bitmask is shown as its encoded fields
			if ((ui & 0x1F800000) == 0x12000000)
			{
				string[] names = { "AND", "ORR", "EOR", "ANDS" };
				return Op(names[Bits(ui, 29, 2)], R(rd, sf, true) + ", " + R(rn, sf, false) + string.Format(", #<N={0},immr={1},imms={2}>", Bits(ui, 22, 1), Bits(ui, 16, 6), Bits(ui, 10, 6)));
			}
			// Move wide (immediate)
			if ((ui & 0x1F800000) == 0x12800000)
			{
				string[] names = { "MOVN", null, "MOVZ", "MOVK" };
				string stName = names[Bits(ui, 29, 2)];
				if (stName == null)
					return null;
				uint hw = Bits(ui, 21, 2);
				// hw gives the shift in steps of 16 bits: hw 2 prints ", LSL #32". opc 1 is not
				// assigned and returns null.
				return Op(stName, R(rd, sf, false) + string.Format(", #0x{0:X}", Bits(ui, 5, 16)) + (hw != 0 ? ", LSL #" + (16 * hw) : ""));
			}
			// Bitfield: shifts and extensions by immediate
			if ((ui & 0x1F800000) == 0x13000000)
			{
				uint opc = Bits(ui, 29, 2), immr = Bits(ui, 16, 6), imms = Bits(ui, 10, 6);
				// The highest bit number for the register width, used to spot shift aliases.
				uint uiWidth = sf ? 63u : 31u;
				string stOps = R(rd, sf, false) + ", " + R(rn, sf, false);
				// The sign extensions always read a W source, whatever the destination width.
				if (opc == 0 && immr == 0 && imms == 7) return Op("SXTB", R(rd, sf, false) + ", " + R(rn, false, false));
				if (opc == 0 && immr == 0 && imms == 15) return Op("SXTH", R(rd, sf, false) + ", " + R(rn, false, false));
				if (opc == 0 && immr == 0 && imms == 31) return Op("SXTW", R(rd, sf, false) + ", " + R(rn, false, false));
				if (opc == 0 && imms == uiWidth) return Op("ASR", stOps + ", #" + immr);
				if (opc == 2 && imms == uiWidth) return Op("LSR", stOps + ", #" + immr);
				// LSL #n is stored as immr = width - n and imms = width - 1 - n, so imms + 1 ==
				// immr; for a 64-bit LSL #4, immr 60 and imms 59 print 63 - 59 = 4.
				if (opc == 2 && imms + 1 == immr) return Op("LSL", stOps + ", #" + (uiWidth - imms));
				if (opc == 2 && immr == 0 && imms == 7) return Op("UXTB", stOps);
				if (opc == 2 && immr == 0 && imms == 15) return Op("UXTH", stOps);
				// Any form that no alias matches prints with its raw immr and imms; opc 3 is not
				// assigned.
				string[] names = { "SBFM", "BFM", "UBFM", null };
				return names[opc] == null ? null : Op(names[opc], stOps + ", #" + immr + ", #" + imms);
			}
			// Extract: ROR by immediate
			if ((ui & 0x7FA00000) == 0x13800000)
				return Op(rn == rm ? "ROR" : "EXTR", R(rd, sf, false) + ", " + R(rn, sf, false) + (rn == rm ? "" : ", " + R(rm, sf, false)) + ", #" + Bits(ui, 10, 6));
			// Data processing (2 source)
			if ((ui & 0x5FE00000) == 0x1AC00000)
			{
				string stName;
				// The opcode in bits 10 to 15 selects one of these operations; any other value is
				// unknown.
				switch (Bits(ui, 10, 6))
				{
					case 2: stName = "UDIV"; break;
					case 3: stName = "SDIV"; break;
					case 8: stName = "LSL"; break;
					case 9: stName = "LSR"; break;
					case 10: stName = "ASR"; break;
					case 11: stName = "ROR"; break;
					default: return null;
				}
				return Op(stName, R(rd, sf, false) + ", " + R(rn, sf, false) + ", " + R(rm, sf, false));
			}
			// Data processing (3 source): multiply
			if ((ui & 0x1F000000) == 0x1B000000)
			{
				uint op31 = Bits(ui, 21, 3);
				bool o0 = Bit(ui, 15);
				// MADD, SMULH and UMULH (op31 0, 2 and 6) read sources of the sf width; the long
				// forms read W sources and write an X result.
				string stOps = R(rd, sf, false) + ", " + R(rn, op31 == 0 || op31 == 2 || op31 == 6 ? sf : false, false) + ", " + R(rm, op31 == 0 || op31 == 2 || op31 == 6 ? sf : false, false);
				string[] names = { "MADD", "SMADDL", "SMULH", null, null, "UMADDL", "UMULH", null };
				// The high-half multiplies have no accumulator.
				if (op31 == 2 || op31 == 6)
					return Op(names[op31], stOps);
				if (names[op31] == null)
					return null;
				// Bit 15 turns MADD into MSUB by text replacement, so SMADDL becomes SMSUBL.
				string stName = o0 ? names[op31].Replace("MADD", "MSUB") : names[op31];
				if (ra == 31)
					return Op(o0 ? stName.Replace("MSUB", "MNEG") : stName.Replace("MADD", "MUL"), stOps);
				return Op(stName, stOps + ", " + R(ra, sf, false));
			}
			// Conditional select
			if ((ui & 0x1FE00000) == 0x1A800000)
			{
				string[] names = { "CSEL", "CSINC", "CSINV", "CSNEG" };
				// Bit 30 and bit 10 together index the four operations.
				uint n = Bits(ui, 30, 1) * 2 + Bits(ui, 10, 1);
				uint cond = Bits(ui, 12, 4);
				// CSINC with both sources set to the zero register prints as CSET with the
				// condition inverted by flipping its lowest bit: an encoded NE (1) prints as EQ
				// (0).
				if (n == 1 && rn == 31 && rm == 31)
					return Op("CSET", R(rd, sf, false) + ", " + s_conditions[cond ^ 1]);
				return Op(names[n], R(rd, sf, false) + ", " + R(rn, sf, false) + ", " + R(rm, sf, false) + ", " + s_conditions[cond]);
			}
			// Load/store register pair
			if ((ui & 0x3A000000) == 0x28000000)
			{
				bool bFP = Bit(ui, 26), bLoad = Bit(ui, 22);
				uint opc = Bits(ui, 30, 2), idx = Bits(ui, 23, 2);
				// The scale is log2 of the register size: integer pairs use W (opc 0) or X (opc
				// 2), and FP pairs use S, D or Q for opc 0, 1 or 2.
				int nScale = bFP ? 2 + (int)opc : 2 + (int)(opc >> 1);
				// The 7-bit signed offset counts registers: 0x7E is -2 and gives -16 for X
				// registers.
				int nImm = Signed(ui, 15, 7) << nScale;
				string stReg1 = FPReg(bFP, nScale, rd, opc == 2), stReg2 = FPReg(bFP, nScale, ra, opc == 2);
				// idx 1 is post-index and 3 is pre-index; any other value prints as a plain
				// offset.
				return Op(bLoad ? "LDP" : "STP", stReg1 + ", " + stReg2 + ", " + Address(rn, nImm, idx == 1 ? 1u : idx == 3 ? 3u : 2u));
			}
			// Load/store register
			if ((ui & 0x3A000000) == 0x38000000)
				return LoadStore(ui);
			// Load register (literal)
			if ((ui & 0x3B000000) == 0x18000000)
			{
				bool bFP = Bit(ui, 26);
				uint opc = Bits(ui, 30, 2);
				// opc selects S, D or Q for FP registers, and W or X for integer ones; the target
				// is relative to the instruction, as with branches.
				string stReg = bFP ? (opc == 0 ? "S" : opc == 1 ? "D" : "Q") + rd : R(rd, opc != 0, false);
				return Op("LDR", stReg + string.Format(", 0x{0:X8}", uiAddress + (uint)(Signed(ui, 5, 19) << 2)));
			}
			// Floating point
			if ((ui & 0x5F000000) == 0x1E000000)
				return FloatingPoint(ui);
			// Vector load/store of one to four registers (multiple structures, no offset)
			if ((ui & 0xBFBF0000) == 0x0C000000)
			{
				int nRegs;
				// The opcode in bits 12 to 15 gives how many registers are listed; any other value
				// is unknown.
				switch (Bits(ui, 12, 4))
				{
					case 7: nRegs = 1; break;
					case 10: nRegs = 2; break;
					case 6: nRegs = 3; break;
					case 2: nRegs = 4; break;
					default: return null;
				}
				// Bits 10 and 11 give the element size and bit 30 whether the full 128 bits are
				// used.
				string stArr = new[] { Bit(ui, 30) ? ".16B" : ".8B", Bit(ui, 30) ? ".8H" : ".4H", Bit(ui, 30) ? ".4S" : ".2S", Bit(ui, 30) ? ".2D" : ".1D" }[Bits(ui, 10, 2)];
				StringBuilder sbRegs = new StringBuilder("{");
				for (int i = 0; i < nRegs; i++)
					sbRegs.Append(i > 0 ? ", " : "").Append("V").Append((rd + i) % 32).Append(stArr);
				return Op(Bit(ui, 22) ? "LD1" : "ST1", sbRegs.Append("}, [").Append(R(rn, true, true)).Append("]").ToString());
			}
			// Vector (three registers of the same type)
			if ((ui & 0x9F200400) == 0x0E200400)
				return Vector(ui);
			return null;
		}

		private static string FPReg(bool bFP, int nScale, uint n, bool bSigned64)
		{
			// An integer register's width follows the scale: X for 3 and W otherwise.
			if (!bFP)
				return R(n, nScale == 3, false);
			return (nScale == 2 ? "S" : nScale == 3 ? "D" : "Q") + n;
		}

		/// <summary>Addressing mode: 1 post-index, 2 offset, 3 pre-index.</summary>
		private static string Address(uint rn, int nImm, uint uiMode)
		{
			string stBase = R(rn, true, true);
			// Mode 1 prints "[X1], #8" and mode 3 prints "[X1, #8]!"; a plain offset of 0 prints
			// only the base.
			if (uiMode == 1)
				return "[" + stBase + "], #" + nImm;
			if (uiMode == 3)
				return "[" + stBase + ", #" + nImm + "]!";
			return nImm == 0 ? "[" + stBase + "]" : "[" + stBase + ", #" + nImm + "]";
		}

		private static string LoadStore(uint ui)
		{
			uint size = Bits(ui, 30, 2), opc = Bits(ui, 22, 2), rt = Bits(ui, 0, 5), rn = Bits(ui, 5, 5);
			bool bFP = Bit(ui, 26);
			string stName;
			string stReg;
			int nScale = (int)size;
			if (bFP)
			{
				// For FP registers, opc 2 or 3 means a 128-bit Q register, and bit 22 (opc bit 0)
				// tells a load from a store.
				if (opc >= 2) nScale = 4;
				stName = (opc & 1) == 1 ? "LDR" : "STR";
				stReg = new[] { "B", "H", "S", "D", "Q" }[nScale] + rt;
			}
			else
			{
				// opc 2 and 3 are sign-extending loads: LDRSB, LDRSH or LDRSW by size. Plain loads
				// and stores have no W suffix, so the suffix is set again for them.
				string stSuffix = size == 0 ? "B" : size == 1 ? "H" : size == 2 && opc >= 2 ? "W" : "";
				stName = opc == 0 ? "STR" : opc == 1 ? "LDR" : "LDRS";
				if (opc == 0 || opc == 1)
					stSuffix = size == 0 ? "B" : size == 1 ? "H" : "";
				stName += stSuffix;
				// A sign-extending load writes X for opc 2 and W for opc 3; a plain load or store
				// writes X only for size 3.
				stReg = R(rt, opc == 2 || size == 3, false);
			}
			string stAddress;
			if (Bit(ui, 24))
				stAddress = Address(rn, (int)Bits(ui, 10, 12) << nScale, 2);
			else if (Bits(ui, 10, 2) == 2 && Bit(ui, 21))
			{
				uint opt = Bits(ui, 13, 3);
				string[] ext = { null, null, "UXTW", "LSL", null, null, "SXTW", "SXTX" };
				// The index register is X when bit 0 of the option is set. LSL without the shift
				// bit (bit 12) prints no extension, and the shift bit adds the access scale, for
				// example ", LSL #3".
				stAddress = "[" + R(rn, true, true) + ", " + R(Bits(ui, 16, 5), (opt & 1) == 1, false) + (ext[opt] == "LSL" && !Bit(ui, 12) ? "" : ", " + ext[opt] + (Bit(ui, 12) ? " #" + nScale : "")) + "]";
			}
			else
			{
				uint uiMode = Bits(ui, 10, 2);
				// Mode 0 is the unscaled signed offset, printed as LDUR or STUR with a plain
				// offset; modes 1 and 3 are post-index and pre-index with the same 9-bit signed
				// offset.
				if (uiMode == 0)
					stName = stName.Replace("LDR", "LDUR").Replace("STR", "STUR");
				stAddress = Address(rn, Signed(ui, 12, 9), uiMode == 0 ? 2 : uiMode);
			}
			return Op(stName, stReg + ", " + stAddress);
		}

		private static string FloatingPoint(uint ui)
		{
			uint type = Bits(ui, 22, 2), rd = Bits(ui, 0, 5), rn = Bits(ui, 5, 5), rm = Bits(ui, 16, 5);
			// The type in bits 22 and 23: 1 is double, 3 is half, and any other value prints as
			// single.
			string p = type == 1 ? "D" : type == 3 ? "H" : "S";
			bool b64 = Bit(ui, 31);
			// Data processing, two sources
			if ((ui & 0x00200C00) == 0x00200800)
			{
				string[] names = { "FMUL", "FDIV", "FADD", "FSUB", "FMAX", "FMIN", "FMAXNM", "FMINNM", "FNMUL" };
				uint op = Bits(ui, 12, 4);
				// The opcode in bits 12 to 15 indexes the names; 9 and above are unknown.
				return op < names.Length ? Op(names[op], p + rd + ", " + p + rn + ", " + p + rm) : null;
			}
			// Compare
			if ((ui & 0x0020FC07) == 0x00202000)
				return Op(Bit(ui, 4) ? "FCMPE" : "FCMP", p + rn + ", " + (Bit(ui, 3) ? "#0.0" : p + rm));
			// Data processing, one source
			if ((ui & 0x003E7C00) == 0x00204000 || (ui & 0x00387C00) == 0x00204000)
			{
				uint op = Bits(ui, 15, 6);
				switch (op)
				{
					case 0: return Op("FMOV", p + rd + ", " + p + rn);
					case 1: return Op("FABS", p + rd + ", " + p + rn);
					case 2: return Op("FNEG", p + rd + ", " + p + rn);
					case 3: return Op("FSQRT", p + rd + ", " + p + rn);
					// Opcodes 4 and 5 convert to single and to double; the source keeps the
					// precision that type gives.
					case 4: return Op("FCVT", "S" + rd + ", " + p + rn);
					case 5: return Op("FCVT", "D" + rd + ", " + p + rn);
				}
				return null;
			}
			// Conversions between floating point and integer
			if ((ui & 0x0020FC00) == 0x00200000)
			{
				// rmode 3 rounds toward zero for float-to-integer; the general register is X when
				// bit 31 is set.
				uint rmode = Bits(ui, 19, 2), opcode = Bits(ui, 16, 3);
				string stR = R(rd, b64, false), stN = R(rn, b64, false);
				if (rmode == 0 && opcode == 2) return Op("SCVTF", p + rd + ", " + stN);
				if (rmode == 0 && opcode == 3) return Op("UCVTF", p + rd + ", " + stN);
				if (rmode == 3 && opcode == 0) return Op("FCVTZS", stR + ", " + p + rn);
				if (rmode == 3 && opcode == 1) return Op("FCVTZU", stR + ", " + p + rn);
				// opcode 6 moves to the general register and 7 moves from it.
				if (rmode == 0 && opcode == 6) return Op("FMOV", stR + ", " + p + rn);
				if (rmode == 0 && opcode == 7) return Op("FMOV", p + rd + ", " + stN);
				return null;
			}
			return null;
		}

		private static string Vector(uint ui)
		{
			uint rd = Bits(ui, 0, 5), rn = Bits(ui, 5, 5), rm = Bits(ui, 16, 5);
			bool q = Bit(ui, 30), u = Bit(ui, 29), bDouble = Bit(ui, 22);
			uint opcode = Bits(ui, 11, 5);
			// Bit 22 selects double elements and bit 30 selects the full 128 bits, for example .4S
			// or .2D.
			string stArr = bDouble ? (q ? ".2D" : ".1D") : (q ? ".4S" : ".2S");
			string stName = null;
			bool bSub = Bit(ui, 23);
			// The opcode in bits 11 to 15, bit 29 (u) and bit 23 together select the operation.
			// The logical operations (opcode 3) switch to byte arrangement, and any other value
			// returns null.
			switch (opcode)
			{
				case 0x1A: stName = u ? (bSub ? "FABD" : "FADDP") : (bSub ? "FSUB" : "FADD"); break;
				case 0x1B: stName = u ? "FMUL" : "FMULX"; break;
				case 0x1F: stName = u ? "FDIV" : null; break;
				case 0x1E: stName = bSub ? "FMIN" : "FMAX"; break;
				case 0x19: stName = bSub ? "FMLS" : "FMLA"; break;
				case 0x03: stName = u ? (bSub ? "BIF" : "EOR") : (bSub ? "ORR" : "AND"); stArr = q ? ".16B" : ".8B"; break;
			}
			return stName == null ? null : Op(stName, "V" + rd + stArr + ", V" + rn + stArr + ", V" + rm + stArr);
		}
	}
}
