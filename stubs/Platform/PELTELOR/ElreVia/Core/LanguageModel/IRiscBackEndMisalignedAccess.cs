// Stand-in for the IDE platform: the part of a RISC back end that loads and stores misaligned values.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEndMisalignedAccess
    {
        IRegister GetGlobalDataPointer(TypeClass tc, int nAddress, int iArea, out int nOffset, out bool bMisaligned);
        void CodeLoadMisaligned(TypeClass tcOrig, IRegister regBase, IRegister regIndex, int nOffset, IRegister regDest, int nScale);
        void CodeStoreMisaligned(TypeClass tcOrig, IRegister regBase, IRegister regIndex, int nOffset, IRegister regSrc, int nScale);
    }
}
