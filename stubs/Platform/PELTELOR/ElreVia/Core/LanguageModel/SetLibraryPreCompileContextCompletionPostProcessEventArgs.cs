// Stand-in for the IDE platform: a step of the work after a library's precompile context was set.
using System;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class SetLibraryPreCompileContextCompletionPostProcessEventArgs : EventArgs
    {
        public SetLibraryPreCompileContextCompletionPostProcessEventArgs(object callerData, bool bLast)
        {
            CallerData = callerData;
            Last = bLast;
        }

        public object CallerData { get; }

        /// <summary>Whether this is the last library of the queue.</summary>
        public bool Last { get; }

        public bool IsPostProcessDone { get; private set; }

        public bool IsHandled { get; private set; }

        public bool ExitImmediately() => false;

        public void PostProcessDone() => IsPostProcessDone = true;

        public void Handled() => IsHandled = true;
    }
}
