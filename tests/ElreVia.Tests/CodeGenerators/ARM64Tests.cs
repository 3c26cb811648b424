/*
 * Drives the ARM64 code generator end to end. Most tests write a small Structured Text project
 * that starts with an ARM64 device, build it through the batch host and search the printed listing
 * for exact instruction lines. All tests share Build, which runs the compile and collects only its
 * messages, and Instruction, which produces the mnemonic column layout the listing uses. The last
 * two tests call the branch encoder and the disassembler directly, without a project. The expected
 * lines name exact registers and addresses, so any change to register allocation or POU order
 * changes these expectations.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.CodeARM64;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using Xunit;

namespace ElreVia.Tests.CodeGenerators
{
    /// <summary>The ARM64 back end, reached through the "build" batch command of a project whose device has an ARM64 processor.</summary>
    public class ARM64Tests
    {
        /// <summary>
        /// Declared ahead of PROGRAM P in every project text that uses it, which makes it the first
        /// POU and fixes the call target that the call assertions expect.
        /// </summary>
        private const string Callee = "FUNCTION Scale\nVAR_INPUT n : DINT; END_VAR\nVAR r : DINT; END_VAR\nr := n * 3 + 7;\nEND_FUNCTION\n";

        /// <summary>Builds the project text and gives what the build printed.</summary>
        internal static string Build(string stProject)
        {
            // The build command takes a path, so the project goes through a temporary file. That
            // file and the .compileinfo file beside it are deleted before the messages are read.
            string stFile = Path.GetTempFileName();
            File.WriteAllText(stFile, stProject);
            Host.Start();
            // The message store keeps the messages of every earlier build in the process, so this
            // count lets Skip(nBefore) return only this build's lines, each formatted as
            // "Severity: Text".
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            Host.Batch("build \"" + stFile + "\"");
            File.Delete(stFile);
            File.Delete(Path.ChangeExtension(stFile, ".compileinfo"));
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Severity + ": " + m.Text));
        }

        /// <summary>
        /// Formats one listing instruction: the mnemonic padded to seven characters, a tab, then
        /// the operands. For example, "MUL" becomes "MUL" plus four spaces, a tab and "W20, W19,
        /// W21".
        /// </summary>
        private static string Instruction(string stName, string stOperands)
        {
            return stName.PadRight(7) + "\t" + stOperands;
        }

        [Fact]
        public void BuildEmitsLoadsArithmeticShiftsAndCalls()
        {
            string st = Build("DEVICE ARM64\n" + Callee + "PROGRAM P\nVAR a : DINT; b : DINT; x : LREAL; END_VAR\n"
                + "a := (b + 3) * 7 - a / 2;\na := SHL(a, 2);\nx := x * 2.5;\nScale(a);\nEND_PROGRAM\n");
            // Two POUs are counted because both Scale and P are built.
            Assert.Contains("Build for ARM64: 2 POUs, 0 errors", st);
            Assert.Contains(Instruction("STP", "X29, X30, [SP, #-16]!"), st);
            Assert.Contains(Instruction("MUL", "W20, W19, W21"), st);
            Assert.Contains(Instruction("SDIV", "W22, W21, W23"), st);
            Assert.Contains(Instruction("LSL", "W20, W19, #2"), st);
            Assert.Contains(Instruction("FMUL", "D9, D8, D10"), st);
            // The call loads the address of Scale (the first POU, at 0x10000) and branches with link.
            Assert.Contains(Instruction("MOVZ", "X19, #0x1, LSL #16"), st);
            Assert.Contains(Instruction("BLR", "X19"), st);
            Assert.Contains(Instruction("RET", "X30"), st);
            Assert.Contains(".dword 0x4004000000000000", st);
            Assert.Contains("relocation area 0", st);
        }

        [Fact]
        public void RotatingAByteFirstRepeatsTheByteOverTheWholeRegister()
        {
            // There are two ROR statements, one rotating by the constant 3 and one by the variable
            // n. Each produces the copy and the byte-repeat step, which is why both are counted
            // twice below.
            string st = Build("DEVICE ARM64\nPROGRAM P\nVAR a : BYTE; b : BYTE; n : BYTE; END_VAR\na := ROR(b, 3);\na := ROR(b, n);\nEND_PROGRAM\n");
            // b is copied into the destination and its byte repeated there, so the 32-bit rotation
            // leaves the byte's rotation in the low bits.
            Assert.Equal(2, Regex.Matches(st, Regex.Escape(Instruction("MOV", "X20, X19"))).Count);
            Assert.Equal(2, Regex.Matches(st, Regex.Escape(Instruction("BFM", "W20, W20, #24, #7"))).Count);
            Assert.Contains(Instruction("ROR", "W20, W20, #3"), st);
            Assert.Contains(Instruction("ROR", "W20, W20, W21"), st);
        }

        [Fact]
        public void BranchesOfAnIfReachTheirLabels()
        {
            string st = Build("DEVICE ARM64\nPROGRAM P\nVAR a : DINT; b : DINT; END_VAR\nIF a > b THEN b := a; ELSE b := 0; END_IF;\nEND_PROGRAM\n");
            // The condition a > b is emitted as its inverse B.LE, which jumps to the else part
            // when the condition fails. The unconditional B at the end of the then part jumps past
            // the else part. Both targets are captured as eight hex digits.
            Match cond = Regex.Match(st, @"B\.LE\s+0x([0-9A-F]{8})");
            Match end = Regex.Match(st, @"\tB\s+\t0x([0-9A-F]{8})");
            // The whole listing is the failure message, so a mismatch shows the code that was
            // produced.
            Assert.True(cond.Success && end.Success, st);
            // The else part starts with the zero store; the end is the epilog after it.
            Assert.Matches(cond.Groups[1].Value + @" BP \w{8}:\tMOV\s+\tW19, WZR", st);
            Assert.Matches(end.Groups[1].Value + @"    \w{8}:\tLDP", st);
        }

        [Fact]
        public void MisalignedVariableIsStoredBytewise()
        {
            // m sits at byte address 42, which is not a multiple of the four-byte DINT size. The
            // store is therefore split into four STRB instructions, with an arithmetic shift right
            // by 8 bringing each next byte into the low bits.
            string st = Build("DEVICE ARM64\nPROGRAM P\nVAR a : DINT; m AT 42 : DINT; END_VAR\nm := a;\nEND_PROGRAM\n");
            Assert.Equal(4, Regex.Matches(st, @"STRB\s").Count);
            Assert.Contains(Instruction("ASR", "W21, W21, #8"), st);
        }

        [Fact]
        public void VectorsUseTheVectorUnit()
        {
            // VECTOR[4] OF REAL holds four 32-bit lanes, which is the .4S arrangement named by the
            // loads, the FADD and the store.
            string st = Build("DEVICE ARM64\nPROGRAM P\nVAR v : VECTOR[4] OF REAL; w : VECTOR[4] OF REAL; u : VECTOR[4] OF REAL; END_VAR\nu := v + w;\nEND_PROGRAM\n");
            Assert.Contains(Instruction("LD1", "{V8.4S}, [X26]"), st);
            Assert.Contains(Instruction("FADD", "V10.4S, V8.4S, V9.4S"), st);
            Assert.Contains(Instruction("ST1", "{V10.4S}, [X19]"), st);
        }

        [Fact]
        public void BuildErrorsAreReported()
        {
            // A device whose processor has no code generator fails before any code is produced.
            Assert.Contains("Error: No code generator for the processor 'PPC6xx' of the device", Build("DEVICE PPC6xx\nPROGRAM P\nEND_PROGRAM\n"));
            string st = Build("DEVICE ARM64\nPROGRAM P\nVAR a : DINT; END_VAR\na := z + 1;\nEND_PROGRAM\n");
            Assert.Contains("Error: Unknown variable 'z' in P", st);
            // Despite the unknown variable, P still counts as one built POU, with exactly one
            // error.
            Assert.Contains("Build for ARM64: 1 POUs, 1 errors", st);
        }

        [Fact]
        public void ExternalLinkageOfTheDeviceSendsDivisionsToTheRuntime()
        {
            // The setting lists div and FDiv, with spaces around the comma. Both an integer
            // division (uint32_div) and a floating division (real64_div) are sent to the runtime.
            // Multiplication is not listed, so it builds with no errors.
            const string stDevice = "DEVICE ARM64\nSETTING codegenerator\\external-linkage  div , FDiv\n";
            Assert.Contains("DIV of UDINT needs the runtime function uint32_div", Build(stDevice + "PROGRAM P\nVAR b : UDINT; END_VAR\nb := b / 3;\nEND_PROGRAM\n"));
            Assert.Contains("DIV of LREAL needs the runtime function real64_div", Build(stDevice + "PROGRAM P\nVAR x : LREAL; END_VAR\nx := x / 3.0;\nEND_PROGRAM\n"));
            Assert.Contains("1 POUs, 0 errors", Build(stDevice + "PROGRAM P\nVAR b : UDINT; END_VAR\nb := b * 3;\nEND_PROGRAM\n"));
        }

        [Fact]
        public void ConditionalBranchOutOfRangeTakesTheLongForm()
        {
            // A conditional branch reaches only a signed 19-bit word offset, about 1 MiB either
            // way. A distance of 64 bytes fits in one 4-byte instruction, while 4 << 20, which is
            // 4 MiB, does not and takes 8 bytes.
            BranchInstruction near = new BranchInstruction(Operator.GT, true, false) { Distance = 64 };
            BranchInstruction far = new BranchInstruction(Operator.GT, true, false) { Distance = 4 << 20 };
            Assert.True(near.Code());
            Assert.True(far.Code());
            Assert.Equal(4u, near.CodeSize);
            Assert.Equal(8u, far.CodeSize);
            StringBuilder sb = new StringBuilder();
            // Traced from 0x1000: the B.LE at 0x1000 jumps to 0x1008, past the B at 0x1004. That B
            // goes to 0x1000 + 0x400000 = 0x401000, so GT falls through to the far branch and LE
            // skips it.
            Assert.True(far.Disassemble(0x1000, sb, null));
            // The inverted condition skips the unconditional branch that reaches the target.
            Assert.Contains(Instruction("B.LE", "0x00001008"), sb.ToString());
            Assert.Contains(Instruction("B", "0x00401000"), sb.ToString());
        }

        [Fact]
        public void UnknownEncodingIsNotDisassembled()
        {
            StringBuilder sb = new StringBuilder();
            // The first word is rejected with false and the second is printed as NOP with no
            // operand column. Because the builder holds exactly "NOP", the rejected word appended
            // nothing.
            Assert.False(Disassembler.DisassembleInstruction(0xFFFFFFFF, 0, sb));
            Assert.True(Disassembler.DisassembleInstruction(0xD503201F, 0, sb));
            Assert.Equal("NOP", sb.ToString());
        }
    }
}
