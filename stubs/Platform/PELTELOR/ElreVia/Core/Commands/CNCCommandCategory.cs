// Stand-in for the IDE platform: the platform's "CNC" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{6AAE296C-D063-46F6-93A8-749E2ECCB957}")]
    public class CNCCommandCategory : ICommandCategory
    {
        public string Text => "CNC";

        public string Description => "Commands of the CNC editor";
    }
}
