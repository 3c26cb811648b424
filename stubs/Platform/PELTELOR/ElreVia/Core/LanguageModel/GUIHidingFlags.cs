// Stand-in for the IDE platform: the views in which a signature may be hidden.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [Flags]
    public enum GUIHidingFlags : long
    {
        None = 0,
        CrossReferenceView = 1,
        InputAssistant = 2,
        HideVariablesInLibraryDocumentation = 8,
    }
}
