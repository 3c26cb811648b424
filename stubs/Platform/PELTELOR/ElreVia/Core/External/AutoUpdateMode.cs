// Stand-in for the IDE platform: whether an object that takes in a file follows later changes of that file.
namespace PELTELOR.ElreVia.Core.External
{
    public enum AutoUpdateMode
    {
        Never,
        Prompt,
        Always,
        Ignore
    }
}
