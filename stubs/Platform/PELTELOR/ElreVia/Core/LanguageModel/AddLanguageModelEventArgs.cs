// Stand-in for the IDE platform: a build of an application asks the plug-ins for language models
// that it adds late, after the objects' own.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class AddLanguageModelEventArgs : EventArgs
    {
        public AddLanguageModelEventArgs(Guid applicationGuid)
        {
            ApplicationGuid = applicationGuid;
        }

        public Guid ApplicationGuid { get; }

        public LanguageModelList LanguageModelList { get; } = new LanguageModelList();
    }
}
