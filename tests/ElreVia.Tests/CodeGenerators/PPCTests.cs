using Xunit;

namespace ElreVia.Tests.CodeGenerators
{
    /// <summary>The PowerPC back end (006), reached through the "build" batch command of a project whose device has a PPC processor.</summary>
    public class PPCTests
    {
        private const string Program = "PROGRAM P\nVAR a : DINT; b : DINT; END_VAR\nIF a < b THEN a := b - a; END_IF;\nEND_PROGRAM\n";

        [Fact]
        public void InstructionsAreWrittenInTheDevicesByteOrderAndBranchesReachTheirLabels()
        {
            string st = ARM64Tests.Build("DEVICE PPC\n" + Program);
            Assert.Contains("Build for PPC: 1 POUs, 0 errors", st);
            // The global data pointer: bl over the relocated word of the area's address, then read through LR.
            Assert.Contains("00010010 BP 48000009:\tBL     \t0x00010018", st);
            Assert.Contains("00010014    00000000:\t.LONG  \t0x00000000", st);
            Assert.Contains("relocation area 0 at +14", st);
            // b - a: subf rD, rA, rB is rB - rA (b in r14, a in r16).
            Assert.Contains("7DF07050:\tSUBF   \tr15, r16, r14", st);
            // IF a < b jumps to its end when a >= b: bc 4, 0 (branch if not less) over the then part.
            Assert.Contains("40800014:\tBC     \t4, 0, 0x00010040", st);
            Assert.Contains(";code 00010000  7C 08 02 A6 94 21 FF 40", st);
            st = ARM64Tests.Build("DEVICE PPC\nSETTING codegenerator\\motorola-byteorder false\n" + Program);
            Assert.Contains(";code 00010000  A6 02 08 7C 40 FF 21 94", st);
        }

        [Fact]
        public void DivisionNamedInTheExternalLinkageIsAnError()
        {
            string st = ARM64Tests.Build("DEVICE PPC\nSETTING codegenerator\\external-linkage DIV\nPROGRAM P\nVAR a : DINT; b : DINT; END_VAR\na := a / b;\nEND_PROGRAM\n");
            Assert.Contains("DIV of DINT needs the runtime function int32_div", st);
            st = ARM64Tests.Build("DEVICE PPC\nPROGRAM P\nVAR a : DINT; b : DINT; END_VAR\na := a / b;\nEND_PROGRAM\n");
            Assert.Contains("7DEE83D6:\tDIVW   \tr15, r14, r16", st);
        }
    }
}
