using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Codex86_64;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using Xunit;

namespace ElreVia.Tests.CodeGenerators
{
    /// <summary>
    /// The x86-64 code generator (097), driven through the "build" batch command of a project whose
    /// device has an X86_64 processor: the compiler stand-in walks the statements for it.
    /// </summary>
    public class X86_64Tests
    {
        private const string Callee = "PROGRAM Scale\nVAR_INPUT nIn : DINT; END_VAR\nVAR nOut : DINT; END_VAR\nnOut := nIn * 3 + 7;\nEND_PROGRAM\n";

        private static string Line(string stAddress, string stBytes, string stInstruction)
        {
            return stAddress + "  " + stBytes.PadRight(30) + " " + stInstruction;
        }

        [Fact]
        public void BuildGeneratesStatementsOperatorsJumpTablesAndCallsAndShowsTheDisassembly()
        {
            string st = ARM64Tests.Build("DEVICE X86_64\n" + Callee + "PROGRAM Main\nVAR i : DINT; nSum : DINT; w : WORD; END_VAR\n"
                + "FOR i := 1 TO 10 DO nSum := nSum + i; END_FOR;\n"
                + "CASE nSum OF 1: w := 10; 2: w := 20; 3: w := 30; 4: w := 40; 5: w := 50; 7..9: w := 0; END_CASE;\n"
                + "Scale(nSum);\nEND_PROGRAM\n");
            Assert.Contains("Build for X86_64: 2 POUs, 0 errors", st);
            // The prolog saves the registers that the POU used and loads the relocated data area address.
            Assert.Contains("POU Scale at 00010000, 49 bytes, relocation area 0 at +C", st);
            Assert.Contains(Line("0000000C", "49 BF 00 00 00 00 00 00 00 00", "mov r15, 0x0"), st);
            // nIn * 3 + 7: the multiplication in RAX, the constant added as an immediate.
            Assert.Contains(Line("0000001E", "0F AF C1", "imul eax, ecx"), st);
            Assert.Contains(Line("00000021", "83 C0 07", "add eax, 0x7"), st);
            // nSum + i with i read from the data area, and the loop's jump back.
            Assert.Contains(Line("00000029", "41 03 47 08", "add eax, dword ptr [r15+0x8]"), st);
            Assert.Contains(Line("0000003C", "EB DE", "jmp 0000001C"), st);
            // Labels 1..5 through a jump table of offsets from its start, the range 7..9 compared.
            Assert.Contains("movsxd rcx, dword ptr [rdx+rcx*4]", st);
            Assert.Contains(";Begin jumptable: 1 - 5\n0000005C\t00000022\t(@0000007E)", st);
            Assert.Contains(";7..9", st);
            // The call: the input written, then the callee's address called.
            Assert.Contains(";nIn := nSum", st);
            Assert.Contains(Line("000000CB", "B8 00 00 01 00", "mov eax, 0x10000") + "\n   " + Line("000000D0", "FF D0", "call rax"), st);
            Assert.Contains(";code 00010040  50 51 52 41 57 55 48 89 E5 49 BF 00 00 00 00 00", st);
        }

        [Fact]
        public void RealsUseSSE2OrTheX87StackAsTheTargetSettingSays()
        {
            const string Program = "PROGRAM P\nVAR a : LREAL; b : REAL; x : BOOL; END_VAR\na := a * 3.0 + b;\nx := a > 4.0;\nEND_PROGRAM\n";
            string st = ARM64Tests.Build("DEVICE X86_64\n" + Program);
            Assert.Contains("Build for X86_64: 1 POUs, 0 errors", st);
            Assert.Contains("cvtss2sd xmm0, xmm0", st);
            Assert.Contains("mulsd xmm", st);
            Assert.Contains("ucomisd xmm", st);
            st = ARM64Tests.Build("DEVICE X86_64\nSETTING codegenerator\\sse2-unit false\n" + Program);
            Assert.Contains("Build for X86_64: 1 POUs, 0 errors", st);
            Assert.DoesNotContain("xmm", st);
            Assert.Contains("fmulp st(1), st(0)", st);
            // An assignment as a statement pops the x87 stack; the comparison pops both operands.
            Assert.Contains("fstp qword ptr [r15]", st);
            Assert.Contains("fcomip st(0), st(1)", st);
        }

        [Fact]
        public void JumpsBeyondAByteAreNearAndConversionsNeedingARuntimeFunctionAreErrors()
        {
            string stBody = string.Concat(Enumerable.Repeat("a := a + b * 3;\n", 12));
            string st = ARM64Tests.Build("DEVICE X86_64\nPROGRAM P\nVAR a : DINT; b : DINT; END_VAR\nWHILE a < 1000 DO\n" + stBody + "END_WHILE;\nEND_PROGRAM\n");
            Assert.Contains("Build for X86_64: 1 POUs, 0 errors", st);
            // the test's jump over the long body is near (0F 8D), the jump back too (E9)
            Assert.Contains("0F 8D ", st);
            Assert.Contains("E9 ", st);
            st = ARM64Tests.Build("DEVICE X86_64\nSETTING codegenerator\\sse2-unit false\nPROGRAM P\nVAR a : LREAL; n : INT; END_VAR\nn := LREAL_TO_INT(a);\nEND_PROGRAM\n");
            Assert.Contains("LREAL_TO_INT needs the runtime function real64_to_any32", st);
            st = ARM64Tests.Build("DEVICE X86_64\nPROGRAM P\nVAR a : DINT; END_VAR\na := c;\nEND_PROGRAM\n");
            Assert.Contains("Unknown variable 'c' in P", st);
        }

