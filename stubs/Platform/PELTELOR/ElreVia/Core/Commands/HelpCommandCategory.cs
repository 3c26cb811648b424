// Stand-in for the IDE platform: the platform's "Help" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5E3A7C21-9B84-4D16-A0F2-3C6B8D1E4A97}")]
    public class HelpCommandCategory : ICommandCategory
    {
        public string Text => "Help";

        public string Description => "Help and product information";
    }
}
