// Stand-in for the IDE platform: a code-generator back end for a RISC processor, which the IEC compiler drives.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEnd11 : IRiscBackEnd10
    {
    }
}
