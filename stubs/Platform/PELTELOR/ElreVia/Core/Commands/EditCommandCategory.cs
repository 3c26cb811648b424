// Stand-in for the IDE platform: the platform's "Edit" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2B7E9C14-6A3D-4F58-B1E0-9D4C7A2F8E53}")]
    public class EditCommandCategory : ICommandCategory
    {
        public string Text => "Edit";

        public string Description => "Editing of the open text";
    }
}
