// Stand-in for the IDE platform: an exception that a command raised while the command manager ran it.
using System;

namespace PELTELOR.ElreVia.Core
{
    public class CommandExceptionEventArgs : EventArgs
    {
        public CommandExceptionEventArgs(Guid commandGuid, Exception exception)
        {
            CommandGuid = commandGuid;
            Exception = exception;
        }

        public Guid CommandGuid { get; }

        public Exception Exception { get; }

        public bool MessageSuppressed { get; private set; }

        /// <summary>Keeps the command manager from reporting the exception as an error message.</summary>
        public void SuppressMessage()
        {
            MessageSuppressed = true;
        }
    }
}
