// Stand-in for the IDE platform: the platform's "Alarm configuration" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{576910F5-D8A7-4367-875B-63330C3B35C6}")]
    public class AlarmConfigurationCommandCategory : ICommandCategory
    {
        public string Text => "Alarm configuration";

        public string Description => "Alarms of the visualisation";
    }
}
