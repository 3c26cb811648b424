// Stand-in for the IDE platform: the kinds of access to a bit of a value in RISC code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum Access
    {
        GetValue,
        SetValue,
        SetOnBit,
        ResetOnBit,
        None,
        BitGet = GetValue, BitSet = SetValue, BitAdrOf = SetOnBit, BitReset = ResetOnBit,
    }
}
