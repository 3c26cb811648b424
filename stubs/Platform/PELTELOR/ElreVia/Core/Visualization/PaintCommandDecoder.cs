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
        private const int CommandDrawHandleFrame = 23;
        private const int CommandDrawHandleOutline = 24;
        private const int CommandDrawStyledRegion = 26;
        private const int CommandDrawTextAligned = 27;
        private const int CommandDrawTextWithRange = 28;
        private const int CommandPopDialog = 29;
        private const int CommandPushDialog = 31;
        private const int CommandRenderLayeredCore = 37;
        private const int CommandRenderWithClipping = 41;
        private const int CommandSetElementState = 45;
        private const int CommandCoj = 56;
        private const int CommandDfz = 60;
        private const int CommandRy = 68;
        private const int CommandDrawText2 = 70;
        private const int CommandDrawArc = 73;
        private const int CommandMeasureText = 74;
        private const int CommandAppendTextRecord = 75;
        private const int CommandRenderPolyBounds = 76;
        private const int CommandClipRect = 78;
        private const int CommandUnclipRect = 79;
        private const int CommandTooltip = 89;
        private const int CommandInvalidRegions = 92;

        // The text flags: the horizontal alignment in the low two bits (TextHorizontalAlign 0..2), the vertical one in the
        // next two (the element base's 0, 4, 8), TextFlags.WordBreak.
        private const long TextFlagsHorizontal = 3;
        private const long TextFlagsVertical = 12;
        private const long TextFlagWordBreak = 256;
        // A line drawn in segments (the text field's text around its caret, the element base's avo/avp): more text follows
        // on the line, this segment goes on where the previous one ended.
        private const long TextFlagFollowed = 65536;
        private const long TextFlagContinued = 131072;

        // The display modes of the element's region (VISUENUMSIMPLETYPE), the polygon types (VISUENUMPOLYGONTYPE), and the
        // corner radius that this host gives a rounded rectangle whose element leaves it to the host (-1).
        private const int ModeRoundRect = 1;
        private const int ModeEllipse = 2;
        private const int PolygonTypePolygon = 0;
        private const int PolygonTypePolyline = 1;
        private const int PolygonTypeBeziers = 2;
        private const int DefaultCornerRadius = 10;

        // The region's diagonals that the line element hands as the shape of DrawRegionEdges (visuelems.VisuElement2: 4 while
        // its points run down to the right, IsLowered, the corners 0-2 of GetCornerPoints; 3 the corners 3-1).
        private const int ShapeDiagonalUp = 3;
        private const int ShapeDiagonalDown = 4;

        // The look's fill flags (ElementLook.ValueA) that leave a shape unfilled (a frame drawn over what it surrounds, an
        // outline after a fill) and its frame flags (ValueB, the line style) that draw no frame (a fill without a border).
        private const long FillFlagsNone = 1;
        private const long FrameFlagsNone = 5;
        // The frame flags of a dashed or dotted frame (PenStyle Dash 1, Dot 2, DashDot 3, DashDotDot 4): the frame of the
        // shape read last is drawn in that style.
        private static readonly DashStyle[] FrameDashStyles = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot };
        private DashStyle _frameDashStyle;

        private readonly Stack<GraphicsState> _clips = new Stack<GraphicsState>();
        // Where the last segment of a line ended (its right edge, its region's top and height): the next segment and the
        // caret's block (76) go there.
        private RectangleF _segmentEnd;
        private byte[] _data;
        private int _position;

        /// <summary>The visualisation's images by id (its image pool), which command 28 draws.</summary>
        public Dictionary<string, Image> Images { get; } = new Dictionary<string, Image>();

        /// <summary>The MeasureText requests of the last Draw: each request's handle with the size of its text.</summary>
        public List<KeyValuePair<short, Size>> MeasuredTexts { get; } = new List<KeyValuePair<short, Size>>();

        /// <summary>The AppendTextRecord requests of the last Draw: each record's offset with its answer, the right edge of the
        /// text up to each character and last the text's height.</summary>
        public List<KeyValuePair<short, short[]>> TextRecords { get; } = new List<KeyValuePair<short, short[]>>();

        // The client's background, which the invalid regions are cleared to (the style's Visualization-Background-Color
        // default, white).
        private static readonly Color Background = Color.White;

        /// <summary>Draws the first commandCount results of data; returns the number of results drawn or measured.</summary>
        public int Draw(byte[] data, int commandCount, Graphics graphics)
        {
            MeasuredTexts.Clear();
            TextRecords.Clear();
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
                    DrawShape(graphics, false);
                    return true;
                case CommandPolygon:
                    DrawPolygon(graphics);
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
                case CommandSetElementState:
                case CommandPopDialog:
                case CommandDrawHandleFrame:
                    // The end of a clip, of an element's zoom (37), of a dialog (31) or of a surface (24).
                    if (_clips.Count > 0)
                        graphics.Restore(_clips.Pop());
                    return true;
                case CommandRenderLayeredCore:
                    // An element's zoom.
                    PushZoom(graphics);
                    return true;
                case CommandDrawHandleOutline:
                    // A surface of the size at the rectangle (the meters' and bar display's drawing, which the renderer
                    // maps into client coordinates; 23 ends it): clipped to it.
                    ReadPoints(1);
                    PushClip(graphics, ReadPoints(2));
                    return true;
                case CommandPushDialog:
                    PushDialog(graphics);
                    return true;
                case CommandDrawTextWithRange:
                case CommandRy:
                    DrawImage(graphics);
                    return true;
                case CommandCoj:
                    DrawCoj(graphics);
                    return true;
                case CommandDrawStyledRegion:
                    DrawStyledRegion(graphics, false);
                    return true;
                case CommandRenderWithClipping:
                    DrawStyledRegion(graphics, true);
                    return true;
                case CommandDrawTextAligned:
                case CommandDfz:
                case CommandDrawText2:
                    DrawAlignedText(graphics);
                    return true;
                case CommandDrawArc:
                    DrawArc(graphics);
                    return true;
                case CommandMeasureText:
                    MeasureText(graphics);
                    return true;
                case CommandAppendTextRecord:
                    MeasureTextRecord(graphics);
                    return true;
                case CommandInvalidRegions:
                    ClearRegions(graphics);
                    return true;
                case CommandRenderPolyBounds:
                    DrawSegmentBlock(graphics);
                    return true;
                case CommandTooltip:
                    DrawTooltip(graphics);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The shapes: the point count and the points, the region's shape (word: the line element's 4 and 3 draw the
        /// diagonal from the top left and from the bottom left corner, 1 and 2 a rounded rectangle and a circle), the line width (word), the fill and frame flags,
        /// the frame (the colours' primary) and the fill colour, the flags (1 clip, 2 closed). Rectangles and filled
        /// polygons are filled, frames and diagonals not.
        /// </summary>
        private void DrawShape(Graphics graphics, bool bFill)
        {
            Point[] points = ReadPoints(ReadWord());
            int nShape = ReadWord();
            int nLineWidth = ReadWord();
            Color frame, fill;
            ReadLookColors(out frame, out fill);
            bool bClosed = (ReadWord() & 2) != 0;
            if (points.Length == 4 && (nShape == ShapeDiagonalDown || nShape == ShapeDiagonalUp))
                DrawPoints(graphics, nShape == ShapeDiagonalDown ? new[] { points[0], points[2] } : new[] { points[3], points[1] }, nLineWidth, frame, Color.Empty, false);
            else if (points.Length == 4 && (nShape == ModeRoundRect || nShape == ModeEllipse))
                DrawRegion(graphics, Bounds(points), nShape, -1, -1, nLineWidth, frame, bFill ? fill : Color.Empty);
            else
                DrawPoints(graphics, points, nLineWidth, frame, bFill ? fill : Color.Empty, bClosed);
        }

        /// <summary>A region in its display mode (VISUENUMSIMPLETYPE: a rectangle, 1 a rounded rectangle with the corner's radii,
        /// the host's where they are not given, 2 an ellipse, e.g. the clock's DOTS and its face, the 3D path's EPS_CIRCLE
        /// markers), filled and framed where the colours are given.</summary>
        private void DrawRegion(Graphics graphics, Rectangle bounds, int nMode, int nRadiusX, int nRadiusY, int nLineWidth, Color frame, Color fill)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                if (nMode == ModeEllipse)
                    path.AddEllipse(bounds);
                else if (nMode == ModeRoundRect)
                    AddRoundRect(path, bounds, nRadiusX > 0 ? nRadiusX : DefaultCornerRadius, nRadiusY > 0 ? nRadiusY : DefaultCornerRadius);
                else
                    path.AddRectangle(bounds);
                if (!fill.IsEmpty)
                    using (Brush brush = new SolidBrush(fill))
                        graphics.FillPath(brush, path);
                if (!frame.IsEmpty)
                    using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)) { DashStyle = _frameDashStyle })
                        graphics.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// DrawPolygonEdges' polygon: laid out as the shapes, but its word after the points is the polygon's type
        /// (VISUENUMPOLYGONTYPE; its callers hand 0 or 1, the group box's frame lines and a flat simple element 1, the
        /// polygon element its configured type): a polygon is filled, a polyline not and never joined back to its start (a
        /// plot's curve, type 1, comes with the closed flag), Bezier curves drawn as their curve (one pixel wide).
        /// </summary>
        private void DrawPolygon(Graphics graphics)
        {
            Point[] points = ReadPoints(ReadWord());
            int nType = ReadWord();
            int nLineWidth = ReadWord();
            Color frame, fill;
            ReadLookColors(out frame, out fill);
            bool bClosed = (ReadWord() & 2) != 0;
            if (nType == PolygonTypeBeziers && points.Length >= 4 && points.Length % 3 == 1)
            {
                using (Pen pen = new Pen(frame))
                    graphics.DrawBeziers(pen, points);
                return;
            }
            DrawPoints(graphics, points, nLineWidth, frame, nType == PolygonTypePolygon ? fill : Color.Empty, bClosed && nType != PolygonTypePolyline);
        }

        private void DrawPoints(Graphics graphics, Point[] points, int nLineWidth, Color frame, Color fill, bool bClosed)
        {
            bool bFill = !fill.IsEmpty;
            if (bFill && points.Length >= 3)
            {
                using (Brush brush = new SolidBrush(fill))
                    graphics.FillPolygon(brush, points);
            }
            if (points.Length < 2 || frame.IsEmpty)
                return;
            using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)) { DashStyle = _frameDashStyle })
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
                if ((lFlags & (TextFlagFollowed | TextFlagContinued)) != 0)
                    DrawSegment(graphics, stText, font, color, bounds, lFlags);
                else
                    DrawString(graphics, stText, font, color, bounds, lFlags, bClip);
            }
        }

        /// <summary>A segment of a line: from the region's left, or where the previous segment ended, as wide as the text
        /// records measure it (its glyphs, no padding), so that the caret offsets that they answer fall between its
        /// characters.</summary>
        private void DrawSegment(Graphics graphics, string stText, Font font, Color color, Rectangle bounds, long lFlags)
        {
            float fLeft = (lFlags & TextFlagContinued) != 0 ? _segmentEnd.Right : bounds.Left;
            RectangleF area = new RectangleF(fLeft, bounds.Top, Math.Max(1, bounds.Right - fLeft), bounds.Height);
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            using (Brush brush = new SolidBrush(color))
            {
                format.LineAlignment = ToAlignment((lFlags & TextFlagsVertical) >> 2);
                format.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
                graphics.DrawString(stText, font, brush, area, format);
            }
            _segmentEnd = new RectangleF(fLeft, bounds.Top, MeasureWidth(graphics, stText, font), bounds.Height);
        }

        /// <summary>The caret's or a selection's block where the last segment ended (RenderPolyBounds): width and height, three
        /// values (not drawn), the flags, the look (line width, fill and frame flags) and the frame and fill colours; filled from one pixel
        /// below the segment's top.</summary>
        private void DrawSegmentBlock(Graphics graphics)
        {
            int nWidth = ReadWord();
            int nHeight = ReadWord();
            ReadWord();
            ReadWord();
            ReadWord();
            ReadDWord();
            ReadDWord();
            ReadDWord();
            ReadDWord();
            ReadDWord();
            using (Brush brush = new SolidBrush(ToColor(ReadDWord())))
                graphics.FillRectangle(brush, _segmentEnd.Right, _segmentEnd.Top + 1, Math.Max(1, nWidth), Math.Max(1, nHeight));
        }

        /// <summary>The renderer's aligned texts (DrawTextAligned, dfz, DrawText2): the region's four corners, the font, the
        /// text (UTF-8), the unicode flag, the text flags, then one or two flags (not drawn); drawn inside the region.</summary>
        private void DrawAlignedText(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            Color color;
            using (Font font = ReadFont(out color))
            {
                string stText = ReadUtf8();
                ReadWord();
                DrawString(graphics, stText, font, color, bounds, ReadDWord(), true);
            }
        }

        private static void DrawString(Graphics graphics, string stText, Font font, Color color, Rectangle bounds, long lFlags, bool bClip)
        {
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

        /// <summary>The element's region (ChartMath.coj): the region's four corners, the display mode (VISUENUMSIMPLETYPE:
        /// rectangle, rounded rectangle, ellipse), the look (line width, fill and frame flags), the frame and the fill colour, two flags
        /// and the corner's two radii (the element's gap; -1 leaves them to the host). The region is filled with the fill
        /// colour and framed with the frame colour in the mode's shape.</summary>
        private void DrawCoj(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            int nMode = (int)ReadDWord();
            int nLineWidth = (int)ReadDWord();
            Color frame, fill;
            ReadLookColors(out frame, out fill);
            ReadWord();
            ReadWord();
            int nRadiusX = (int)ReadDWord();
            int nRadiusY = (int)ReadDWord();
            DrawRegion(graphics, bounds, nMode, nRadiusX, nRadiusY, nLineWidth, frame, fill);
        }

        private static void AddRoundRect(GraphicsPath path, Rectangle bounds, int nRadiusX, int nRadiusY)
        {
            int nWidth = Math.Max(1, Math.Min(2 * nRadiusX, bounds.Width));
            int nHeight = Math.Max(1, Math.Min(2 * nRadiusY, bounds.Height));
            path.AddArc(bounds.Left, bounds.Top, nWidth, nHeight, 180, 90);
            path.AddArc(bounds.Right - nWidth, bounds.Top, nWidth, nHeight, 270, 90);
            path.AddArc(bounds.Right - nWidth, bounds.Bottom - nHeight, nWidth, nHeight, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - nHeight, nWidth, nHeight, 90, 90);
            path.CloseFigure();
        }

        /// <summary>The raised control region (DrawStyledRegion, RenderWithClipping: a button's face): a flag (not drawn),
        /// the pressed flag, the edge width (double word), the region's four corners, the force flag, RenderWithClipping's
        /// clip mode (double word, not drawn) and the three colours: face, light and dark edge. The face is filled; a raised
        /// region has its light edge top and left and its dark edge bottom and right, a pressed one the other way round.</summary>
        private void DrawStyledRegion(Graphics graphics, bool bClipMode)
        {
            ReadWord();
            bool bPressed = ReadWord() != 0;
            int nEdge = Math.Max(1, (int)ReadDWord());
            Rectangle bounds = Bounds(ReadPoints(4));
            ReadWord();
            if (bClipMode)
                ReadDWord();
            Color face = ToColor(ReadDWord());
            Color light = ToColor(ReadDWord());
            Color dark = ToColor(ReadDWord());
            using (Brush brush = new SolidBrush(face))
                graphics.FillRectangle(brush, bounds);
            using (Brush topLeft = new SolidBrush(bPressed ? dark : light))
            using (Brush bottomRight = new SolidBrush(bPressed ? light : dark))
            {
                graphics.FillRectangle(topLeft, bounds.Left, bounds.Top, bounds.Width, nEdge);
                graphics.FillRectangle(topLeft, bounds.Left, bounds.Top, nEdge, bounds.Height);
                graphics.FillRectangle(bottomRight, bounds.Left, bounds.Bottom - nEdge, bounds.Width, nEdge);
                graphics.FillRectangle(bottomRight, bounds.Right - nEdge, bounds.Top, nEdge, bounds.Height);
            }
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

        /// <summary>The arc: the region's four corners, the start and sweep angle in degrees (clockwise from three o'clock,
        /// as the group box's corners take them), the mode, the look (line width, fill and frame flags), the frame and fill colour, the
        /// clip and the closed flag; a closed arc is drawn as its pie's outline.</summary>
        private void DrawArc(Graphics graphics)
        {
            Rectangle bounds = Bounds(ReadPoints(4));
            int nStart = ReadWord();
            int nSweep = ReadWord();
            ReadWord();
            int nLineWidth = (int)ReadDWord();
            Color frame, fill;
            ReadLookColors(out frame, out fill);
            ReadWord();
            bool bClosed = ReadWord() != 0;
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (Pen pen = new Pen(frame, Math.Max(1, nLineWidth)) { DashStyle = _frameDashStyle })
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

        /// <summary>The text record request (AppendTextRecord): the offset of its answer, the count (the text's length + 1),
        /// the font, the unicode flag and the text (UTF-8), answered in TextRecords.</summary>
        private void MeasureTextRecord(Graphics graphics)
        {
            short sOffset = (short)ReadWord();
            int nCount = ReadWord();
            Color color;
            using (Font font = ReadFont(out color))
            {
                ReadWord();
                string stText = ReadUtf8();
                short[] answer = new short[Math.Max(1, nCount)];
                for (int i = 0; i < answer.Length - 1; i++)
                    answer[i] = (short)(i < stText.Length ? Math.Ceiling(MeasureWidth(graphics, stText.Substring(0, i + 1), font)) : 0);
                answer[answer.Length - 1] = (short)Math.Ceiling(graphics.MeasureString(stText, font).Height);
                TextRecords.Add(new KeyValuePair<short, short[]>(sOffset, answer));
            }
        }

        /// <summary>The width of the text's glyphs, without the padding that MeasureString adds.</summary>
        private static float MeasureWidth(Graphics graphics, string stText, Font font)
        {
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                return graphics.MeasureString(stText, font, PointF.Empty, format).Width;
            }
        }

        /// <summary>The regions that the cycle repaints (the paint buffer's pi, written before the elements paint): whether the
        /// whole client is invalid (word), the count (word) and each rectangle's corners; each is cleared to the background,
        /// so that what an element drew there before and no longer draws is gone.</summary>
        private void ClearRegions(Graphics graphics)
        {
            bool bAll = ReadWord() != 0;
            int nCount = ReadWord();
            using (Brush brush = new SolidBrush(Background))
            {
                if (bAll)
                    graphics.FillRectangle(brush, graphics.VisibleClipBounds);
                for (int i = 0; i < nCount; i++)
                {
                    Point[] corners = ReadPoints(2);
                    graphics.FillRectangle(brush, Rectangle.FromLTRB(corners[0].X, corners[0].Y, corners[1].X + 1, corners[1].Y + 1));
                }
            }
        }

        /// <summary>The zoom that an element sets around its drawing (the clock's scale mode 1, a frame's referenced page):
        /// the size of its own coordinates, the client rectangle that they are drawn into, the fixed flag (the frame's: not
        /// scaled, only moved), two scroll flags and the scroll step (not drawn). SetElementState (45), with the same
        /// arguments, ends it.</summary>
        private void PushZoom(Graphics graphics)
        {
            Point size = ReadPoints(1)[0];
            Point[] rect = ReadPoints(2);
            bool bFixed = ReadWord() != 0;
            _clips.Push(graphics.Save());
            graphics.SetClip(Rectangle.FromLTRB(rect[0].X, rect[0].Y, rect[1].X + 1, rect[1].Y + 1), CombineMode.Intersect);
            graphics.TranslateTransform(rect[0].X, rect[0].Y);
            if (!bFixed && size.X > 0 && size.Y > 0)
                graphics.ScaleTransform((float)(rect[1].X - rect[0].X) / size.X, (float)(rect[1].Y - rect[0].Y) / size.Y);
        }

        private void PushClip(Graphics graphics, Point[] corners)
        {
            _clips.Push(graphics.Save());
            // The bottom right corner belongs to the clip, as to the shapes drawn up to it.
            graphics.SetClip(Rectangle.FromLTRB(corners[0].X, corners[0].Y, corners[1].X + 1, corners[1].Y + 1), CombineMode.Intersect);
        }

        /// <summary>A tooltip (RenderTarget.nn): the point, the flags (1 its first show, 0 shown again), the text, its lines
        /// ended by CR LF; drawn as the host shows it: the lines in black on a light yellow box framed in black, its top left
        /// at the point.</summary>
        private void DrawTooltip(Graphics graphics)
        {
            Point point = ReadPoints(1)[0];
            ReadDWord();
            string stText = ReadUtf8().TrimEnd('\r', '\n');
            Size size = Size.Ceiling(graphics.MeasureString(stText, SystemFonts.DefaultFont));
            Rectangle box = new Rectangle(point, new Size(size.Width + 4, size.Height + 4));
            graphics.FillRectangle(Brushes.LightYellow, box);
            graphics.DrawRectangle(Pens.Black, box);
            graphics.DrawString(stText, SystemFonts.DefaultFont, Brushes.Black, point.X + 2, point.Y + 2);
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

        /// <summary>The look's fill and frame flags, then the frame and the fill colour; where the flags draw no frame or no
        /// fill, its colour is transparent (Color.Empty).</summary>
        private void ReadLookColors(out Color frame, out Color fill)
        {
            bool bFill = ReadDWord() != FillFlagsNone;
            long lFrameFlags = ReadDWord();
            bool bFrame = lFrameFlags != FrameFlagsNone;
            _frameDashStyle = lFrameFlags < FrameDashStyles.Length ? FrameDashStyles[lFrameFlags] : DashStyle.Solid;
            frame = ToColor(ReadDWord());
            fill = ToColor(ReadDWord());
            if (!bFrame)
                frame = Color.Empty;
            if (!bFill)
                fill = Color.Empty;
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
