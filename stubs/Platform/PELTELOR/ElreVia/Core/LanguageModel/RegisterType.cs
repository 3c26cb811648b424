// Stand-in for the IDE platform: the register kinds of a RISC back end (general purpose, and the
// floating-point registers that also serve as vector registers). Each spelling names one kind.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum RegisterType
    {
        GP = 0, GP_Register = GP, General = GP, GeneralPurpose = GP, Int = GP,
        FP = 1, FPU = FP, FPURegister = FP, FPU_Register = FP, FloatingPoint = FP, Vector = FP,
    }
}
