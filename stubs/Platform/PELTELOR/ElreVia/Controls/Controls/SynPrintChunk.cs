// Stand-in for the IDE platform: a piece of text to print, with its token class and line.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SynPrintChunk
    {
        public SynPrintChunk(string stText, byte id, int nLine)
        {
            Text = stText;
            Id = id;
            Line = nLine;
        }

        public string Text { get; }

        public byte Id { get; }

        public int Line { get; }
    }
}
