// Stand-in for the IDE platform: the platform's "Breakpoints" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2A08CD74-B466-4CC1-AB66-4103408637B4}")]
    public class BreakpointsCommandCategory : ICommandCategory
    {
        public string Text => "Breakpoints";

        public string Description => "Breakpoints of the application";
    }
}
