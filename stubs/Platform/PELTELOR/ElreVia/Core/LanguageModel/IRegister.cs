// Stand-in for the IDE platform: a processor register of a RISC back end.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRegister
    {
        uint Num { get; }
        RegisterType Type { get; }
        IRegister PartnerReg { get; set; }
        bool EverUsed { get; }
        int Usage { get; }
    }
}
