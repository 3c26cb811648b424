using PELTELOR.ElreVia.Core.LanguageModel;
using Xunit;

namespace ElreVia.Tests.CodeGenerators
{
    /// <summary>The ARM back end (101), reached through the "build" batch command of a project whose device has an ARM processor.</summary>
    public class ARMTests
    {
        private const string Program = "PROGRAM P\nVAR a : DINT; b : DINT; x : LREAL; END_VAR\n"
            + "IF a < b THEN a := b * a; END_IF;\nb := a / b;\na := a = b;\nx := x * 2.5;\nEND_PROGRAM\n";

        [Fact]
        public void OperatorsAreEmittedForTheDevicesUnits()
        {
            string st = ARM64Tests.Build("DEVICE ARM\nSETTING codegenerator\\fpu double\nSETTING codegenerator\\hardware-divide true\n" + Program);
            Assert.Contains("Build for ARM: 1 POUs, 0 errors", st);
            // IF a < b skips the then part when a >= b: BGE to the next statement.
            Assert.Contains("00010014    AA000003:\tBGE    \t0x00010028", st);
            Assert.Contains("E0050694:\tMUL    \tR5, R4, R6", st);
            Assert.Contains("E715F614:\tSDIV   \tR5, R4, R6", st);
            // a = b as a value: compare, then 1 or 0 under the two conditions.
            Assert.Contains("03A05001:\tMOVEQ  \tR5, #0x1", st);
            Assert.Contains("13A05000:\tMOVNE  \tR5, #0x0", st);
            Assert.Contains("EE201B02:\tVMUL.F64\tD1, D0, D2", st);
            // The data pointer and 2.5 come from the constant pool behind the code.
            Assert.Contains(".WORD  \t0x00000000 (area 0)", st);
            Assert.Contains(".WORD  \t0x40040000", st);
        }

        [Fact]
        public void AbsOfANonNegativeValueIsTheValue()
        {
            // ABS is not in the build's expressions: the back end is driven as the compiler drives it.
            var arm = new PELTELOR.ElreVia.CodeARM.ARM();
            var compiler = new PELTELOR.ElreVia.CompilerBackEnd.RiscCompiler();
            arm.Initialize(compiler, new PELTELOR.ElreVia.CompilerBackEnd.CodeAdapter(), compiler);
            arm.GeneratePOUProlog(false, 0, 0, null);
            var regIn = arm.AllocateRegister(TypeClass.DINT);
            var regOut = arm.AllocateRegister(TypeClass.DINT);
            arm.CodeOperator(Operator.ABS, TypeClass.DINT, regIn, null, ref regOut);
            var code = (PELTELOR.ElreVia.CompilerBackEnd.RiscCompiledCode)typeof(PELTELOR.ElreVia.CodeARM.ARM)
                .GetField("_code", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(arm);
            // a >= 0: the input itself is the result.
            Assert.Contains("MOVGE  \tR5, R4", code.Disassemble(0));
        }

        [Fact]
        public void RealOperatorWithoutFPUAndDivisionWithoutDivideAreErrors()
        {
            string st = ARM64Tests.Build("DEVICE ARM\nSETTING codegenerator\\fpu single\nSETTING codegenerator\\hardware-divide true\n" + Program);
            Assert.Contains("Internal Error (ARM): Operator needs FPU", st);
            st = ARM64Tests.Build("DEVICE ARM\nSETTING codegenerator\\fpu double\n" + Program);
            Assert.Contains("DIV of DINT needs the runtime function int32_div", st);
        }
    }
}
