// Stand-in for the IDE platform: a literal value of the IEC compiler (the result of a constant evaluation).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILiteralValue
    {
        /// <summary>The value as a signed 64-bit integer.</summary>
        long SignedLong { get; }
        KindOfLiteral KindOf { get; }
        bool Bool { get; }
        ulong UnsignedLong { get; }
        string String { get; }
        double Float { get; }
    }
}
