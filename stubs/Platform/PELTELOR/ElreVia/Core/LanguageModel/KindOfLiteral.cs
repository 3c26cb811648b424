// Stand-in for the IDE platform: the kind of value of a literal.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum KindOfLiteral
    {
        Boolean,
        SignedLong,
        UnsignedLong,
        String,
        Float,
        // the names the composer's generators use
        BOOL = Boolean, INTEGER = SignedLong, UNSIGNED = UnsignedLong, STRING = String, REAL = Float,
    }
}
