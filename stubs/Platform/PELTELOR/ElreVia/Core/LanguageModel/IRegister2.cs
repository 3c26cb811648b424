// Stand-in for the IDE platform: a processor register that can be part of a register tuple.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRegister2 : IRegister
    {
        void Use();
    }
}
