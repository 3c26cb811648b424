// Stand-in for the IDE platform: a data type as the compiler resolved it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledType
    {
        TypeClass Class { get; }
        bool IsInteger { get; }

        /// <summary>The size in bytes (a string one byte more than its length, a WSTRING two); scope may be null.</summary>
        int Size(IScope scope);

        /// <summary>The element type of an array; an elementary type is its own base type.</summary>
        ICompiledType BaseType { get; }

        /// <summary>The type that a reference or pointer points at; others are their own.</summary>
        ICompiledType DeRefType { get; }
    }
}
