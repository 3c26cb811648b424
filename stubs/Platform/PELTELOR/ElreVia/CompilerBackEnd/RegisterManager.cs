// Stand-in for the IDE platform: the register manager of the RISC code generation. It hands out
// the free registers of the pool that the back end filled, in the back end's order.
using System.Collections;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class RegisterManager : IRegisterManager3
    {
        private readonly ArrayList _gp = new ArrayList();
        private readonly ArrayList _fp = new ArrayList();

        public IRegister CreateRegister(uint nNum, RegisterType type)
        {
            return new Register(nNum, type);
        }

        public void AddRegister(IRegister reg)
        {
            GetRegisterList(reg.Type).Add(reg);
        }

        public IRegister AllocateRegister(RegisterType type)
        {
            foreach (Register reg in GetRegisterList(type))
            {
                if (reg.Usage == 0)
                {
                    reg.Use();
                    return reg;
                }
            }
            throw new CompileException("Out of " + (type == RegisterType.GP ? "general-purpose" : "floating-point") + " registers");
        }

        /// <summary>Frees a register and the rest of its tuple.</summary>
        public void FreeRegister(IRegister reg)
        {
            for (Register r = reg as Register; r != null; r = r.PartnerReg as Register)
            {
                if (r.Usage > 0)
                    r.Usage--;
                if (r.Usage > 0)
                    break;
            }
        }

        /// <summary>True when every register of the pool is free again.</summary>
        public bool CheckState()
        {
            foreach (Register reg in _gp)
                if (reg.Usage != 0) return false;
            foreach (Register reg in _fp)
                if (reg.Usage != 0) return false;
            return true;
        }

        public ArrayList GetRegisterList(RegisterType type)
        {
            return type == RegisterType.GP ? _gp : _fp;
        }

        public void Reset()
        {
            foreach (Register reg in _gp) { reg.Usage = 0; reg.EverUsed = false; reg.PartnerReg = null; }
            foreach (Register reg in _fp) { reg.Usage = 0; reg.EverUsed = false; reg.PartnerReg = null; }
        }
    }
}
