// Stand-in for the IDE platform: a batch command got fewer arguments than it needs.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class BatchTooFewArgumentsException : Exception
    {
        public BatchTooFewArgumentsException(string[] batchCommand, int nGiven, int nExpected)
            : base(string.Format("The command '{0}' needs {2} argument(s), but {1} were given.", string.Join(" ", batchCommand ?? new string[0]), nGiven, nExpected))
        {
        }
    }
}
