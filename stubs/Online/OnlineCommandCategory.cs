// Stand-in for the platform's "Online" command category.
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{B64D1E82-7F3A-4C95-A0D8-2E9C5B17F3A6}")]
    public class OnlineCommandCategory : ICommandCategory
    {
        public string Text => "Online";

        public string Description => "Gateway, controller and login";
    }
}
