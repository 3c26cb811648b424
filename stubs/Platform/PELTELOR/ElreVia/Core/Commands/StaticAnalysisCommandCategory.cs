// Stand-in for the IDE platform: the platform's "Static analysis" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5AF5FC0B-22BD-49B8-8004-696BB33D0F7D}")]
    public class StaticAnalysisCommandCategory : ICommandCategory
    {
        public string Text => "Static analysis";

        public string Description => "Checks of the code";
    }
}
