// Stand-in for the IDE platform: the platform's "Project localization" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{92C15C01-0265-4106-B818-A0A8357E91DF}")]
    public class ProjectLocalizationCommandCategory : ICommandCategory
    {
        public string Text => "Project localization";

        public string Description => "Translations of the project";
    }
}
