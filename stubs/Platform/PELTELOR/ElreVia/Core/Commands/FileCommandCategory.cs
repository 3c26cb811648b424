// Stand-in for the IDE platform: the platform's "File" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{933FD0D8-81EA-4955-B480-24146F7DDD40}")]
    public class FileCommandCategory : ICommandCategory
    {
        public string Text => "File";

        public string Description => "Project files";
    }
}
