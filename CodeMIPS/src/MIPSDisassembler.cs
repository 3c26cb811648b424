using System;
using System.Text;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CodeMIPS
{
    /// <summary>
    /// This class provides the functionality to disassemble instructions.
    /// </summary>
    public abstract class MIPSDisassembler
    {
        #region methods

        /// <summary>
        /// Disassembles an instruction code into a readable representation. 
        /// </summary>
        /// <param name="uiInstruction">instruction code</param>
        /// <param name="uiStartAddress">where the instruction is located, needed for jumps</param>
        /// <param name="sb">where the readable representation of the Instruction should be written to</param>
        /// <param name="isaCodeGenerator">ISA Code Generator, Instruction Set Architecture, what has been specified in the DeviceId-Object</param>
        /// <returns>false iff instruction is invalid</returns>
        public static bool DisassembleInstruction(UInt32 uiInstruction, UInt32 uiStartAddress, StringBuilder sb, ISA isaCodeGenerator)
        {
            // Stays 0 unless a case sets it, and the check at the end treats 0 as unsupported. A
            // new case that breaks without assigning flags would always be reported incompatible.
            // The method returns true only for NOP or after that check passes. An unknown encoding
            // returns false with sb untouched; an unsupported one returns false with text
            // appended.
            ISA isaInstruction = 0;

            // determines if we have NOP to shift out
            if (uiInstruction == MIPS.MIPS_NOP)
            {
                sb.Append("NOP");
                return true;
            }

            //    op:     31->26  opcode
            //    rs:     25->21  base   fmt    vector
            //    rt:     20->16  ft     hint   /         bc
            //    rd:          15->11    fs     /         /
            //    sa:               10->6    fd     /         nd   e   tf
            //    function:              5->0     td     cofun     tcc  fcc  BCF  1   tcf
            //
            //    immediate:    15->0
            //    target:    25->0
            byte op = (byte)BitHelper.GetBits(uiInstruction, 26, 6);
            // rs, rt and rd are 5 bits wide, so they stay within 0..31. The register renaming at
            // the end relies on that range.
            byte rs = (byte)BitHelper.GetBits(uiInstruction, 21, 5);
            byte rt = (byte)BitHelper.GetBits(uiInstruction, 16, 5);
            UInt16 immediateU = (UInt16)BitHelper.GetBits(uiInstruction, 0, 16);
            // Casting through Int16 sign-extends the 16-bit field. 0x7FFF stays 32767, 0xFFFF
            // becomes -1 and 0x8000 becomes -32768. Cases that print the immediate in decimal use
            // this value.
            Int32 immediateS = (Int16)immediateU;
            // target is 26 bits, range 0..0x3FFFFFF.
            UInt32 target = BitHelper.GetBits(uiInstruction, 0, 26);
            byte rd = (byte)BitHelper.GetBits(uiInstruction, 11, 5);
            byte sa = (byte)BitHelper.GetBits(uiInstruction, 6, 5);
            byte function = (byte)BitHelper.GetBits(uiInstruction, 0, 6);

            // Each case must either assign isaInstruction and break to the common check, or return
            // false for an unknown encoding. Returning true from inside a case would bypass both
            // the ISA check and the renaming.
            switch (op) // Instruction types: J, I, R
            {
                case 0: // R
                    // When op is 0, function (bits 0..5) selects the operation.
                    switch (function)
                    {
                        case 0: // 000000  rt 	rd 	sa 	000  00 	SLL rd, rt, sa
                            sb.AppendFormat("SLL    \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 1: // 0000001  rs 00 	rd 	cc 0 	tf 	001
                            {
                                // cc is bits 18..20 and is printed only when non-zero, so
                                // condition code 0 gives the two-operand form. Bit 16 is the tf
                                // bit: 0 prints MOVF, 1 prints MOVT.
                                byte cc = (byte)BitHelper.GetBits(uiInstruction, 18, 3);
                                string sFCC = string.Empty;
                                if (0 != cc)
                                    sFCC = string.Format(", {0:D}", cc);

                                if (0 == (byte)BitHelper.GetBit(uiInstruction, 16))
                                    sb.AppendFormat("MOVF   \t${0:D}, ${1:D}{2}", rd, rs, sFCC);
                                else
                                    sb.AppendFormat("MOVT   \t${0:D}, ${1:D}{2}", rd, rs, sFCC);
                                // This integer move on an FP condition code carries MISA_FP as
                                // well, so a generator with only the FP flag also accepts it.
                                isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                break;
                            }
                        case 2: // 000000  26 00   rt 	rd 	sa 	000  00 	SRL rd, rt, sa
                            sb.AppendFormat("SRL    \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 3: // 000000  00 00   rt 	rd 	sa 	000  11 	SRA rd, rt, sa
                            sb.AppendFormat("SRA    \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 4: // 000000  rs 	rt 	rd 	00 00 	000  100 	SLLV rd, rt, rs
                            sb.AppendFormat("SLLV   \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 6: // 000000  rs 	rt 	rd 	00 00 	000  110 	SRLV rd, rt, rs
                            sb.AppendFormat("SRLV   \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 7: // 000000  rs 	rt 	rd 	00 00 	000  111 	SRAV rd, rt, rs
                            sb.AppendFormat("SRAV   \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 8: // 000000  rs 	rt 00 	rd 00 	00 00 	000  000 	JR rs
                            sb.AppendFormat("JR     \t${0:D}", rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 9: // 000000  rs 00   rd 	hint 	00 00 	000  001 	JALR rd, rs
                            sb.AppendFormat("JALR   \t${0:D}, ${1:D}", rd, rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 10: // 000000  rs 	rt 	rd 	00 00 	000  010 	MOVZ rd, rs, rt
                            sb.AppendFormat("MOVZ   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_32 | ISA.MISA_IV;
                            break;
                        case 11: // 000000  rs 	rt 	rd 	00 00 	000  011 	MOVN rd, rs, rt
                            sb.AppendFormat("MOVN   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_32 | ISA.MISA_IV;
                            break;
                        case 12: // 000000  code 		000  01 	SYSCALL
                            {
                                // The 20-bit code sits in bits 6..25, between the function field
                                // and the opcode, and is printed in hex.
                                UInt32 code = BitHelper.GetBits(uiInstruction, 6, 20);
                                sb.AppendFormat("SYSCALL\t0x{0:X}", code);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            }
                            break;
                        case 13: // 000000  code 		000  101 	BREAK
                            {
                                UInt32 code = BitHelper.GetBits(uiInstruction, 6, 20);
                                sb.AppendFormat("BREAK  \t0x{0:X}", code);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            }
                            break;
                        case 15: // 000000  0... 		stype 	001  111 	SYNC
                            {
                                // stype shares the sa position, bits 6..10.
                                byte stype = (byte)BitHelper.GetBits(uiInstruction, 6, 5);
                                sb.AppendFormat("SYNC   \t0x{0:X}", stype);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 16: // 000000  00 00   rd 	00 00 	00 00 	010  000 	MFHI rd
                            sb.AppendFormat("MFHI   \t${0:D}", rd);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 17: // 0000001  rs 		0000 0000 00		010 001 	MTHI rs
                            sb.AppendFormat("MTHI   \t${0:D}", rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 18: // 0000001  00 00   000 	rd 00	0000 0000 00		010  010 	MFLO rd
                            sb.AppendFormat("MFLO   \t${0:D}", rd);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 19: // 000000  rs 		0000 0000 00		010  011 	MTLO rs
                            sb.AppendFormat("MTLO   \t${0:D}", rs);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 20: // 000000  rs 	rt 	rd 	00 00 	000  100 	DSLLV rd, rt, rs
                            sb.AppendFormat("DSLLV  \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            // The 64-bit variants are flagged MISA_III | MISA_64. The final check
                            // rejects them for a generator whose set shares neither flag.
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 22: // 000000  rs 	rt 	rd 	00 00 	000  110 	DSRLV rd, rt, rs
                            sb.AppendFormat("DSRLV  \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 23: // 000000  rs 	rt 	rd 	00 00 	000  111 	DSRAV rd, rt, rs
                            sb.AppendFormat("DSRAV  \t${0:D}, ${1:D}, ${2:D}", rd, rt, rs);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 24: // 000000  rs 	rt 	00 00 	000  000 	011  000 	MULT rs, rt
                            sb.AppendFormat("MULT   \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 25: // 000000  rs 	rt 	00 00 	000  000 	011  001 	MULTU rs, rt
                            sb.AppendFormat("MULTU  \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 26: // 000000  rs 	rt 	0000 0000 00		011  010 	DIV rs, rt
                            sb.AppendFormat("DIV    \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 27: // 000000  rs 	rt 	0000 0000 00		011  011 	DIVU rs, rt
                            sb.AppendFormat("DIVU   \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 28: // 000000  rs 	rt 	00 00 	000  00 	000  11 	100 	DMULT rs, rt
                            sb.AppendFormat("DMULT  \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 29: // 000000  rs 	rt 	00 00 	000  00 	000  11 	101 	DMULTU rs, rt
                            sb.AppendFormat("DMULTU \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 30: // 000000  rs 	rt 	0000 0000 00		011  110 	DDIV rs, rt
                            sb.AppendFormat("DDIV   \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 31: // 000000  rs 	rt 	0000 0000 00		011  111 	DDIVU rs, rt
                            sb.AppendFormat("DDIVU  \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 32: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  000 	ADD rd, rs, rt
                            sb.AppendFormat("ADD    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 33: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  001 	ADDU rd, rs, rt
                            sb.AppendFormat("ADDU   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 34: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  010 	SUB rd, rs, rt
                            sb.AppendFormat("SUB    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 35: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  011 	SUBU rd, rs, rt
                            sb.AppendFormat("SUBU   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 36: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  100 	AND rd, rs, rt
                            sb.AppendFormat("AND    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 37: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  101 	OR rd, rs, rt
                            sb.AppendFormat("OR     \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 38: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  110 	XOR rd, rs, rt
                            sb.AppendFormat("XOR    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 39: // 000000  rs 	rt 	rd 	00 00 	000  10 	000  111 	NOR rd, rs, rt
                            sb.AppendFormat("NOR    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 42: // 000000  rs 	rt 	rd 	00 00 	000  10 	101  010 	SLT rd, rs, rt
                            sb.AppendFormat("SLT    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 43: // 000000  rs 	rt 	rd 	00 00 	000  10 	101  011 	SLTU rd, rs, rt
                            sb.AppendFormat("SLTU   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 44: //000000  rs 	rt 	rd 	00 00 	000  10 	010  100 	DADD rd, rs, rt
                            sb.AppendFormat("DADD   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 45: //000000  rs 	rt 	rd 	00 00 	000  10 	010  101 	DADDU rd, rs, rt
                            sb.AppendFormat("DADDU  \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 46: // 000000  rs 	rt 	rd 	00 00 	000  10 	010  110 	DSUB rd, rs, rt
                            sb.AppendFormat("DSUB   \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 47: // 000000  rs 	rt 	rd 	00 00 	000  10 	010  111 	DSUBU rd, rs, rt
                            sb.AppendFormat("DSUBU  \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 48: // 000000  rs 	rt 	code 00 00 	000  11 	000  000 	TGE rs, rt
                            {
                                // Trap instructions carry a 10-bit code in bits 6..15, overlapping
                                // rd and sa. It is printed as a third hex operand.
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TGE    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 49: // 000000  rs 	rt 	code 00 00 	000  11 	000  001 	TGEU rs, rt
                            {
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TGEU   \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 50: // 000000  rs 	rt 	code 00 00 	000  11 	000  010 	TLT rs, rt
                            {
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TLT    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 51: // 000000  rs 	rt 	code 00 00 	000  11 	000  011 	TLTU rs, rt
                            {
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TLTU   \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 52: // 000000  rs 	rt 	code 00 00 	000  11 	000  100 	TEQ rs, rt
                            {
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TEQ    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        case 54: // 000000  rs 	rt 	code 00 00 	000  11 	000  110 	TNE rs, rt
                            {
                                UInt16 code = (UInt16)BitHelper.GetBits(uiInstruction, 6, 10);
                                sb.AppendFormat("TNE    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, code);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                            }
                            break;
                        // sa is printed as stored, 0..31. The 32 variants below print the same
                        // field without adding 32, e.g. DSLL32 with sa 4 prints 4.
                        case 56: // 000000  00 00    rs 	sa 	000  00 	000  111 	DSLL rd, rt, sa
                            sb.AppendFormat("DSLL   \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 58: // 000000  00 00   rs 	sa 	000  00 	010  111 	DSRL rd, rt, sa
                            sb.AppendFormat("DSRL   \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 59: // 000000  00 00   rs 	sa 	000  00 	000  111 	DSRA rd, rt, sa
                            sb.AppendFormat("DSRA   \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 60: // 000000  00 00   rs 	sa 	000  00 	111  100 	DSLL32 rd, rt, sa
                            sb.AppendFormat("DSLL32 \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 62: // 000000  00 00   rs 	sa 	000  00 	111  110 	DSRL32 rd, rt, sa
                            sb.AppendFormat("DSRL32 \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 63: // 000000  00 00   rs 	sa 	000  00 	111  111 	DSRA32 rd, rt, sa
                            sb.AppendFormat("DSRA32 \t${0:D}, ${1:D}, {2:D}", rd, rt, sa);
                            isaInstruction = ISA.MISA_III | ISA.MISA_64;
                            break;
                        default:
                            // Unknown function codes return false before anything is appended, so
                            // sb is left as the caller passed it.
                            return false;
                    }
                    break;
                case 1: // I
                    {
                        // The offset counts words, so the sign-extended value is shifted left by 2
                        // and added to the address of the next instruction. Example: immediateU 0x0003
                        // gives 12 and a target of uiStartAddress + 16. immediateU 0xFFFF sign-extends
                        // to -1 and gives -4, so the target is uiStartAddress itself.
                        Int32 immedeateShift = immediateS << 2;
                        // uiStartAddress + 4 is unsigned 32-bit addition and wraps. Widening to
                        // Int64 before adding lets a negative offset subtract, and the final cast
                        // brings the sum back to 32 bits. Example: start 0 with offset -4 gives
                        // 0xFFFFFFFC.
                        UInt32 PC = (UInt32)((Int64)(uiStartAddress + 4) + immedeateShift);
                        // For op 1 the rt field selects the operation instead of naming a
                        // register. Branches print the computed target; traps print the immediate
                        // unsigned in hex.
                        switch (rt)
                        {
                            case 0: // 000001  rs 00 	addr 000  00 	BLTZ rs, offset
                                sb.AppendFormat("BLTZ   \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            case 1: // 000001  rs 00     addr 000  001  BGEZ rs, offset
                                sb.AppendFormat("BGEZ   \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            case 8: // 000001  rs 01 	000 		1000 	TGEI rs,immediate
                                sb.AppendFormat("TGEI   \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 9: // 000001  rs 01 	000 		1001 	TGEIU rs,immediate
                                sb.AppendFormat("TGEIU  \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 10: // 000001  rs 01 	000 		1010 	TLTI rs,immediate
                                sb.AppendFormat("TLTI   \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 11: // 000001  rs 01 	000 		1011 	TLTIU rs,immediate
                                sb.AppendFormat("TLTIU  \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 12: // 000001  rs 01 	000 		1100 	TEQI rs,immediate
                                sb.AppendFormat("TEQI   \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 14: // 000001  rs 01 	0000 0000 0000  	1110 	TNEI rs,immediate
                                sb.AppendFormat("TNEI   \t${0:D}, 0x{1:X}", rs, immediateU);
                                isaInstruction = ISA.MISA_II | ISA.MISA_32;
                                break;
                            case 16: // 000001  rs 01 	offset 		1000 	BLTZAL rs,nump
                                sb.AppendFormat("BLTZAL \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            case 17: // 000001  rs 01 	offset 		1001 	BGEZAL rs,nump
                                sb.AppendFormat("BGEZAL \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            default: // NO VALID INSTRUCTION
                                return false;
                        }
                        break;
                    }
                case 2: // J 000010 instr_index 	J target
                    // target is printed as the bare 26-bit instr_index field. It is not shifted
                    // and not combined with uiStartAddress, so a field of 0x10 prints as 0x10.
                    sb.AppendFormat("J      \t0x{0:X}", target);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 3: // J 000011 instr_index 	JAL target
                    sb.AppendFormat("JAL    \t0x{0:X}", target);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    {
                        // Same target calculation as for op 1. Word offset times 4, added to
                        // uiStartAddress + 4, e.g. immediateU 0x0003 from start 0x100 gives 0x110.
                        Int32 immedeateShift = immediateS << 2;
                        UInt32 PC = (UInt32)((Int64)(uiStartAddress + 4) + immedeateShift);
                        // The outer labels already limit op to 4..7, so every path here assigns
                        // isaInstruction.
                        switch (op) // I
                        {
                            case 4: // PC 000100 rs 	rt 	offset B offset
                                // 000100  00000 	00000    offset  B
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                // With both registers 0 the comparison is always equal, so the
                                // branch is printed as the shorter B with only the target.
                                if (rs == 0 && rt == 0)
                                    sb.AppendFormat("B      \t0x{0:X}", PC);
                                else
                                    sb.AppendFormat("BEQ    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, PC);
                                break;
                            case 5: // 000101 	rs 	rt 	offset 	BNE rs, rt, offset
                                sb.AppendFormat("BNE    \t${0:D}, ${1:D}, 0x{2:X}", rs, rt, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            case 6: // 000110 	rs 	00000 	offset 	BLEZ rs, offset
                                sb.AppendFormat("BLEZ   \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                            case 7: // 000111 	rs 	00000 	offset 	BGTZ rs, offset
                                sb.AppendFormat("BGTZ   \t${0:D}, 0x{1:X}", rs, PC);
                                isaInstruction = ISA.MISA_I | ISA.MISA_32;
                                break;
                        }
                        break;
                    }
                // ADDI, ADDIU, SLTI and SLTIU print the immediate signed in decimal. ANDI, ORI and
                // XORI print the zero-extended field in hex. For example, a field of 0xFFFF prints
                // as -1 for ADDIU but as 0xFFFF for ORI.
                case 8: //  	001000 	rs 	rt 	immediate 	ADDI rt, rs, immediate
                    sb.AppendFormat("ADDI   \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 9: // 001001 	rs 	rt 	immediate 	ADDIU rt, rs, immediate
                    sb.AppendFormat("ADDIU  \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 10: // 001010 	rs 	rt 	immediate 	SLTI rt, rs, immediate
                    sb.AppendFormat("SLTI   \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 11: // 001011 	rs 	rt 	immediate 	SLTIU rt, rs, immediate
                    sb.AppendFormat("SLTIU  \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 12: // 001100 	rs 	rt 	immediate 	ANDI rt, rs, immediate
                    sb.AppendFormat("ANDI   \t${0:D}, ${1:D}, 0x{2:X}", rt, rs, immediateU);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 13: // 001101 	rs 	rt 	immediate 	ORI rt, rs, immediate
                    sb.AppendFormat("ORI    \t${0:D}, ${1:D}, 0x{2:X}", rt, rs, immediateU);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 14: // 001110 	rs 	rt 	immediate 	XORI rt, rs, immediate
                    sb.AppendFormat("XORI   \t${0:D}, ${1:D}, 0x{2:X}", rt, rs, immediateU);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 15: // 001111 	00 00  	rt 	immediate 	LUI rt, immediate
                    // LUI formats the sign-extended value in hex. A field below 0x8000 prints as
                    // is, e.g. 0x1234. A field of 0x8000 or above prints with eight digits, e.g.
                    // 0x8000 prints as 0xFFFF8000.
                    sb.AppendFormat("LUI    \t${0:D}, 0x{1:X}", rt, immediateS);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 16: // CP0
                    {
                        // rfs is taken from the same bits as rd. sel (bits 0..2) is printed in hex
                        // without a prefix and left out when 0, giving e.g. "MFC0 $8, $15" or
                        // "MFC0 $8, $15, 1".
                        byte rfs = (byte)BitHelper.GetBits(uiInstruction, 11, 5);
                        byte sel = (byte)BitHelper.GetBits(uiInstruction, 0, 3);
                        String strSel = String.Empty;
                        if (sel != 0)
                            strSel = String.Format(", {0:X}", sel);

                        // Here rs acts as a sub-opcode. Values 0x10..0x1F all have the top bit set
                        // and pass decoding on to the function field.
                        switch (rs)
                        {
                            case 0x0: // 0100 0000 001 	rt 	rd 00 	0000 0 	sel
                                sb.AppendFormat("MFC0   \t${0:D}, ${1:D}{2}", rt, rfs, strSel);
                                isaInstruction = ISA.MISA_32;
                                break;
                            case 0x1: // 0100 0000 001 	rt 	rd 00 	0000 0 	sel
                                sb.AppendFormat("DMFC0  \t${0:D}, ${1:D}{2}", rt, rfs, strSel);
                                isaInstruction = ISA.MISA_64;
                                break;
                            case 0x4: // 0100 0000 1 	rt 	rd 00 	0000 0 	sel
                                sb.AppendFormat("MTC0   \t${0:D}, ${1:D}{2}", rt, rfs, strSel);
                                isaInstruction = ISA.MISA_32;
                                break;
                            case 0x5: // 0100 0000 1 	rt 	rd 00 	0000 0 	sel
                                sb.AppendFormat("DMTC0  \t${0:D}, ${1:D}{2}", rt, rfs, strSel);
                                isaInstruction = ISA.MISA_64;
                                break;
                            case 0x10: // 	0100 0010 1 	0 	0000 0000 0000 0000 000 	011  000 	ERET
                            case 0x11: // 	0100 0010 1 	0 	0000 0000 0000 0000 000 	011  001 	C0
                            case 0x12: // 	0100 0010 1 	0 	0000 0000 0000 0000 000 	011  010 	C0
                            case 0x13:
                            case 0x14:
                            case 0x15:
                            case 0x16:
                            case 0x17:
                            case 0x18:
                            case 0x19:
                            case 0x1a:
                            case 0x1b:
                            case 0x1c:
                            case 0x1d:
                            case 0x1e:
                            case 0x1f:
                                // function 0x1F has its own label, but it returns false just like
                                // default.
                                switch (function)
                                {
                                    case 0x01:
                                        sb.Append("TLBR");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    case 0x02:
                                        sb.Append("TLBWI");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    case 0x06:
                                        sb.Append("TLBWR");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    case 0x08:
                                        sb.Append("TLBP");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    case 0x18:
                                        sb.Append("ERET");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    case 0x1F:
                                        return false;
                                    case 0x20:
                                        sb.Append("WAIT");
                                        isaInstruction = ISA.MISA_32;
                                        break;
                                    default: // other function codes --> no instruction existing
                                        return false;
                                }
                                break;
                            default:
                                return false;
                        }
                    }
                    break;
                // For coprocessor 1, rs holds the fmt or move sub-code. The general-register moves
                // print rt as $n and the FPU register, taken from the rd position, as $fn.
                case 17: // FP
                    switch (rs)
                    {
                        case 0x0: // 	0100 0100 000 	rt 	fs 	000 0000 0000 	MFC1 rt, fs
                            sb.AppendFormat("MFC1   \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 0x01: // 	0100 0100 001 	rt 	fs 	000 0000 0000 	DMFC1 rt, fs
                            sb.AppendFormat("DMFC1  \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 0x02: // 	0100 0100 010 	rt 	fs 	000 0000 0000 	CFC1 rt, fs
                            sb.AppendFormat("CFC1   \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 0x04: // 0100 0100 100 	rt 	fs 	000 0000 0000 	MTC1 rt, fs
                            sb.AppendFormat("MTC1   \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 0x05: // 0100 0100 101 	rt 	fs 	000 0000 0000 	DMTC1 rt, fs
                            sb.AppendFormat("DMTC1  \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                            break;
                        case 0x06: // 0100 0100 110 	rt 	fs 	000 0000 0000 	CTC1 rt, fs
                            sb.AppendFormat("CTC1   \t${0:D}, $f{1:D}", rt, rd);
                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                            break;
                        case 0x08:
                            {
                                // nd is read as two bits, 16..17. Only values 0 (BC1F) and 1
                                // (BC1T) are accepted; 2 and 3 return false. cc is bits 18..20 and
                                // is written as "cc, " before the target only when non-zero.
                                byte nd = (byte)BitHelper.GetBits(uiInstruction, 16, 2);
                                byte cc = (byte)BitHelper.GetBits(uiInstruction, 18, 3);
                                String strCc = String.Empty;
                                if (cc != 0)
                                    strCc = String.Format("{0:D}, ", cc);

                                // Same target calculation as the integer branches. Word offset
                                // shifted by 2, added to uiStartAddress + 4, and printed in hex.
                                Int32 immedeateShift = immediateS << 2;
                                UInt32 nump = (UInt32)((Int64)(uiStartAddress + 4) + immedeateShift);

                                switch (nd) // 0100 0101 000 	cc nd tf offset (0010 01 nd = ..llll) 	BC1F cc, offset
                                {
                                    case 0x0: // 0100 0101 000 	cc 000 	0 offset 	BC1F cc, offset
                                        sb.AppendFormat("BC1F   \t{0}0x{1:X}", strCc, nump);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                        break;
                                    case 0x1: // 0100 0101 000 	cc 000 	1 		offset 	BC1T cc, offset
                                        sb.AppendFormat("BC1T   \t{0}0x{1:X}", strCc, nump);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                        break;
                                    default: // not applying validity for nd overview tab 7.30
                                        return false;
                                }
                                break;
                            }
                        case 0x10: // S
                        case 0x11: // D
                            {
                                String strFmt = String.Empty;
                                if (rs == 16) // FP = Single
                                    strFmt = ".S";
                                else if (rs == 17)  // FP = Double
                                    strFmt = ".D";
                                else
                                    return false;

                                // Operands come from the R-type positions: fd is the sa field, fs
                                // the rd field and ft the rt field, printed in that order.
                                switch (function)
                                {
                                    case 0: // 	0100 0110 01x 	ft 	fs fd ..0000 	ADD.fmt fd, fs, ft
                                        sb.AppendFormat("ADD{0}  \t$f{1:D}, $f{2:D}, $f{3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 1: // 	0100 0110 01x 	ft 	fs 	fd ..0001	SUB.fmt fd, fs, ft
                                        sb.AppendFormat("SUB{0}  \t$f{1:D}, $f{2:D}, $f{3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 2: // 	0100 0110 01x 	ft 	fs 	fd ..0010 	MUL.fmt fd, fs, ft
                                        sb.AppendFormat("MUL{0}  \t$f{1:D}, $f{2:D}, $f{3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 3: // 	0100 0110 01x 	ft 	fs 	fd ..0011 	DIV.fmt fd, fs, ft
                                        sb.AppendFormat("DIV{0}  \t$f{1:D}, $f{2:D}, $f{3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 4: // 	0100 0110 0x1  	00000 fs 	fd ..0100 SQRT.fmt fd, fs
                                        sb.AppendFormat("SQRT{0} \t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                                        break;
                                    case 5: // 	0100 0110 0x1 	00000 	fs 	fd ..0101 ABS.fmt fd, fs
                                        sb.AppendFormat("ABS{0}  \t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 6: // 	0100 0110 0x1 	00000 	fs 	fd ..0110 MOV.fmt fd, fs
                                        sb.AppendFormat("MOV{0}  \t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 7: // 	0100 0110 0x1 	00000 	fs 	fd ..0111 NEG.fmt fd, fs
                                        sb.AppendFormat("NEG{0}  \t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 8: // 	0100 0110 0x1 	00000 	fs 	fd ..1000 ROUND.L.fmt fd, fs
                                        sb.AppendFormat("ROUND.L{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 9: // 	0100 0110 0x1 	00000 	fs 	fd ..1001 TRUNC.L.fmt fd, fs
                                        sb.AppendFormat("TRUNC.L{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 10: // 	0100 0110 0x1 	00000 	fs 	fd ..1010 CEIL.L.fmt fd, fs
                                        sb.AppendFormat("CEIL.L{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 11: // 	0100 0110 0x1 	00000 	fs 	fd ..1011 FLOOR.L.fmt fd, fs
                                        sb.AppendFormat("FLOOR.L{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 12: // 	0100 0110 0x1 	00000 	fs 	fd ..1100 ROUND.W.fmt fd, fs
                                        sb.AppendFormat("ROUND.W{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                                        break;
                                    case 13: // 	0100 0110 0x1 	00000 	fs 	fd ..1101 TRUNC.W.fmt fd, fs
                                        sb.AppendFormat("TRUNC.W{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                                        break;
                                    case 14: // 	0100 0110 0x1 	00000 	fs 	fd ..1110 CEIL.W.fmt fd, fs
                                        sb.AppendFormat("CEIL.W{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                                        break;
                                    case 15: // 	0100 0110 0x1 	00000 	fs 	fd ..1111 FLOOR.W.fmt fd, fs
                                        sb.AppendFormat("FLOOR.W{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                                        break;
                                    case 17: // 	0100 0110 0x1 	cc tf 	fs 	fd 010001 MOVT.fmt fd, fs, cc
                                        {
                                            byte tf = (byte)BitHelper.GetBit(uiInstruction, 16);
                                            byte cc = (byte)BitHelper.GetBits(uiInstruction, 18, 3);
                                            String strCc = String.Empty;
                                            if (0 != cc)
                                                strCc = String.Format(", {0:D}", cc);

                                            if (1 == tf)
                                                sb.AppendFormat("MOVT{0} \t$f{1:D}, $f{2:D}{3} ", strFmt, sa, rd, strCc);
                                            else
                                                sb.AppendFormat("MOVF{0} \t$f{1:D}, $f{2:D}{3}", strFmt, sa, rd, strCc);
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                            break;
                                        }
                                    case 18: // 	0100 0110 0x1 	00000 	fs 	fd 010010 MOVZ.fmt fd, fs, rt
                                        sb.AppendFormat("MOVZ{0} \t$f{1:D}, $f{2:D}, ${3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                        break;
                                    case 19: // 	0100 0110 0x1 	00000 	fs 	fd 010011 MOVN.fmt fd, fs, rt
                                        sb.AppendFormat("MOVN{0} \t$f{1:D}, $f{2:D}, ${3:D}", strFmt, sa, rd, rt);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                        break;
                                    case 21: // 	0100 0110 0x1 	00000 	fs 	fd 010101 RECIP.fmt fd, fs
                                        sb.AppendFormat("RECIP{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                        break;
                                    case 22: // 	0100 0110 0x1 	00000 	fs 	fd 010110 RSQRT.fmt fd, fs
                                        sb.AppendFormat("RSQRT{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                        break;
                                    case 32: // 	0100 0110 100 	00000 	fs 	fd 100000	CVT.S.fmt fd, fs
                                        // CVT.S is accepted only with fmt D, and CVT.D below only
                                        // with fmt S. Converting a format to itself returns false
                                        // with nothing written.
                                        if (rs == 17) // D
                                        {
                                            sb.AppendFormat("CVT.S{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        }
                                        else
                                            return false;
                                        break;
                                    case 33: // 	0100 0110 101 	00000 	fs 	fd 100001	CVT.D.fmt fd, fs
                                        if (rs == 16) // S
                                        {
                                            sb.AppendFormat("CVT.D{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        }
                                        else
                                            return false;
                                        break;
                                    case 36: // 	0100 0110 100 	00000 	fs 	fd 100100	CVT.W.fmt fd, fs
                                        sb.AppendFormat("CVT.W{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        break;
                                    case 37: // 	0100 0110 101 	00000 	fs 	fd 100101	CVT.L.fmt fd, fs
                                        sb.AppendFormat("CVT.L{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 48: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0000 C.F.fmt fs, ft
                                    case 49: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0001 C.UN.fmt fs, ft
                                    case 50: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0010 C.EQ.fmt fs, ft
                                    case 51: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0011 C.UEQ.fmt fs, ft
                                    case 52: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0100 C.OLT.fmt fs, ft
                                    case 53: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0101 C.ULT.fmt fs, ft
                                    case 54: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0110 C.OLE.fmt fs, ft
                                    case 55: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0111 C.ULE.fmt fs, ft
                                    case 56: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1000 C.SF.fmt fs, ft
                                    case 57: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1001 C.NGLE.fmt fs, ft
                                    case 58: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1010 C.SEQ.fmt fs, ft
                                    case 59: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1011 C.NGL.fmt fs, ft
                                    case 60: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1100 C.LT.fmt fs, ft
                                    case 61: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1101 C.NGE.fmt fs, ft
                                    case 62: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1110 C.LE.fmt fs, ft
                                    case 63: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1111 C.NGT.fmt fs, ft
                                        {
                                            #region compare instructions

                                            // Compares take cc from bits 8..10. A non-zero cc
                                            // requires the MISA_IV flag and is printed before the
                                            // operands; cc 0 requires only MISA_I. The same
                                            // compare can therefore be accepted or rejected by a
                                            // generator depending on cc alone.
                                            byte cc = (byte)BitHelper.GetBits(uiInstruction, 8, 3);
                                            String strCc = String.Empty;
                                            if (cc != 0)
                                            {
                                                isaInstruction = ISA.MISA_FP | ISA.MISA_32 | ISA.MISA_IV;
                                                strCc = String.Format("{0:D}, ", cc);
                                            }
                                            else
                                            {
                                                isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                            }

                                            // The outer labels already limit function to 48..63,
                                            // so each label below matches one of them.
                                            switch (function)
                                            {
                                                case 48: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0000 C.F.fmt fs, ft
                                                    sb.AppendFormat("C.F{0}  \t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 49: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0001 C.UN.fmt fs, ft
                                                    sb.AppendFormat("C.UN{0} \t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 50: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0010 C.EQ.fmt fs, ft
                                                    sb.AppendFormat("C.EQ{0} \t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 51: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0011 C.UEQ.fmt fs, ft
                                                    sb.AppendFormat("C.UEQ{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 52: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0100 C.OLT.fmt fs, ft
                                                    sb.AppendFormat("C.OLT{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 53: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0101 C.ULT.fmt fs, ft
                                                    sb.AppendFormat("C.ULT{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 54: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0110 C.OLE.fmt fs, ft
                                                    sb.AppendFormat("C.OLE{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 55: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..0111 C.ULE.fmt fs, ft
                                                    sb.AppendFormat("C.ULE{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 56: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1000 C.SF.fmt fs, ft
                                                    sb.AppendFormat("C.SF{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 57: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1001 C.NGLE.fmt fs, ft
                                                    sb.AppendFormat("C.NGLE{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 58: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1010 C.SEQ.fmt fs, ft
                                                    sb.AppendFormat("C.SEQ{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 59: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1011 C.NGL.fmt fs, ft
                                                    sb.AppendFormat("C.NGL{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 60: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1100 C.LT.fmt fs, ft
                                                    sb.AppendFormat("C.LT{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 61: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1101 C.NGE.fmt fs, ft
                                                    sb.AppendFormat("C.NGE{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 62: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1110 C.LE.fmt fs, ft
                                                    sb.AppendFormat("C.LE{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                case 63: // 	0100 0110 x...	ft 	fs 	cc FC 11 ..1111 C.NGT.fmt fs, ft
                                                    sb.AppendFormat("C.NGT{0}\t{1}$f{2:D}, $f{3:D}", strFmt, strCc, rd, rt);
                                                    break;
                                                default: // no valid instruction
                                                    return false;
                                            }

                                            #endregion compare instructions
                                        }
                                        break;
                                    default: // invalid instruction
                                        return false;
                                }
                            }
                            break;
                        case 0x14: // W
                        case 0x15: // L
                            {
                                String strFmt = String.Empty;
                                // Formats W (20) and L (21) support only the two conversions
                                // below. L carries the 64-bit flags, W the 32-bit ones.
                                if (rs == 20)
                                    strFmt = ".W";
                                else if (rs == 21)
                                    strFmt = ".L";
                                else
                                    return false;

                                switch (function)
                                {
                                    case 32: // 	0100 0110 ....	00000 	fs 	fd 100000 	CVT.S.fmt fd, fs fmt W=20 / L=21
                                        sb.AppendFormat("CVT.S{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        if (rs == 0x14)
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        if (rs == 0x15)
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    case 33: // 	0100 0110 ....	00000 	fs 	fd 100001 	CVT.D.fmt fd, fs fmt W=20 / L=21
                                        sb.AppendFormat("CVT.D{0}\t$f{1:D}, $f{2:D}", strFmt, sa, rd);
                                        if (rs == 0x14)
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                                        if (rs == 0x15)
                                            isaInstruction = ISA.MISA_FP | ISA.MISA_III | ISA.MISA_64;
                                        break;
                                    default: // no valid instruction
                                        return false;
                                }
                            }
                            break;
                        default: // no valid instruction
                            return false;
                    }
                    break;
                case 19: // FP
                    {
                        // Only bit 0 of function chooses .S or .D. Each pair of labels (0x20/0x21
                        // and so on) prints the same mnemonic with a different suffix.
                        byte fmt = (byte)BitHelper.GetBit(uiInstruction, 0);
                        String strFmt = ".S";
                        if (1 == fmt)
                            strFmt = ".D";

                        switch (function)
                        {
                            case 0x00: // 010011 base 	index 		CD 00 	fd 	100000 	LWXC1 fd, index(base)
                                // Indexed loads print fd from the sa field, then index (rt) and
                                // base (rs) in the form "index(base)". The stores below take fs
                                // from the rd field instead.
                                sb.AppendFormat("LWXC1\t$f{0:D}, ${1:D}(${2:D})", sa, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_V | ISA.MISA_64;
                                break;
                            case 0x01: // 010011 base 	index 		CD 00 	fd 	100001 	LDXC1 fd, index(base)
                                sb.AppendFormat("LDXC1\t$f{0:D}, ${1:D}(${2:D})", sa, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x05: // 010011 base 	index 		CD 00 	fd 	101000 	LUXC1 fd, index(base)
                                sb.AppendFormat("LUXC1\t$f{0:D}, ${1:D}(${2:D})", sa, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x08: // 010011 base 	index 		fs 	0 00 	001000   	SWXC1 fs, index(base)
                                sb.AppendFormat("SWXC1\t$f{0:D}, ${1:D}(${2:D})", rd, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x09: // 010011 base 	index 		fs 	0 00 	001001   	SDXC1 fs, index(base)
                                sb.AppendFormat("SDXC1\t$f{0:D}, ${1:D}(${2:D})", rd, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x0D: // 010011 base 	index fs 	0 00 	001101 	SUXC1 fs, index(base)
                                sb.AppendFormat("SUXC1\t$f{0:D}, ${1:D}(${2:D})", rd, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_V | ISA.MISA_64;
                                break;
                            case 0x0F: // 010011 base 	index 	hint 	0 00 	001111   	PREFX hint,index(base)
                                // The hint comes from the rd position and prints in hex, so the
                                // register renaming never touches it.
                                sb.AppendFormat("PREFX\t0x{0:X}, ${1:D}(${2:D})", rd, rt, rs);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x20: // 0100 11 fr 	ft 	fs 	fd 100 00x 	MADD.fmt fd, fr, fs, ft
                            case 0x21:
                                // fr comes from the rs field and is printed with a $r prefix,
                                // which the register renaming does not match.
                                sb.AppendFormat("MADD{0} \t$f{1:D}, $r{2:D}, $f{3:D}, $f{4:D}", strFmt, sa, rs, rd, rt);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x28: // 0100 11 fr 	ft 	fs 	fd 101 00x 	MSUB.fmt fd, fr, fs, ft
                            case 0x29:
                                sb.AppendFormat("MSUB{0} \t$f{1:D}, $r{2:D}, $f{3:D}, $f{4:D}", strFmt, sa, rs, rd, rt);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x30: // 0100 11 fr 	ft 	fs 	fd 110 00x 	NMADD.fmt fd, fr, fs, ft
                            case 0x31:
                                sb.AppendFormat("NMADD{0}\t$f{1:D}, $r{2:D}, $f{3:D}, $f{4:D}", strFmt, sa, rs, rd, rt);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            case 0x38: // 0100 11 fr 	ft 	fs 	fd 111 00x 	NMSUB.fmt fd, fr, fs, ft
                            case 0x39:
                                sb.AppendFormat("NMSUB{0}\t$f{1:D}, $r{2:D}, $f{3:D}, $f{4:D}", strFmt, sa, rs, rd, rt);
                                isaInstruction = ISA.MISA_FP | ISA.MISA_IV | ISA.MISA_64;
                                break;
                            default: // invalid instruction
                                return false;
                        }
                    }
                    break;
                case 24: // 	011000 	rs 	rt 	immediate
                    // DADDI and DADDIU print the immediate signed in decimal, like ADDI, but
                    // require the 64-bit flags.
                    sb.AppendFormat("DADDI  \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 25: // 	011001 	rs 	rt 	immediate
                    sb.AppendFormat("DADDIU \t${0:D}, ${1:D}, {2:D}", rt, rs, immediateS);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 26: // 	011010 	rs 	rt 	immediate
                    sb.AppendFormat("LDL    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 27: // 	011011 	rs 	rt 	immediate
                    sb.AppendFormat("LDR    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 28: // 011100 	rs 	rt 00 00 00 00 00 	000 000	MADD rs, rt
                    // For op 28 the function field selects the operation. SDBBP (63) has its own
                    // label but returns false like any unknown code.
                    switch (function)
                    {
                        case 0: // 011100 	rs 	rt 00 00 00 00 00 	000 000	MADD   rs, rt
                            sb.AppendFormat("MADD   \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 1: // MADDU Instruction      , Description: MADDU rs, rt
                            sb.AppendFormat("MADDU  \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 2: // 011100 	rs 	rt 	rd 	00 00 	000 	010 	MUL
                            sb.AppendFormat("MUL    \t${0:D}, ${1:D}, ${2:D}", rd, rs, rt);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 4: // MSUB Instruction       , Description: MSUB rs, rt
                            sb.AppendFormat("MSUB   \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 5: // MSUBU Instruction      , Description: MSUBU rs, rt
                            sb.AppendFormat("MSUBU  \t${0:D}, ${1:D}", rs, rt);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 32: // CLZ Instruction        , Description: CLZ rd, rs
                            sb.AppendFormat("CLZ    \t${0:D}, ${1:D}", rd, rs);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 33: // CLO Instruction        , Description: CLO rd, rs
                            sb.AppendFormat("CLO    \t${0:D}, ${1:D}", rd, rs);
                            isaInstruction = ISA.MISA_32;
                            break;
                        case 36: // DCLZ Instruction       , Description: DCLZ rd, rs
                            sb.AppendFormat("DCLZ   \t${0:D}, ${1:D}", rd, rs);
                            isaInstruction = ISA.MISA_64;
                            break;
                        case 37: // DCLO Instruction       , Description: DCLO rd, rs
                            sb.AppendFormat("DCLO   \t${0:D}, ${1:D}", rd, rs);
                            isaInstruction = ISA.MISA_64;
                            break;
                        case 63: // SDBBP Instruction      , Description: SDBBP code
                            return false;
                        default: // no valid instruction
                            return false;
                    }
                    break;
                case 32: // 100000 	base 	rt 	offset
                    // Load and store offsets print as the raw unsigned 16-bit field. A
                    // displacement of -4, for example, shows as 0xFFFC(base).
                    sb.AppendFormat("LB     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 33: // 100001 	base 	rt 	offset
                    sb.AppendFormat("LH     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 34: // 100010 	base 	rt 	offset
                    sb.AppendFormat("LWL    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 35: // 100011 	base 	rt 	offset
                    sb.AppendFormat("LW     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 36: // 100100 	base 	rt 	offset
                    sb.AppendFormat("LBU    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 37: // 100101 	base 	rt 	offset
                    sb.AppendFormat("LHU    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 38: // 100110 	base 	rt 	offset
                    sb.AppendFormat("LWR    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 39: // 100111 	base 	rt 	offset
                    sb.AppendFormat("LWU    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 40: // 101000 	base 	rt 	offset
                    sb.AppendFormat("SB     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 41: // 101001 	base 	rt 	offset
                    sb.AppendFormat("SH     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 42: // 101010 	base 	rt 	offset
                    sb.AppendFormat("SWL    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 43: // 101011 	base 	rt 	offset
                    sb.AppendFormat("SW     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 44: // 101100 	base 	rt 	offset
                    sb.AppendFormat("SDL    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 45: // 101101 	base 	rt 	offset
                    sb.AppendFormat("SDR    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 46: // 101110 	base 	rt 	offset
                    sb.AppendFormat("SWR    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_I | ISA.MISA_32;
                    break;
                case 47: // 101111 	base 	op 	offset
                    // CACHE Instruction      , Description: CACHE op, offset(base)
                    return false;
                case 48: // 110000 	base 	rt 	offset
                    sb.AppendFormat("LL     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_II | ISA.MISA_32;
                    break;
                case 49: // 110001 	base 	ft 	offset
                    // Here rt names an FPU register and is printed as $fn, so the register
                    // renaming does not apply to it.
                    sb.AppendFormat("LWC1   \t$f{0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                    break;
                case 51: // 110011 	base 	hint 	offset
                    // PREF prints the hint from the rt position in hex, so it is not renamed.
                    sb.AppendFormat("PREF   \t0x{0:X}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_32 | ISA.MISA_IV;
                    break;
                case 52: // 110100 	base 	rt 	offset
                    sb.AppendFormat("LLD    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 53: // 110101 	base 	ft 	offset
                    sb.AppendFormat("LDC1   \t$f{0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                    break;
                case 55: // 110111 	base 	rt 	offset
                    sb.AppendFormat("LD     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 56: // 111000 	base 	rt 	offset
                    sb.AppendFormat("SC     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_II | ISA.MISA_32;
                    break;
                case 57: // 111001 	base 	ft 	offset
                    sb.AppendFormat("SWC1   \t$f{0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_FP | ISA.MISA_I | ISA.MISA_32;
                    break;
                case 60: // 111100 	base 	rt 	offset
                    sb.AppendFormat("SCD    \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                case 61: // 111101 	base 	ft 	offset
                    sb.AppendFormat("SDC1   \t$f{0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_FP | ISA.MISA_II | ISA.MISA_32;
                    break;
                case 63: // 111111 	base 	rt 	offset
                    sb.AppendFormat("SD     \t${0:D}, 0x{1:X}(${2:D})", rt, immediateU, rs);
                    isaInstruction = ISA.MISA_III | ISA.MISA_64;
                    break;
                default:
                    return false;
            }

            // The check passes when the instruction shares at least one flag with the generator's
            // set; it does not need all of them. Nearly every entry carries MISA_32 or MISA_64, so
            // a generator that sets MISA_32 accepts every entry listing MISA_32, whatever its
            // other flags say. DSLLV, for example, is flagged MISA_III | MISA_64, so a generator
            // holding only MISA_I | MISA_32 rejects it. On rejection the mnemonic already written
            // stays in sb and the message is appended right after it, with no register renaming.
            if ((isaInstruction & isaCodeGenerator) == 0)
            {
                sb.Append("Incompatible Instruction");
                return false;
            }
            else
            {
                // ToString takes the whole builder, so any text the caller had in sb before this
                // call is renamed too and written back. Setting Length to 0 and appending keeps
                // the same StringBuilder instance the caller holds, so the result is seen through
                // that object.
                string build = ReplaceRegisterNames(sb.ToString());
                // Clearing Length instead of assigning a new builder keeps the caller's reference
                // valid for the renamed text.
                sb.Length = 0;
                sb.Append(build);
                return true;
            }
        }

        /// <summary>
        /// Takes a regularly disassembled instruction and replaces all register representations (i.e $31) with an 
        /// explanative name (i.e $ra). 
        /// <see>RegBank</see>
        /// </summary>
        /// <param name="stInstruction">disassembled instruction</param>
        /// <returns>new instruction where register RegName(i.e $31)-representations have been replaced with an explanative name (i.e $ra)</returns>
        public static string ReplaceRegisterNames(string stInstruction)
        {
            // Each Replace is a plain substring replacement, applied left to right over the whole
            // string. Register numbers are printed in decimal 0..31, so none of "$0", "$4", "$16",
            // "$17", "$23", "$25", "$29", "$30" or "$31" is a prefix of another printed register.
            // A rule added for "$1", "$2" or "$3" would also hit "$16" to "$31" and must come
            // after those rules. "$f" and "$r" operands are never matched because a letter follows
            // the $, and hex values are never matched because they carry no $.
            return stInstruction.Replace("$0", "$zero").Replace("$4", "$prm").Replace("$16", "$gp1").Replace(
                "$17", "$gp2").Replace("$25", "$gp").Replace("$23", "$ip").Replace("$29", "$sp").Replace("$30", "$fp").Replace("$31", "$ra");
        }

        #endregion
    }
}
