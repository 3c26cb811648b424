// Stand-in for the IDE platform: a data area of the application.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IArea
    {
        int Index { get; }
        AreaFlags Flags { get; }
    }
}
