// Stand-in for the IDE platform: the graphical views of a declaration, as flags of the views that hide it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum GraphicalFlags : long
    {
        Graphical = 4,
    }
}
