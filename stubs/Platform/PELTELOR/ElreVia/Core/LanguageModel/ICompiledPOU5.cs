// Stand-in for the IDE platform: a POU that the IEC compiler compiles, with the stack its code generator used.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledPOU5 : ICompiledPOU
    {
        int CodeGeneratorStackSize { get; set; }
    }
}
