// Stand-in for the IDE platform: a message of the compiler (the cam object's files name this namespace).
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Compiler
{
    public interface ICompilerMessage : IMessage
    {
    }
}
