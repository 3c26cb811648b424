// Stand-in for the IDE platform: the code that a RISC back end emits for one POU.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscCompiledCode5 : IRiscCompiledCode
    {
    }
}
