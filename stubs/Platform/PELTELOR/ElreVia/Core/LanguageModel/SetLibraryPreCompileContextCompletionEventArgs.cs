// Stand-in for the IDE platform: the precompile context of a library was set from its archive (in the background).
using System;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class SetLibraryPreCompileContextCompletionEventArgs : EventArgs
    {
        public SetLibraryPreCompileContextCompletionEventArgs(object callerData)
        {
            CallerData = callerData;
        }

        public object CallerData { get; }
    }
}
