// Stand-in for the IDE platform: a code generator (the cam object's files name this namespace).
namespace PELTELOR.ElreVia.Core.CodeGenerator
{
    public interface ICodeGenerator
    {
    }
}
