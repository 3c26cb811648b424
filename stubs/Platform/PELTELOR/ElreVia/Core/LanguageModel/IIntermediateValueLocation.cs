// Stand-in for the IDE platform: where the code generator keeps an intermediate value between two passes.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIntermediateValueLocation
    {
        object ValueLocation { get; set; }
    }
}
