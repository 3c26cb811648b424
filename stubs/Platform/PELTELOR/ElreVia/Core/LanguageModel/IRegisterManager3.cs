// Stand-in for the IDE platform: the register manager of the IEC compiler's RISC code generation.
using System.Collections;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRegisterManager3
    {
        IRegister CreateRegister(uint nNum, RegisterType type);
        void AddRegister(IRegister reg);
        IRegister AllocateRegister(RegisterType type);
        void FreeRegister(IRegister reg);
        bool CheckState();
        ArrayList GetRegisterList(RegisterType type);
        void Reset();
    }
}
