// Stand-in for the IDE platform: the platform's "SFC" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{7EF2A9CD-FB8A-42CB-BDE9-17AF9781FF60}")]
    public class SFCCommandCategory : ICommandCategory
    {
        public string Text => "SFC";

        public string Description => "Commands of the SFC editor";
    }
}
