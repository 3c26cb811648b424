// Stand-in for the IDE platform: a processor register that the register manager hands out.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class Register : IRegister2
    {
        public Register(uint nNum, RegisterType type)
        {
            Num = nNum;
            Type = type;
        }

        public uint Num { get; }

        public RegisterType Type { get; }

        public IRegister PartnerReg { get; set; }

        /// <summary>True once the register was handed out since the last reset.</summary>
        public bool EverUsed { get; internal set; }

        public int Usage { get; internal set; }

        public void Use()
        {
            Usage++;
            EverUsed = true;
        }
    }
}
