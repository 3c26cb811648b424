// Stand-in for the IDE platform: the platform's "Installation" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{6BC5868B-1724-4332-9964-B510CBB11CB6}")]
    public class InstallationCommandCategory : ICommandCategory
    {
        public string Text => "Installation";

        public string Description => "Packages and installation";
    }
}
