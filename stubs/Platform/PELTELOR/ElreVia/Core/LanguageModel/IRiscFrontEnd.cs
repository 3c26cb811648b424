// Stand-in for the IDE platform: the IEC compiler's side of the RISC code generation, which a back end calls.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscFrontEnd
    {
        IRegisterManager3 CreateDefaultRegisterManager();
        IRiscCompiledCode CreateDefaultCompiledCode();
        void CodeStringCompare(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, ref IRegister regDest);
        void CodeMinMax(Operator op, TypeClass tc, IRegister reg1, IRegister reg2);
    }
}
