// Stand-in for the IDE platform: how a call reaches its POU: by name, through a pointer, an instance or a method.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum KindOfCall
    {
        Identifier,
        Indirect,
        Instance,
        Method,
    }
}
