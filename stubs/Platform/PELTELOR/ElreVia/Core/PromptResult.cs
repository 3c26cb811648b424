// Stand-in for the IDE platform: the answer to a prompt.
namespace PELTELOR.ElreVia.Core
{
    public enum PromptResult
    {
        OK,
        Ok = OK,
        Cancel,
        Yes,
        No,
        Retry,
        Abort,
        Ignore
    }
}
