/*
 * Implements the error-catching message service with no state: disposing does nothing, and
 * ErrorMessage is always null.
 */
using System;

namespace PELTELOR.ElreVia.ScriptDriverProjects
{
    class PseudoMessageService : IErrorCatchingMessageService, System.IDisposable
    {
        public void Dispose()
        {
        }
        public string ErrorMessage { get { return null; } }
    }
}
