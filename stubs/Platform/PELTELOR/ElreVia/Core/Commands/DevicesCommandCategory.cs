// Stand-in for the IDE platform: the platform's "Devices" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{35DED75D-1960-43B5-9EA5-815B1601C9F3}")]
    public class DevicesCommandCategory : ICommandCategory
    {
        public string Text => "Devices";

        public string Description => "Devices of the project";
    }
}
