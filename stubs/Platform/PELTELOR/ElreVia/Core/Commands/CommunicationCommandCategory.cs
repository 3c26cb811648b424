// Stand-in for the IDE platform: the platform's "Device communication" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{0E2A5B97-2BF5-47F0-AB89-D10228BCC77A}")]
    public class CommunicationCommandCategory : ICommandCategory
    {
        public string Text => "Device communication";

        public string Description => "Communication with the device";
    }
}
