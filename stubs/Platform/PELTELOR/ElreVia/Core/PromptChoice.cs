// Stand-in for the IDE platform: the answers that a prompt offers.
namespace PELTELOR.ElreVia.Core
{
    public enum PromptChoice
    {
        OK,
        Ok = OK,
        OKCancel,
        YesNo,
        YesNoCancel,
        YESNOCANCEL = YesNoCancel,
        RetryCancel,
        AbortRetryIgnore
    }
}
