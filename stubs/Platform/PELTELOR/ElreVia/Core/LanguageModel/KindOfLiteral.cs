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
    }
}
