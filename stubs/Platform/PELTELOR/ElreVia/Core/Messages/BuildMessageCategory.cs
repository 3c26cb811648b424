// Stand-in for the IDE platform: the category of the messages of a compile (build).
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Messages
{
    [TypeGuid("{97F0E3C2-6A1B-4D58-9E2F-0B7C4A5D8E16}")]
    public class BuildMessageCategory : IMessageCategory
    {
        public static readonly BuildMessageCategory Instance = new BuildMessageCategory();

        public string Text => "Build";
    }
}
