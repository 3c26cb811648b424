// Stand-in for the IDE platform: the platform's "Window" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{B17D4E92-6A3C-4F85-9D20-E8C5F1A3B764}")]
    public class WindowCommandCategory : ICommandCategory
    {
        public string Text => "Window";

        public string Description => "The main window";
    }
}
