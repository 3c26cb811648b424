// Stand-in for the IDE platform: the IEC compiler's side of the RISC code generation, which a back end calls.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscFrontEnd2 : IRiscFrontEnd
    {
        void CodeMemcopy(IRegister regSrc, IRegister regDest, uint uiCount);
        void CodeStringCopy(IRegister regSrc, IRegister regDest, uint uiSize, TypeClass tc);
    }
}
