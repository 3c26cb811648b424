// Stand-in for the IDE platform: a batch command got more arguments than it takes.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class BatchTooManyArgumentsException : Exception
    {
        public BatchTooManyArgumentsException(string[] batchCommand, int nGiven, int nExpected)
            : base(string.Format("The command '{0}' takes {2} argument(s), but {1} were given.", string.Join(" ", batchCommand ?? new string[0]), nGiven, nExpected))
        {
        }
    }
}
