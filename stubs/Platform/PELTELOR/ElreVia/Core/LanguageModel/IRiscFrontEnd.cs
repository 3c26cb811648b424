// Stand-in for the IDE platform: the IEC compiler's side of the RISC code generation, which a back end calls.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscFrontEnd
    {
        IRegisterManager3 CreateDefaultRegisterManager();
        IRiscCompiledCode CreateDefaultCompiledCode();
    }
}
