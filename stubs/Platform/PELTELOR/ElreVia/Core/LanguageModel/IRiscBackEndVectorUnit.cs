// Stand-in for the IDE platform: the part of a RISC back end that generates code for the vector unit.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEndVectorUnit
    {
        IRegister AllocateRegister(TypeClass basetc, int dimension);
        void CodeLoadVec(TypeClass basetc, int dimension, bool fullRegister, IRegister regBase, IRegister regIndex, int nOffset, int nScale, ref IRegister regDest);
        void CodeStoreVec(TypeClass basetc, int dimension, bool fullRegister, IRegister regBase, IRegister regIndex, int nOffset, int nScale, IRegister regSrc);
        void CodeOperatorVecVec(Operator op, TypeClass basetc, int dimension, IRegister reg1, IRegister reg2, ref IRegister regDest);
    }
}
