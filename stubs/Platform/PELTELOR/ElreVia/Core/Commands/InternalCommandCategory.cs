// Stand-in for the IDE platform: the platform's "Internal" command category (batch word "internal").
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{A1E02DE2-F18A-4EA4-B2DC-56537264BC62}")]
    public class InternalCommandCategory : ICommandCategory
    {
        public string Text => "Internal";

        public string Description => "Internal commands of the developers";
    }
}
