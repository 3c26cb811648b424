// Stand-in for the IDE platform: the area of a direct address.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum DirectVariableLocation
    {
        Input,
        Output,
        Memory
    }
}
