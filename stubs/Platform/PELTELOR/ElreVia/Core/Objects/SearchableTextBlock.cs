// Stand-in for the IDE platform: a piece of an object's text that find and replace search, with the positions of its characters.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SearchableTextBlock
    {
        public string Text { get; set; }

        public long[] PositionIds { get; set; }

        public int[] PositionOffsets { get; set; }
    }
}
