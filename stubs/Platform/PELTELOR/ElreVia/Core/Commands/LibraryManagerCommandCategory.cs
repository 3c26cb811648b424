// Stand-in for the IDE platform: the platform's "Library manager" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2034AC98-CCB2-4339-832D-036AC9924349}")]
    public class LibraryManagerCommandCategory : ICommandCategory
    {
        public string Text => "Library manager";

        public string Description => "Libraries of the project";
    }
}
