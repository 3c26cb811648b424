// Stand-in for the IDE platform: a batch command needs the user interface and cannot run without it.
using System;

namespace PELTELOR.ElreVia.Core.Commands
{
    public class BatchInteractiveException : Exception
    {
        public BatchInteractiveException(string[] batchCommand)
            : base(string.Format("The command '{0}' needs the user interface.", string.Join(" ", batchCommand ?? new string[0])))
        {
        }
    }
}
