// Stand-in for the IDE platform: an argument of a batch command is not of the type it needs.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class BatchWrongArgumentTypeException : Exception
    {
        public BatchWrongArgumentTypeException(string[] batchCommand, int nArgument, string stExpectedType)
            : base(string.Format("Argument {1} of the command '{0}' must be of type {2}.", string.Join(" ", batchCommand ?? new string[0]), nArgument, stExpectedType))
        {
        }
    }
}
