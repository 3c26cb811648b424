using System.Text;
using PELTELOR.ElreVia.CodeMIPS;
using Xunit;

namespace ElreVia.Tests.CodeGenerators
{
    /// <summary>The MIPS disassembler (019): encodings, the ISA check of the code generator, register names.</summary>
    public class MIPSTests
    {
        private const ISA Mips32 = ISA.MISA_I | ISA.MISA_32;

        [Fact]
        public void BuildReadsTheTargetSettingsAndShowsTheCodeAsDisassembly()
        {
            const string Program = "PROGRAM P\nVAR a : DINT; b : DINT; END_VAR\nIF a < b THEN a := b - a; END_IF;\nEND_PROGRAM\n";
            string st = ARM64Tests.Build("DEVICE MIPS\n" + Program);
            Assert.Contains("Build for MIPS: 1 POUs, 0 errors", st);
            // The frame of 132 bytes rounded to the default alignment of 8; $25 (gp) loaded over the relocated word.
            Assert.Contains("00010000    27BDFF78:\tADDIU  \t$sp, $sp, -136", st);
            Assert.Contains("00010018    04110002:\tBGEZAL \t$zero, 0x10024\n0001001C    00000000:\tNOP", st);
            Assert.Contains("relocation area 0 at +20", st);
            // IF a < b: SLT into $1, the branch to the end when it is 0, a NOP in its delay slot.
            Assert.Contains("00010030    0109082A:\tSLT    \t$1, $8, $9\n00010034    10200005:\tBEQ    \t$1, $zero, 0x1004C", st);
            Assert.Contains("SUBU   \t$9, $8, $10", st);
            // Linux reserves the callees' 16-byte argument area; the stack alignment rounds the frame.
            st = ARM64Tests.Build("DEVICE MIPS\nSETTING codegenerator\\rts-operating-system 1\nSETTING memory-layout\\stack-alignment 32\n" + Program);
            Assert.Contains("ADDIU  \t$sp, $sp, -160", st);
            // A call: the callee's 32-bit address in a register, then JALR with a NOP in its delay slot.
            st = ARM64Tests.Build("DEVICE MIPS\nFUNCTION F\nVAR_INPUT n : DINT; END_VAR\nVAR r : DINT; END_VAR\nr := n;\nEND_FUNCTION\n" + Program.Replace("END_IF;", "END_IF;\nF(a);"));
            Assert.Contains("Build for MIPS: 2 POUs, 0 errors", st);
            Assert.Contains("LUI    \t$8, 0x1\n", st);
            Assert.Contains("JALR   \t$ra, $8\n", st);
            st = ARM64Tests.Build("DEVICE MIPS\nPROGRAM P\nVAR a : LINT; END_VAR\na := a + 1;\nEND_PROGRAM\n");
            Assert.Contains("Error: 64-bit integers are not supported by the MIPS32 code generator", st);
        }

        [Fact]
        public void InstructionsAreDisassembledWithRegisterNames()
        {
            StringBuilder sb = new StringBuilder();
            // ADDU $2, $4, $31 and JR $31: $4 is the parameter register, $31 the return address.
            Assert.True(MIPSDisassembler.DisassembleInstruction(0x009F1021, 0x100, sb, Mips32));
            Assert.Equal("ADDU   \t$2, $prm, $ra", sb.ToString());
            sb.Length = 0;
            Assert.True(MIPSDisassembler.DisassembleInstruction(0x03E00008, 0x104, sb, Mips32));
            Assert.Equal("JR     \t$ra", sb.ToString());
            sb.Length = 0;
            Assert.True(MIPSDisassembler.DisassembleInstruction(MIPS.MIPS_NOP, 0x108, sb, Mips32));
            Assert.Equal("NOP", sb.ToString());
        }

        [Fact]
        public void InstructionOutsideTheGeneratorsIsaIsRejected()
        {
            StringBuilder sb = new StringBuilder();
            // DSLLV $3, $5, $6 needs MIPS III / 64 bit.
            uint uiDsllv = (6u << 21) | (5u << 16) | (3u << 11) | 20u;
            Assert.False(MIPSDisassembler.DisassembleInstruction(uiDsllv, 0, sb, Mips32));
            Assert.Equal("DSLLV  \t$3, $5, $6Incompatible Instruction", sb.ToString());
            sb.Length = 0;
            Assert.True(MIPSDisassembler.DisassembleInstruction(uiDsllv, 0, sb, ISA.MISA_III | ISA.MISA_64));
        }

        [Fact]
        public void UnknownEncodingLeavesNoText()
        {
            StringBuilder sb = new StringBuilder();
            // Function code 5 of the R type is not assigned.
            Assert.False(MIPSDisassembler.DisassembleInstruction(0x00000005, 0, sb, Mips32));
            Assert.Equal(string.Empty, sb.ToString());
        }
    }
}
