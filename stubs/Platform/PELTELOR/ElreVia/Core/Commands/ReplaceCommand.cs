// Stand-in for the IDE platform: "replace TEXT REPLACEMENT" (see FindReplaceCommand).
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5A0C7E39-B46D-4F28-9E13-D8A2C61F4B70}")]
    public class ReplaceCommand : FindReplaceCommand
    {
        public ReplaceCommand() : base(true)
        {
        }
    }
}
