// Stand-in for the IDE platform: the platform's "Data sources" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{A9C33128-7004-4DC2-9D75-6136F123E05B}")]
    public class DataSourcesCommandCategory : ICommandCategory
    {
        public string Text => "Data sources";

        public string Description => "Data sources of the visualisation";
    }
}
