// Stand-in for the host's visualisation runtime (the renderer of a generated visualisation): draws the paint commands that
// the generated code (034) writes into its client's paint buffer (visuelembase.RenderTarget) with System.Drawing.
// A result is its size (a double word: its bytes from the size on, padded to 4), its command number (a double word) and
// its arguments, each aligned to its own size from the buffer's start: words (INT, BOOL, a point's X and Y), double
// words (DINT, flags, colours as ARGB), texts as UTF-8 after a word with their byte count; little endian (the generated
// context sets no swap flag). The numbers and layouts are the renderer's (visuelembase/VisualElement.cs, its Command*
// constants and doc comments) and the paint buffer's own (RenderTarget.Commands.cs); a number not drawn here is skipped
// by its size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace PELTELOR.ElreVia.Core.Visualization
{
    public class PaintCommandDecoder
    {
        private const int CommandRectangle = 1;
        private const int CommandFrame = 2;
        private const int CommandPolygon = 3;
        private const int CommandFilledPolygon = 4;
        private const int CommandText = 5;
        private const int CommandClippedText = 6;
        private const int CommandPushClip = 7;
        private const int CommandPopClip = 8;
        private const int CommandDrawTextAligned = 27;
        private const int CommandDrawTextWithRange = 28;
        private const int CommandPopDialog = 29;
        private const int CommandPushDialog = 31;
        private const int CommandRenderLayeredCore = 37;
        private const int CommandRenderWithClipping = 41;
        private const int CommandSetElementState = 45;
        private const int CommandCoj = 56;
        private const int CommandDfz = 60;
        private const int CommandDrawArc = 73;
        private const int CommandMeasureText = 74;
        private const int CommandClipRect = 78;
        private const int CommandUnclipRect = 79;

        // The text flags: the horizontal alignment in the low two bits (TextHorizontalAlign 0..2), the vertical one in the
        // next two (the element base's 0, 4, 8), TextFlags.WordBreak.
        private const long TextFlagsHorizontal = 3;
        private const long TextFlagsVertical = 12;
        private const long TextFlagWordBreak = 256;

        private readonly Stack<GraphicsState> _clips = new Stack<GraphicsState>();
        private byte[] _data;
        private int _position;

        /// <summary>The visualisation's images by id (its image pool), which command 28 draws.</summary>
        public Dictionary<string, Image> Images { get; } = new Dictionary<string, Image>();

        /// <summary>The MeasureText requests of the last Draw: each request's handle with the size of its text.</summary>
        public List<KeyValuePair<short, Size>> MeasuredTexts { get; } = new List<KeyValuePair<short, Size>>();

        /// <summary>Draws the first commandCount results of data; returns the number of results drawn or measured.</summary>
        public int Draw(byte[] data, int commandCount, Graphics graphics)
        {
            MeasuredTexts.Clear();
            _data = data;
            int nStart = 0;
            int nDrawn = 0;
            for (int i = 0; i < commandCount && nStart + 8 <= data.Length; i++)
            {
                _position = nStart;
                int nSize = (int)ReadDWord();
                if (nSize < 8 || nStart + nSize > data.Length)
                    break;
                if (DrawCommand((int)ReadDWord(), graphics))
                    nDrawn++;
                nStart += nSize;
            }
            while (_clips.Count > 0)
                graphics.Restore(_clips.Pop());
            return nDrawn;
        }

        private bool DrawCommand(int nCommand, Graphics graphics)
        {
            switch (nCommand)
            {
                case CommandRectangle:
                case CommandFilledPolygon:
                    DrawShape(graphics, true);
                    return true;
                case CommandFrame:
                case CommandPolygon:
                    DrawShape(graphics, false);
                    return true;
                case CommandText:
                case CommandClippedText:
                    DrawText(graphics);
                    return true;
                case CommandPushClip:
                case CommandClipRect:
                    PushClip(graphics, ReadPoints(2));
                    return true;
                case CommandPopClip:
                case CommandUnclipRect:
                    if (_clips.Count > 0)
                        graphics.Restore(_clips.Pop());
                    return true;
                case CommandDrawTextAligned:
                    DrawTextAligned(graphics);
                    return true;
                case CommandDfz:
                    // The list's texts (the combo box's list entries): written as DrawTextAligned's.
                    DrawTextAligned(graphics);
                    return true;
                case CommandPushDialog:
                    PushDialog(graphics);
                    return true;
                case CommandPopDialog:
                    if (_clips.Count > 0)
                        graphics.Restore(_clips.Pop());
                    return true;
                case CommandDrawTextWithRange:
                    DrawImage(graphics);
                    return true;
                case CommandRenderLayeredCore:
                    // The element's own layer (the slider's UpdateHandleRect): its size, its rectangle's two corners,
                    // three flags and a value; what follows is drawn relative to the rectangle and clipped to it, up to
                    // SetElementState.
                    ReadPoints(1);
                    Point[] corners = ReadPoints(2);
                    PushClip(graphics, corners);
                    graphics.TranslateTransform(corners[0].X, corners[0].Y);
                    return true;
                case CommandSetElementState:
                    if (_clips.Count > 0)
                        graphics.Restore(_clips.Pop());
                    return true;
                case CommandRenderWithClipping:
                    DrawEdge(graphics);
                    return true;
                case CommandCoj:
                    DrawCoj(graphics);
                    return true;
                case CommandDrawArc:
                    DrawArc(graphics);
                    return true;
                case CommandMeasureText:
                    MeasureText(graphics);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The shapes: the point count and the points, the line width (word), the line style (not drawn), the fill and the
        /// frame colour, the flags (1 clip, 2 closed). Rectangles and filled polygons are filled, frames and polygons not.
        /// </summary>
        private void DrawShape(Graphics graphics, bool bFill)
        {
            Point[] points = ReadPoints(ReadWord());
            int nLineWidth = ReadWord();
            ReadDWord();
            Color fill = ToColor(ReadDWord());
            Color frame = ToColor(ReadDWord());
            bool bClosed = (ReadWord() & 2) != 0;
            if (bFill && points.Length >= 3)
            {
                using (Brush brush = new SolidBrush(fill))
                    graphics.FillPolygon(brush, points);
            }
            if (points.Length < 2)
                return;
            using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)))
            {
                if (bClosed && points.Length >= 3)
                    graphics.DrawPolygon(pen, points);
                else
                    graphics.DrawLines(pen, points);
            }
        }

        /// <summary>The texts: the region's four corners, the font, the text flags, the clip flag, the unicode flag, the
        /// length in characters and the characters (UTF-16 or one byte each).</summary>
        private void DrawText(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            Color color;
            using (Font font = ReadFont(out color))
            {
                long lFlags = ReadDWord();
                bool bClip = ReadWord() != 0;
                bool bUnicode = ReadWord() != 0;
                int nLength = ReadWord();
                string stText;
                if (bUnicode)
                {
                    Align(2);
                    stText = Encoding.Unicode.GetString(_data, _position, nLength * 2);
                }
                else
                {
                    StringBuilder text = new StringBuilder(nLength);
                    for (int i = 0; i < nLength; i++)
                        text.Append((char)_data[_position + i]);
                    stText = text.ToString();
                }
                using (StringFormat format = new StringFormat())
                using (Brush brush = new SolidBrush(color))
                {
                    format.Alignment = ToAlignment(lFlags & TextFlagsHorizontal);
                    format.LineAlignment = ToAlignment((lFlags & TextFlagsVertical) >> 2);
                    if ((lFlags & TextFlagWordBreak) == 0)
                        format.FormatFlags |= StringFormatFlags.NoWrap;
                    if (!bClip)
                        format.FormatFlags |= StringFormatFlags.NoClip;
                    graphics.DrawString(stText, font, brush, bounds, format);
                }
            }
        }

        /// <summary>The element's region (ChartMath.coj): the region's four corners, the display mode, the look (line width,
        /// style), the frame and the fill colour, two flags and two values. What the display mode changes stands on no
        /// line, so every mode is drawn alike: the region filled with the fill colour and framed with the frame colour.</summary>
        private void DrawCoj(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            ReadDWord();
            int nLineWidth = (int)ReadDWord();
            ReadDWord();
            Color frame = ToColor(ReadDWord());
            Color fill = ToColor(ReadDWord());
            using (Brush brush = new SolidBrush(fill))
                graphics.FillRectangle(brush, bounds);
            using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)))
                graphics.DrawRectangle(pen, bounds);
        }

        /// <summary>A dialog (FbDialogManager's PushDialog, up to PopDialog): its size, the rectangle's two corners that it is
        /// drawn into, the scale and keep-ratio flags, a flag and a value; what follows is drawn relative to the rectangle and
        /// clipped to it, scaled from the dialog's size to the rectangle's where the scale flag is set.</summary>
        private void PushDialog(Graphics graphics)
        {
            Point size = ReadPoints(1)[0];
            Point[] corners = ReadPoints(2);
            bool bScale = ReadWord() != 0;
            bool bKeepRatio = ReadWord() != 0;
            PushClip(graphics, corners);
            graphics.TranslateTransform(corners[0].X, corners[0].Y);
            if (!bScale || size.X <= 0 || size.Y <= 0)
                return;
            float fScaleX = (float)(corners[1].X - corners[0].X) / size.X;
            float fScaleY = (float)(corners[1].Y - corners[0].Y) / size.Y;
            if (bKeepRatio)
                fScaleX = fScaleY = Math.Min(fScaleX, fScaleY);
            // An empty rectangle (no scale) shows nothing of the dialog: the clip already hides it.
            if (fScaleX > 0 && fScaleY > 0)
                graphics.ScaleTransform(fScaleX, fScaleY);
        }

        /// <summary>The aligned text (ChartMath.DrawTextAligned): the region's four corners, the font, the text (UTF-8), a
        /// flag, the text flags (as the texts' flags) and two flags; the text is clipped to the region.</summary>
        private void DrawTextAligned(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            Color color;
            using (Font font = ReadFont(out color))
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                string stText = ReadUtf8();
                ReadWord();
                long lFlags = ReadDWord();
                format.Alignment = ToAlignment(lFlags & TextFlagsHorizontal);
                format.LineAlignment = ToAlignment((lFlags & TextFlagsVertical) >> 2);
                if ((lFlags & TextFlagWordBreak) == 0)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                graphics.DrawString(stText, font, brush, bounds, format);
            }
        }

        /// <summary>The image (ChartMath.DrawTextWithRange): the namespace and the id (the image's name is both joined), the
        /// region's four corners, the flags, the layer and the rest (not drawn); the image is stretched over the region, an
        /// id that the pool lacks draws nothing.</summary>
        private void DrawImage(Graphics graphics)
        {
            string stId = ReadUtf8();
            stId += ReadUtf8();
            Rectangle bounds = Bounds(ReadPoints(4));
            Image image;
            if (Images.TryGetValue(stId, out image))
                graphics.DrawImage(image, Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Bottom + 1));
        }

        /// <summary>The three-dimensional edge (ChartMath.RenderWithClipping, as DrawColoredElementCore hands it): a flag, the
        /// pressed flag, the edge width, the region's four corners, the draw flag, the clip mode and the colours (the face,
        /// the light and the dark edge). The face is filled; a raised edge is light at the top and left and dark at the bottom
        /// and right, a pressed one the other way round.</summary>
        private void DrawEdge(Graphics graphics)
        {
            ReadWord();
            bool bPressed = ReadWord() != 0;
            int nWidth = Math.Max(1, (int)ReadDWord());
            Rectangle bounds = Bounds(ReadPoints(4));
            ReadWord();
            ReadDWord();
            Color face = ToColor(ReadDWord());
            Color light = ToColor(ReadDWord());
            Color dark = ToColor(ReadDWord());
            using (Brush brush = new SolidBrush(face))
                graphics.FillRectangle(brush, Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Bottom + 1));
            using (Brush topLeft = new SolidBrush(bPressed ? dark : light))
            using (Brush bottomRight = new SolidBrush(bPressed ? light : dark))
            {
                graphics.FillRectangle(topLeft, bounds.Left, bounds.Top, bounds.Width + 1, nWidth);
                graphics.FillRectangle(topLeft, bounds.Left, bounds.Top, nWidth, bounds.Height + 1);
                graphics.FillRectangle(bottomRight, bounds.Left, bounds.Bottom + 1 - nWidth, bounds.Width + 1, nWidth);
                graphics.FillRectangle(bottomRight, bounds.Right + 1 - nWidth, bounds.Top, nWidth, bounds.Height + 1);
            }
        }

        /// <summary>The arc: the region's four corners, the start and sweep angle in degrees (clockwise from three o'clock,
        /// as the group box's corners take them), the mode, the look (line width, style), the fill and frame colour, the
        /// clip and the closed flag; a closed arc is drawn as its pie's outline.</summary>
        private void DrawArc(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            int nStart = ReadWord();
            int nSweep = ReadWord();
            ReadWord();
            int nLineWidth = (int)ReadDWord();
            ReadDWord();
            ReadDWord();
            Color frame = ToColor(ReadDWord());
            ReadWord();
            bool bClosed = ReadWord() != 0;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)))
            {
                if (bClosed)
                    graphics.DrawPie(pen, bounds, nStart, nSweep);
                else
                    graphics.DrawArc(pen, bounds, nStart, nSweep);
            }
        }

        /// <summary>The size request: the handle, the font, the unicode flag and the text (UTF-8), answered in MeasuredTexts.</summary>
        private void MeasureText(Graphics graphics)
        {
            short sHandle = (short)ReadWord();
            Color color;
            using (Font font = ReadFont(out color))
            {
                ReadWord();
                SizeF size = graphics.MeasureString(ReadUtf8(), font);
                MeasuredTexts.Add(new KeyValuePair<short, Size>(sHandle, Size.Ceiling(size)));
            }
        }

        private void PushClip(Graphics graphics, Point[] corners)
        {
            _clips.Push(graphics.Save());
            // The bottom right corner belongs to the clip, as to the shapes drawn up to it.
            graphics.SetClip(Rectangle.FromLTRB(corners[0].X, corners[0].Y, corners[1].X + 1, corners[1].Y + 1), CombineMode.Intersect);
        }

        /// <summary>A font: its height in client units (word), style (not drawn), weight (bold from 600) and colour, the face.</summary>
        private Font ReadFont(out Color color)
        {
            int nHeight = ReadWord();
            ReadDWord();
            long lWeight = ReadDWord();
            color = ToColor(ReadDWord());
            string stFace = ReadUtf8();
            // A face that this machine lacks falls back to the default one.
            return new Font(string.IsNullOrEmpty(stFace) ? FontFamily.GenericSansSerif.Name : stFace, nHeight > 0 ? nHeight : 12,
                lWeight >= 600 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }

        private static StringAlignment ToAlignment(long lAlignment)
        {
            return lAlignment == 1 ? StringAlignment.Center : lAlignment == 2 ? StringAlignment.Far : StringAlignment.Near;
        }

        private static Color ToColor(long lArgb)
        {
            return Color.FromArgb(unchecked((int)(uint)lArgb));
        }

        private static Rectangle Bounds(Point[] points)
        {
            int nLeft = int.MaxValue, nTop = int.MaxValue, nRight = int.MinValue, nBottom = int.MinValue;
            foreach (Point point in points)
            {
                nLeft = Math.Min(nLeft, point.X);
                nTop = Math.Min(nTop, point.Y);
                nRight = Math.Max(nRight, point.X);
                nBottom = Math.Max(nBottom, point.Y);
            }
            return Rectangle.FromLTRB(nLeft, nTop, nRight, nBottom);
        }

        private Point[] ReadPoints(int nCount)
        {
            Point[] points = new Point[Math.Max(0, nCount)];
            for (int i = 0; i < points.Length; i++)
                points[i] = new Point(ReadWord(), ReadWord());
            return points;
        }

        private string ReadUtf8()
        {
            int nCount = ReadWord() & 0xFFFF;
            string stText = Encoding.UTF8.GetString(_data, _position, nCount);
            _position += nCount;
            return stText;
        }

        private int ReadWord()
        {
            Align(2);
            short sValue = (short)(_data[_position] | _data[_position + 1] << 8);
            _position += 2;
            return sValue;
        }

        private long ReadDWord()
        {
            Align(4);
            uint nValue = (uint)(_data[_position] | _data[_position + 1] << 8 | _data[_position + 2] << 16 | _data[_position + 3] << 24);
            _position += 4;
            return nValue;
        }

        private void Align(int nAlignment)
        {
            _position += (nAlignment - _position % nAlignment) % nAlignment;
        }
    }
}
