// Stand-in for the IDE platform: the platform's "View" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{674D3841-DFD2-41CF-B11E-0B59F75B1216}")]
    public class ViewCommandCategory : ICommandCategory
    {
        public string Text => "View";

        public string Description => "Views and perspectives";
    }
}
