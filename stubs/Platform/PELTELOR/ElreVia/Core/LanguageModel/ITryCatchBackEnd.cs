// Stand-in for the IDE platform: the part of a back end that generates the code of a try block.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ITryCatchBackEnd
    {
        void GenerateTryProlog();
        void GenerateTryEpilog();
    }
}
