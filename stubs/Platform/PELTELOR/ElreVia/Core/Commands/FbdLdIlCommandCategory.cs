// Stand-in for the IDE platform: the platform's "FBD/LD/IL" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{097C4180-34C7-4D1E-83FC-07C97C32DD62}")]
    public class FbdLdIlCommandCategory : ICommandCategory
    {
        public string Text => "FBD/LD/IL";

        public string Description => "Commands of the FBD, LD and IL editor";
    }
}
