// Stand-in for the IDE platform: a data type as the compiler knows it, with its size.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledType : IType
    {
        /// <summary>The size in bytes; scope may be null for elementary types.</summary>
        int Size(IScope scope);
    }
}
