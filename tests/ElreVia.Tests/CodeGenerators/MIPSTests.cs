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
