// Stand-in for the IDE platform: the platform's "Tools" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{8F1C2A57-4D3E-4B6A-9E07-C5D8A1B2F364}")]
    public class ToolsCommandCategory : ICommandCategory
    {
        public string Text => "Tools";

        public string Description => "Options and tools";
    }
}
