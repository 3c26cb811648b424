// Stand-in for the IDE platform: type information of the compiler.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ITypeInfo3 : ITypeInfo
    {
        bool IsReal(TypeClass typeClass);

        /// <summary>An integer or a real type class.</summary>
        bool IsNumber(TypeClass typeClass);

        bool IsBoolean(TypeClass typeClass);

        /// <summary>The highest and the lowest value of an integer type.</summary>
        ulong GetTypeRangeHigh(TypeClass typeClass);

        long GetTypeRangeLow(TypeClass typeClass);
    }
}
