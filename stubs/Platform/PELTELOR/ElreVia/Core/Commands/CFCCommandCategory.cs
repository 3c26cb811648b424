// Stand-in for the IDE platform: the platform's "CFC" command category (the CFC editor, 004, holds the same category; it takes this one's place once built).
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{F5614D69-B692-4b91-BA8B-F64121DDA81C}")]
    public class CFCCommandCategory : ICommandCategory
    {
        public string Text => "CFC";

        public string Description => "Commands of the CFC editor";
    }
}
