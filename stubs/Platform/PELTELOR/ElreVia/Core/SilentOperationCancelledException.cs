// Stand-in for the IDE platform: an operation was cancelled without a message to the user (the reason inside).
using System;
namespace PELTELOR.ElreVia.Core
{
    public class SilentOperationCancelledException : Exception
    {
        public SilentOperationCancelledException(Exception inner) : base(inner?.Message, inner)
        {
        }
    }
}
