// Stand-in for the IDE platform: prints text chunks page by page, each line from the left edge,
// each chunk in its token class's style; lines from the first to the last to print.
using System.Drawing;
using System.Linq;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SynPrint
    {
        private readonly SynPrintChunk[] _chunks;
        private readonly Properties _properties;
        private readonly int _nLastLine;
        private int _nNextLine;

        public SynPrint(SynPrintChunk[] chunks, Properties properties, int nFirstLine, int nLastLine)
        {
            _chunks = chunks;
            _properties = properties;
            _nNextLine = nFirstLine;
            _nLastLine = nLastLine;
        }

        /// <summary>Prints the lines that fit on the page; true while lines are left for another page.</summary>
        public bool PrintPage(Graphics g, Rectangle pageRect, out int nConsumedHeight)
        {
            int nLineHeight = (int)System.Math.Ceiling(_properties.Font.GetHeight(g));
            nConsumedHeight = 0;
            while (_nNextLine <= _nLastLine && nConsumedHeight + nLineHeight <= pageRect.Height)
            {
                float x = pageRect.Left;
                foreach (SynPrintChunk chunk in _chunks.Where(c => c.Line == _nNextLine))
                {
                    if (chunk.Text == "\r\n")
                        continue;
                    SyntaxStyle style = _properties.SyntaxStyles[chunk.Id];
                    Font font = style?.Font ?? _properties.Font;
                    string stText = chunk.Text.Replace("\t", "    ");
                    SizeF size = g.MeasureString(stText, font, PointF.Empty, StringFormat.GenericTypographic);
                    using (Brush brush = new SolidBrush(style?.Foreground ?? Color.Black))
                        g.DrawString(stText, font, brush, x, pageRect.Top + nConsumedHeight, StringFormat.GenericTypographic);
                    x += stText.Trim().Length == 0 ? g.MeasureString(new string('x', stText.Length), font, PointF.Empty, StringFormat.GenericTypographic).Width : size.Width;
                }
                nConsumedHeight += nLineHeight;
                _nNextLine++;
            }
            return _nNextLine <= _nLastLine;
        }
    }
}
