// Stand-in for the IDE platform: the platform's "Visualization manager" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{4F342DCE-7A45-4CF5-A46F-1932361E5839}")]
    public class VisualManagerCommandCategory : ICommandCategory
    {
        public string Text => "Visualization manager";

        public string Description => "Settings of the visualisations";
    }
}
