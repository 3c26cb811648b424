// Stand-in for the IDE platform: the flags of a variable reference.

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum VarRefFlag
    {
        Error,
        Locked,
        Constant,
        ConstantReference,
        BothParOut,
        IsMethod,
        IllegalPath
    }
}
