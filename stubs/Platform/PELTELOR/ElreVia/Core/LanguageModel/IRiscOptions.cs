// Stand-in for the IDE platform: the options of a RISC back end.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscOptions
    {
        bool MotorolaByteOrder { get; set; }
    }
}
