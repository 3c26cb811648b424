// Stand-in for the IDE platform: an error of the IEC compiler in the source of a POU.
using System;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CompileException : Exception
    {
        public CompileException(string stMessage) : base(stMessage)
        {
        }
    }
}
