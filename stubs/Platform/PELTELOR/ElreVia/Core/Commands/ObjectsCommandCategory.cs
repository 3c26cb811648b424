// Stand-in for the IDE platform: the platform's "Objects" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{6A300E7B-3B4E-48C5-895C-AF3C7247D4DC}")]
    public class ObjectsCommandCategory : ICommandCategory
    {
        public string Text => "Objects";

        public string Description => "Objects of the project";
    }
}
