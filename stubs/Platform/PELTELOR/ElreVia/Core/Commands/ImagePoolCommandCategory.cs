// Stand-in for the IDE platform: the platform's "Image pool" command category.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{966E5D77-8F7E-4F80-BBAE-2FAF69A95F03}")]
    public class ImagePoolCommandCategory : ICommandCategory
    {
        public string Text => "Image pool";

        public string Description => "Images of the visualisation";
    }
}