        [Fact]
        public void StringConstantsStandInTheCodeAndStringsAreCopiedUpToTheShorterSize()
        {
            string st = ARM64Tests.Build("DEVICE X86_64\nPROGRAM P\nVAR s : STRING(20); t : STRING; END_VAR\ns := 'Hello';\nt := s;\nEND_PROGRAM\n");
            Assert.Contains("Build for X86_64: 1 POUs, 0 errors", st);
            // the constant behind a jump over it, its address taken relative to RIP
            Assert.Contains(";s := 'Hello'\nBP " + Line("00000016", "48 8D 05 05 00 00 00", "lea rax, [rip+0x5]  (@00000022)"), st);
            Assert.Contains(";Begin constant:\n;Hello\n00000022\t48656C6C\n00000026\t6F00\n;End constant", st);
            // 'Hello' and its zero: 6 bytes; s into t: the 21 bytes of s
            Assert.Contains("B9 06 00 00 00                 mov ecx, 0x6", st);
            Assert.Contains("lea rcx, [r15+0x18]", st);
            Assert.Contains("B9 15 00 00 00                 mov ecx, 0x15", st);
            st = ARM64Tests.Build("DEVICE X86_64\nPROGRAM P\nVAR s : STRING; n : DINT; END_VAR\nn := s + 1;\nEND_PROGRAM\n");
            Assert.Contains("Operators on strings need runtime functions", st);
        }

        [Fact]
        public void DisassemblerDecodesPrefixesAndSIBAndMarksUnknownBytes()
        {
            StringBuilder sb = new StringBuilder();
            // movsd qword ptr [r15+0x8], xmm0 (F2, REX.B, 0F 11) and a byte it does not know
            Assert.False(Codex86_64Disassembler.DisassembleInstruction(new byte[] { 0xF2, 0x41, 0x0F, 0x11, 0x47, 0x08, 0x06 }, 0x20, true, sb));
            string[] lines = sb.ToString().Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            Assert.Equal("BP " + Line("00000020", "F2 41 0F 11 47 08", "movsd qword ptr [r15+0x8], xmm0"), lines[0]);
            Assert.Equal("   " + Line("00000026", "06", "db 0x06"), lines[1]);
            sb.Length = 0;
            Assert.True(Codex86_64Disassembler.DisassembleInstruction(new byte[] { 0x4A, 0x8B, 0x44, 0xA5, 0xF0 }, 0, false, sb));
            Assert.EndsWith("mov rax, qword ptr [rbp+r12*4-0x10]", sb.ToString());
        }

        private static string Batch(string stCommand)
        {
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            Host.Batch(stCommand);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Severity + ": " + m.Text));
        }

        [Fact]
        public void TheBuildKeepsTheCompiledCodeWhichReloadsWithItsJumpTablesConstantsAndRelocations()
        {
            string stFile = Path.GetTempFileName();
            File.WriteAllText(stFile, "DEVICE X86_64\n" + Callee + "PROGRAM Main\nVAR n : DINT; s : STRING; END_VAR\n"
                + "CASE n OF 1: n := 10; 2: n := 20; 3: n := 30; 4: n := 40; 5: n := 50; END_CASE;\ns := 'hello';\nScale(n);\nEND_PROGRAM\n");
            string stCompileInfo = Path.ChangeExtension(stFile, ".compileinfo");
            try
            {
                Host.Start();
                Assert.Contains("Error: No compile information: " + stCompileInfo, Batch("compileinfo \"" + stFile + "\""));
                string stBuilt = Batch("build \"" + stFile + "\"");
                Assert.Contains("Build for X86_64: 2 POUs, 0 errors", stBuilt);
                Assert.True(File.Exists(stCompileInfo));
                string stLoaded = Batch("compileinfo \"" + stFile + "\"");
                Assert.Contains("Compile information for X86_64: 2 POUs", stLoaded);
                // The same code, relocations and disassembly as built, the code list's comments
                // and breakpoint marks aside: the jump table as its offsets, the constant as data.
                System.Func<string, string[]> code = st => st.Split('\n').Where(l => !l.StartsWith(";") && !l.Contains("Build for") && !l.Contains("Compile information for"))
                    .Select(l => l.StartsWith("BP ") ? "   " + l.Substring(3) : l).ToArray();
                Assert.Equal(code(stBuilt), code(stLoaded));
                Assert.Contains("relocation area 0 at +9", stLoaded);
                Assert.Matches(@"\n[0-9A-F]{8}\t[0-9A-F]{8}\t\(@[0-9A-F]{8}\)\n", stLoaded);
                Assert.Contains("\t68656C6C\n", stLoaded);
                File.WriteAllText(stCompileInfo, "no archive");
                Assert.Contains("Error: " + stCompileInfo + ": ", Batch("compileinfo \"" + stFile + "\""));
            }
            finally
            {
                File.Delete(stFile);
                File.Delete(stCompileInfo);
            }
        }
    }
}
