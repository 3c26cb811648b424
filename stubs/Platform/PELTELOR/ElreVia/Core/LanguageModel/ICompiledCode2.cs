// Stand-in for the IDE platform: compiled code: its bytes.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledCode2 : ICompiledCode
    {
        int CodeSize { get; }
        System.IO.Stream GetCode();
    }
}
