/*
 * Decodes x86-64 machine code into text one instruction at a time. A Decoder holds the byte
 * buffer, the read position and the prefix, REX and ModRM state of the current instruction. Decode
 * and its helpers for the 0F map and the x87 opcodes read through the Decoder and return the text,
 * or null for an unknown form. DecodeOne turns a null result, or a read past the end, into a
 * one-byte "db" line. DisassembleInstruction prints a given byte run; DisassembleBuffer walks a
 * stored buffer and also lays out data and jump tables embedded in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Codex86_64
{
	/// <summary>
	/// Disassembles the x86-64 instructions that the code generator emits: integer and logical
	/// operations, moves and extensions, shifts, jumps and calls, SETcc and CMOVcc, the SSE2 scalar
	/// operations and the x87 operations. A line is the address, the bytes and the instruction.
	/// </summary>
	public abstract class Codex86_64Disassembler
	{
		/// <summary>
		/// Register names are indexed by the four-bit register number including the REX extension
		/// bit; s_reg8Legacy holds the byte registers reachable without a REX byte.
		/// </summary>
		private static readonly string[] s_reg64 = { "rax", "rcx", "rdx", "rbx", "rsp", "rbp", "rsi", "rdi", "r8", "r9", "r10", "r11", "r12", "r13", "r14", "r15" };
		private static readonly string[] s_reg32 = { "eax", "ecx", "edx", "ebx", "esp", "ebp", "esi", "edi", "r8d", "r9d", "r10d", "r11d", "r12d", "r13d", "r14d", "r15d" };
		private static readonly string[] s_reg16 = { "ax", "cx", "dx", "bx", "sp", "bp", "si", "di", "r8w", "r9w", "r10w", "r11w", "r12w", "r13w", "r14w", "r15w" };
		private static readonly string[] s_reg8 = { "al", "cl", "dl", "bl", "spl", "bpl", "sil", "dil", "r8b", "r9b", "r10b", "r11b", "r12b", "r13b", "r14b", "r15b" };
		private static readonly string[] s_reg8Legacy = { "al", "cl", "dl", "bl", "ah", "ch", "dh", "bh" };
		/// <summary>
		/// Condition codes in the order of the low four bits of the Jcc, SETcc and CMOVcc opcodes.
		/// </summary>
		private static readonly string[] s_cc = { "o", "no", "b", "ae", "e", "ne", "be", "a", "s", "ns", "p", "np", "l", "ge", "le", "g" };
		/// <summary>
		/// s_group1, s_shift and s_fpuMem are indexed by the ModRM reg field where it selects the
		/// operation; s_group1 is also indexed by opcode &gt;&gt; 3 for the register forms.
		/// </summary>
		private static readonly string[] s_group1 = { "add", "or", "adc", "sbb", "and", "sub", "xor", "cmp" };
		private static readonly string[] s_shift = { "rol", "ror", "rcl", "rcr", "shl", "shr", "sal", "sar" };
		private static readonly string[] s_fpuMem = { "fadd", "fmul", "fcom", "fcomp", "fsub", "fsubr", "fdiv", "fdivr" };

		/// <summary>The decoding state of one instruction.</summary>
		private class Decoder
		{
			public byte[] Code;
			/// <summary>
			/// Pos is the next byte to read and Start the first byte of the current instruction;
			/// Address is added to buffer offsets to form the printed targets.
			/// </summary>
			public int Pos;
			public int Start;
			public uint Address;
			public byte Prefix;     // 0x66, 0xF2 or 0xF3
			public byte Rex;
			public int Mod, Reg, Rm;
			public string Memory;   // the r/m operand when it is in memory

			public bool W { get { return (Rex & 8) != 0; } }

			public byte Next()
			{
				// A read past the end throws; DecodeOne catches this, so a truncated instruction
				// counts as undecodable.
				if (Pos >= Code.Length)
					throw new IndexOutOfRangeException();
				return Code[Pos++];
			}

			public int Int32()
			{
				if (Pos + 4 > Code.Length)
					throw new IndexOutOfRangeException();
				int n = BitConverter.ToInt32(Code, Pos);
				Pos += 4;
				return n;
			}

			/// <summary>Reads ModRM (and SIB and displacement); Reg and Rm carry the REX bits.</summary>
			public void ModRM()
			{
				byte by = Next();
				Mod = by >> 6;
				// REX.R (bit 2) becomes bit 3 of Reg. REX.B is added to Rm only for a register
				// operand, because in memory forms it extends the base register instead.
				Reg = ((by >> 3) & 7) | ((Rex & 4) << 1);
				Rm = by & 7;
				Memory = null;
				if (Mod == 3)
				{
					Rm |= (Rex & 1) << 3;
					return;
				}
				string stBase = null, stIndex = null;
				int nScale = 1;
				long lDisp = 0;
				// Rm 4 means a SIB byte follows. There, an index of 4 without REX.X means no
				// index, and base 5 with Mod 0 means a 32-bit displacement with no base.
				if (Rm == 4)
				{
					byte sib = Next();
					nScale = 1 << (sib >> 6);
					int nIndex = ((sib >> 3) & 7) | ((Rex & 2) << 2);
					if (nIndex != 4)
						stIndex = s_reg64[nIndex];
					int nBase = (sib & 7) | ((Rex & 1) << 3);
					if ((sib & 7) == 5 && Mod == 0)
						lDisp = Int32();
					else
						stBase = s_reg64[nBase];
				}
				else if (Rm == 5 && Mod == 0)
				{
					// Rm 5 with Mod 0 is RIP-relative: a 32-bit displacement counted from the end
					// of the instruction.
					stBase = "rip";
					lDisp = Int32();
				}
				else
					stBase = s_reg64[Rm | ((Rex & 1) << 3)];
				if (Mod == 1)
					lDisp = (sbyte)Next();
				else if (Mod == 2)
					lDisp = Int32();
				StringBuilder sb = new StringBuilder("[");
				sb.Append(stBase);
				if (stIndex != null)
					sb.Append(stBase != null ? "+" : "").Append(stIndex).Append(nScale > 1 ? "*" + nScale : "");
				// A zero displacement is left out unless nothing else was written, so a bare
				// address still reads [+0x0]. For example, base rbp with Mod 1 and displacement
				// byte F8 gives [rbp-0x8].
				if (lDisp != 0 || sb.Length == 1)
					sb.Append(lDisp < 0 ? "-" : "+").AppendFormat("0x{0:X}", Math.Abs(lDisp));
				sb.Append(']');
				Memory = sb.ToString();
			}

			/// <summary>The r/m operand: a register of the size, or memory with its size.</summary>
			public string RmOperand(int nSize)
			{
				if (Memory == null)
					return RegName(Rm, nSize);
				return SizeName(nSize) + " ptr " + Memory;
			}

			public string RegName(int n, int nSize)
			{
				switch (nSize)
				{
					case 8: return s_reg64[n];
					case 2: return s_reg16[n];
					// Without any REX byte, byte registers 4 to 7 are ah, ch, dh and bh; with one
					// they are spl, bpl, sil and dil.
					case 1: return Rex != 0 ? s_reg8[n] : s_reg8Legacy[n & 7];
					case 16: return "xmm" + n;
					default: return s_reg32[n];
				}
			}

			/// <summary>The operand size of an integer instruction: REX.W 8, 0x66 2, else 4.</summary>
			public int Size { get { return W ? 8 : (Prefix == 0x66 ? 2 : 4); } }
		}

		private static string SizeName(int nSize)
		{
			switch (nSize)
			{
				case 1: return "byte";
				case 2: return "word";
				case 8: return "qword";
				case 10: return "tbyte";
				case 16: return "xmmword";
				default: return "dword";
			}
		}

		/// <summary>
		/// Disassembles the instructions of the bytes, one line each, from the address on. A line
		/// of an instruction with a breakpoint is marked. False when a byte is no instruction
		/// that this disassembler knows; it is then written as data.
		/// </summary>
		public static bool DisassembleInstruction(byte[] byInstruction, uint uiStartAddress, bool bBreakpoint, StringBuilder sb)
		{
			bool bRet = true;
			Decoder d = new Decoder { Code = byInstruction, Address = uiStartAddress };
			// Every byte gets consumed: a failed instruction still advances by one byte and makes
			// the result false, but decoding goes on.
			while (d.Pos < byInstruction.Length)
			{
				d.Start = d.Pos;
				if (!DecodeOne(d, out string stText))
					bRet = false;
				// Lines are separated by CRLF with none after the last, and only the first line
				// can carry the breakpoint mark.
				if (d.Start > 0)
					sb.Append("\r\n");
				string stBytes = BitConverter.ToString(byInstruction, d.Start, d.Pos - d.Start).Replace('-', ' ');
				sb.AppendFormat("{0}{1:X8}  {2,-30} {3}", bBreakpoint && d.Start == 0 ? "BP " : "   ", uiStartAddress + d.Start, stBytes, stText);
			}
			return bRet;
		}

		/// <summary>The instruction at d.Start; when it does not decode, its first byte as "db" (false).</summary>
		private static bool DecodeOne(Decoder d, out string stText)
		{
			try
			{
				stText = Decode(d);
			}
			catch (IndexOutOfRangeException)
			{
				stText = null;
			}
			if (stText != null)
				return true;
			// Skipping only the first byte lets decoding start again at the next one.
			d.Pos = d.Start + 1;
			stText = string.Format("db 0x{0:X2}", d.Code[d.Start]);
			return false;
		}

		/// <summary>
		/// Disassembles the code of the POU from address 0: along its code list when the POU's
		/// code is kept with it (jump tables, constants and comments then show as such), else the
		/// buffer as a whole.
		/// </summary>
		public static bool DisassembleCodeBuffer(Stream stream, IBreakpointList2 bplist, ICompiledPOU5 cpou, TextWriter textwriter)
		{
			// Compiled code kept with the POU and already filled (offset above 0) produces its own
			// listing; otherwise the whole stream is read from position 0.
			CompiledCode cc = cpou == null ? null : cpou.CompiledCode as CompiledCode;
			if (cc != null && cc.uiCurrentOffset > 0)
				return cc.GenerateDisassembly(textwriter);
			byte[] by = new byte[stream.Length];
			stream.Position = 0;
			stream.Read(by, 0, by.Length);
			return DisassembleBuffer(by, textwriter);
		}

		/// <summary>
		/// Disassembles code without its code list (as stored). Data in the code (string constants,
		/// jump tables) is found as the code generator lays it out: a LEA of RIP points at its start,
		/// and a jump before it leads past its end. Data is written four bytes a line, a jump table
		/// (behind the indirect jump through it) as its offsets.
		/// </summary>
		private static bool DisassembleBuffer(byte[] by, TextWriter textwriter)
		{
			bool bRet = true;
			HashSet<long> dataStarts = new HashSet<long>();
			List<long> jumpTargets = new List<long>();
			bool bTable = false;    // a jump table stands behind the indirect jump through it
			// Address stays 0, so the printed jump and LEA targets are buffer offsets and can be
			// compared with Pos directly.
			Decoder d = new Decoder { Code = by };
			while (d.Pos < by.Length)
			{
				d.Start = d.Pos;
				// Data is recognized only when an earlier LEA pointed at this exact instruction
				// start. The data ends at the lowest jump target recorded so far above it, or at
				// the end of the buffer.
				if (dataStarts.Contains(d.Pos))
				{
					long lEnd = jumpTargets.Where(t => t > d.Start).DefaultIfEmpty(by.Length).Min();
					for (d.Pos = d.Start; d.Pos < lEnd; d.Pos += 4)
					{
						// After an indirect register jump, each four-byte entry is a signed offset
						// from the table start and is also shown as the offset it leads to: for a
						// table at 0x100, entry 0x20 shows (@00000120). A final chunk shorter than
						// four bytes is printed as raw hex.
						if (bTable && d.Pos + 4 <= lEnd)
							textwriter.WriteLine("{0:X8}\t{1:X8}\t(@{2:X8})", d.Pos, BitConverter.ToInt32(by, d.Pos), d.Start + BitConverter.ToInt32(by, d.Pos));
						else
							textwriter.WriteLine("{0:X8}\t{1}", d.Pos, BitConverter.ToString(by, d.Pos, (int)Math.Min(4, lEnd - d.Pos)).Replace("-", ""));
					}
					d.Pos = (int)lEnd;
					continue;
				}
				if (!DecodeOne(d, out string stText))
					bRet = false;
				// Picks the eight-digit target from the text that Decode produces for a
				// RIP-relative LEA and for direct jumps. LEA targets mark where data starts; jump
				// targets mark where it ends.
				Match m = Regex.Match(stText, @"^(lea .*\(@|j\w* )([0-9A-F]{8})\)?$");
				// bTable holds only for the instruction just decoded, so a table is recognized
				// only directly behind the jmp through a register.
				bTable = Regex.IsMatch(stText, @"^jmp r\w+$");
				if (m.Success)
					(stText.StartsWith("lea") ? (ICollection<long>)dataStarts : jumpTargets).Add(Convert.ToInt64(m.Groups[2].Value, 16));
				string stBytes = BitConverter.ToString(by, d.Start, d.Pos - d.Start).Replace('-', ' ');
				textwriter.WriteLine("   {0:X8}  {1,-30} {2}", d.Start, stBytes, stText);
			}
			return bRet;
		}

		private static string Decode(Decoder d)
		{
			// Prefix and REX are reset for each instruction; a REX byte is recognized only after
			// the legacy prefixes.
			d.Prefix = 0;
			d.Rex = 0;
			byte by = d.Next();
			while (by == 0x66 || by == 0xF2 || by == 0xF3)
			{
				// F3 A4 is consumed as one unit before any other decoding.
				if (by == 0xF3 && d.Pos < d.Code.Length && d.Code[d.Pos] == 0xA4)
				{
					d.Pos++;
					return "rep movsb";
				}
				d.Prefix = by;
				by = d.Next();
			}
			if ((by & 0xF0) == 0x40)
			{
				d.Rex = by;
				by = d.Next();
			}
			if (by == 0x0F)
				return Decode0F(d, d.Next());
			// The operand size is fixed here, once REX is known: REX.W gives 8 even with a 0x66
			// prefix, 0x66 alone gives 2, anything else 4.
			int nSize = d.Size;
			switch (by)
			{
				case 0x01: case 0x09: case 0x21: case 0x29: case 0x31: case 0x39:
					d.ModRM();
					// For these ALU opcodes, opcode >> 3 picks the operation (0x29 >> 3 = 5 is
					// sub). Opcodes ending in 1 write to r/m; those ending in 3 write to the
					// register.
					return s_group1[by >> 3] + " " + d.RmOperand(nSize) + ", " + d.RegName(d.Reg, nSize);
				case 0x03: case 0x0B: case 0x23: case 0x2B: case 0x33: case 0x3B:
					d.ModRM();
					return s_group1[by >> 3] + " " + d.RegName(d.Reg, nSize) + ", " + d.RmOperand(nSize);
				case 0x63:
					d.ModRM();
					return "movsxd " + d.RegName(d.Reg, 8) + ", " + d.RmOperand(4);
				case 0x80: case 0x81: case 0x83:
					{
						d.ModRM();
						// 0x81 carries a 32-bit immediate, 0x80 and 0x83 an 8-bit one. 0x83's byte
						// is sign-extended, so FF shows as -0x1, while 0x80's is masked and shows
						// as 0xFF.
						int nOpSize = by == 0x80 ? 1 : nSize;
						long lImm = by == 0x81 ? d.Int32() : (sbyte)d.Next();
						if (by == 0x80)
							lImm &= 0xFF;
						return s_group1[d.Reg & 7] + " " + d.RmOperand(nOpSize) + ", " + Hex(lImm);
					}
				case 0x85:
					d.ModRM();
					return "test " + d.RmOperand(nSize) + ", " + d.RegName(d.Reg, nSize);
				case 0x87:
					d.ModRM();
					return "xchg " + d.RmOperand(nSize) + ", " + d.RegName(d.Reg, nSize);
				case 0x88:
					d.ModRM();
					return "mov " + d.RmOperand(1) + ", " + d.RegName(d.Reg, 1);
				case 0x89:
					d.ModRM();
					return "mov " + d.RmOperand(nSize) + ", " + d.RegName(d.Reg, nSize);
				case 0x8B:
					d.ModRM();
					return "mov " + d.RegName(d.Reg, nSize) + ", " + d.RmOperand(nSize);
				case 0x8D:
					{
						d.ModRM();
						string st = "lea " + d.RegName(d.Reg, 8) + ", " + d.Memory;
						if (d.Memory != null && d.Memory.StartsWith("[rip"))
							st += string.Format("  (@{0:X8})", d.Address + d.Pos + BitConverter.ToInt32(d.Code, d.Pos - 4));
						return st;
					}
				case 0x90:
					return "nop";
				case 0x99:
					return d.W ? "cqo" : "cdq";
				case 0xC0: case 0xC1: case 0xD2: case 0xD3:
					{
						d.ModRM();
						// Even opcodes shift a byte; D2 and D3 shift by cl, C0 and C1 by an
						// immediate byte.
						int nOpSize = (by & 1) == 0 ? 1 : nSize;
						string stCount = by >= 0xD2 ? "cl" : Hex(d.Next());
						return s_shift[d.Reg & 7] + " " + d.RmOperand(nOpSize) + ", " + stCount;
					}
				case 0xC3:
					return "ret";
				case 0xC7:
					{
						d.ModRM();
						return "mov " + d.RmOperand(nSize) + ", " + Hex(d.Int32());
					}
				case 0xE9:
					{
						int nRel = d.Int32();
						// Relative targets are counted from Pos after the displacement, which is
						// the start of the next instruction.
						return string.Format("jmp {0:X8}", d.Address + d.Pos + nRel);
					}
				case 0xEB:
					{
						int nRel = (sbyte)d.Next();
						return string.Format("jmp {0:X8}", d.Address + d.Pos + nRel);
					}
				case 0xF7:
					{
						d.ModRM();
						string[] names = { "test", null, "not", "neg", "mul", "imul", "div", "idiv" };
						string stName = names[d.Reg & 7];
						// The test form of F7 carries a 32-bit immediate; reg field 1 has no name
						// and gives null.
						if (stName == "test")
							return "test " + d.RmOperand(nSize) + ", " + Hex(d.Int32());
						return stName == null ? null : stName + " " + d.RmOperand(nSize);
					}
				case 0xFF:
					{
						d.ModRM();
						// Only reg 2 (indirect call) and reg 4 (indirect jump) decode here, always
						// with 64-bit operands.
						if ((d.Reg & 7) == 2)
							return "call " + d.RmOperand(8);
						if ((d.Reg & 7) == 4)
							return "jmp " + d.RmOperand(8);
						return null;
					}
				case 0xD8: case 0xD9: case 0xDA: case 0xDB: case 0xDC: case 0xDD: case 0xDE: case 0xDF:
					return DecodeFPU(d, by);
			}
			if (by >= 0x50 && by <= 0x57)
				return "push " + s_reg64[(by - 0x50) | ((d.Rex & 1) << 3)];
			if (by >= 0x58 && by <= 0x5F)
				return "pop " + s_reg64[(by - 0x58) | ((d.Rex & 1) << 3)];
			if (by >= 0x70 && by <= 0x7F)
			{
				int nRel = (sbyte)d.Next();
				return string.Format("j{0} {1:X8}", s_cc[by - 0x70], d.Address + d.Pos + nRel);
			}
			if (by >= 0xB8 && by <= 0xBF)
			{
				int nReg = (by - 0xB8) | ((d.Rex & 1) << 3);
				// With REX.W the immediate is a full eight bytes, bounds-checked by hand because
				// Int32 reads only four. Without REX.W, the 32-bit immediate is shown unsigned.
				if (d.W)
				{
					if (d.Pos + 8 > d.Code.Length)
						return null;
					long l = BitConverter.ToInt64(d.Code, d.Pos);
					d.Pos += 8;
					return "mov " + s_reg64[nReg] + ", " + Hex(l);
				}
				return "mov " + s_reg32[nReg] + ", " + Hex((uint)d.Int32());
			}
			return null;
		}

		private static string Decode0F(Decoder d, byte by)
		{
			int nSize = d.Size;
			// Only F3 selects the single-precision suffix and a 4-byte memory size; any other
			// prefix, or none, gives the double forms with 8 bytes.
			string stSS = d.Prefix == 0xF3 ? "ss" : "sd";
			int nRealSize = d.Prefix == 0xF3 ? 4 : 8;
			switch (by)
			{
				case 0x10:
					d.ModRM();
					return "mov" + stSS + " xmm" + d.Reg + ", " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(nRealSize));
				case 0x11:
					d.ModRM();
					return "mov" + stSS + " " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(nRealSize)) + ", xmm" + d.Reg;
				case 0x28:
					d.ModRM();
					return "movaps xmm" + d.Reg + ", " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(16));
				case 0x2A:
					d.ModRM();
					return "cvtsi2" + stSS + " xmm" + d.Reg + ", " + d.RmOperand(d.W ? 8 : 4);
				case 0x2C:
				case 0x2D:
					d.ModRM();
					return (by == 0x2C ? "cvtt" : "cvt") + stSS + "2si " + d.RegName(d.Reg, d.W ? 8 : 4) + ", " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(nRealSize));
				case 0x2E:
					d.ModRM();
					// Here the 0x66 prefix, not F3, chooses between the double and the single
					// compare.
					return (d.Prefix == 0x66 ? "ucomisd" : "ucomiss") + " xmm" + d.Reg + ", " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(d.Prefix == 0x66 ? 8 : 4));
				case 0x31:
					return "rdtsc";
				case 0x51: case 0x58: case 0x59: case 0x5A: case 0x5C: case 0x5D: case 0x5E: case 0x5F:
					{
						d.ModRM();
						string stName;
						switch (by)
						{
							case 0x51: stName = "sqrt"; break;
							case 0x58: stName = "add"; break;
							case 0x59: stName = "mul"; break;
							case 0x5A: stName = d.Prefix == 0xF3 ? "cvtss2sd" : "cvtsd2ss"; break;
							case 0x5C: stName = "sub"; break;
							case 0x5D: stName = "min"; break;
							case 0x5E: stName = "div"; break;
							default: stName = "max"; break;
						}
						// 0x5A already names its conversion direction, so it gets no suffix.
						if (by != 0x5A)
							stName += stSS;
						return stName + " xmm" + d.Reg + ", " + (d.Memory == null ? "xmm" + d.Rm : d.RmOperand(nRealSize));
					}
				case 0x6E:
					d.ModRM();
					return "movq xmm" + d.Reg + ", " + d.RmOperand(8);
				case 0x7E:
					d.ModRM();
					return "movq " + d.RmOperand(8) + ", xmm" + d.Reg;
				case 0x6F:
					d.ModRM();
					return "movdqu xmm" + d.Reg + ", " + d.RmOperand(16);
				case 0x7F:
					d.ModRM();
					return "movdqu " + d.RmOperand(16) + ", xmm" + d.Reg;
				case 0xAF:
					d.ModRM();
					return "imul " + d.RegName(d.Reg, nSize) + ", " + d.RmOperand(nSize);
				case 0xB6: case 0xB7: case 0xBE: case 0xBF:
					d.ModRM();
					return (by < 0xBE ? "movzx " : "movsx ") + d.RegName(d.Reg, nSize) + ", " + d.RmOperand((by & 1) == 0 ? 1 : 2);
				case 0xBA:
					{
						d.ModRM();
						// 0F BA uses reg values 4 to 7 for the bit tests with an immediate bit
						// number; other values give null.
						string[] names = { null, null, null, null, "bt", "bts", "btr", "btc" };
						string stName = names[d.Reg & 7];
						return stName == null ? null : stName + " " + d.RmOperand(nSize) + ", " + Hex(d.Next());
					}
			}
			// These families share the low four opcode bits as the index into s_cc: CMOVcc uses
			// ModRM, Jcc a 32-bit displacement, and SETcc writes one byte.
			if (by >= 0x40 && by <= 0x4F)
			{
				d.ModRM();
				return "cmov" + s_cc[by - 0x40] + " " + d.RegName(d.Reg, nSize) + ", " + d.RmOperand(nSize);
			}
			if (by >= 0x80 && by <= 0x8F)
			{
				int nRel = d.Int32();
				return string.Format("j{0} {1:X8}", s_cc[by - 0x80], d.Address + d.Pos + nRel);
			}
			if (by >= 0x90 && by <= 0x9F)
			{
				d.ModRM();
				return "set" + s_cc[by - 0x90] + " " + d.RmOperand(1);
			}
			return null;
		}

		private static string DecodeFPU(Decoder d, byte by)
		{
			if (d.Pos >= d.Code.Length)
				return null;
			// The ModRM byte is only peeked, which is why the bounds check above is needed.
			// Register forms (C0 and up) are consumed here and matched on the whole byte; memory
			// forms go through ModRM.
			byte byModRM = d.Code[d.Pos];
			if (byModRM >= 0xC0)
			{
				d.Pos++;
				int n = byModRM & 7;
				// Masking off the low three bits groups all st(i) variants: DE C1 gives the key
				// 0xDEC0 and prints faddp st(1), st(0).
				switch ((by << 8) | (byModRM & 0xF8))
				{
					case 0xD9C8: return "fxch st(" + n + ")";
					case 0xDEC0: return "faddp st(" + n + "), st(0)";
					case 0xDEC8: return "fmulp st(" + n + "), st(0)";
					case 0xDEE0: return "fsubrp st(" + n + "), st(0)";
					case 0xDEE8: return "fsubp st(" + n + "), st(0)";
					case 0xDEF0: return "fdivrp st(" + n + "), st(0)";
					case 0xDEF8: return "fdivp st(" + n + "), st(0)";
					case 0xDBF0: return "fcomi st(0), st(" + n + ")";
					case 0xDFF0: return "fcomip st(0), st(" + n + ")";
					case 0xDAC0: return "fcmovb st(0), st(" + n + ")";
					case 0xDBC0: return "fcmovnb st(0), st(" + n + ")";
					case 0xDDD8: return "fstp st(" + n + ")";
				}
				switch ((by << 8) | byModRM)
				{
					case 0xD9E0: return "fchs";
					case 0xD9E1: return "fabs";
					case 0xD9FA: return "fsqrt";
					case 0xD9FE: return "fsin";
					case 0xD9FF: return "fcos";
				}
				return null;
			}
			d.ModRM();
			int nExt = d.Reg & 7;
			switch (by)
			{
				// D8 operates on a 4-byte float in memory and DC on an 8-byte one, with the
				// operation taken from the reg field.
				case 0xD8: return s_fpuMem[nExt] + " " + d.RmOperand(4);
				case 0xDC: return s_fpuMem[nExt] + " " + d.RmOperand(8);
				case 0xD9:
				case 0xDD:
					{
						string[] names = { "fld", null, "fst", "fstp" };
						return nExt < 4 && names[nExt] != null ? names[nExt] + " " + d.RmOperand(by == 0xD9 ? 4 : 8) : null;
					}
				case 0xDF:
					return nExt == 5 ? "fild " + d.RmOperand(8) : nExt == 7 ? "fistp " + d.RmOperand(8) : null;
			}
			return null;
		}

		private static string Hex(long l)
		{
			// Negative values print as a minus sign and the magnitude in hex, for example -8 as
			// -0x8.
			return l < 0 ? string.Format("-0x{0:X}", -l) : string.Format("0x{0:X}", l);
		}
	}
}
