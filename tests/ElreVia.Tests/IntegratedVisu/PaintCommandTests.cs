using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using RenderTarget = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget;
using VisuRectangle = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The host's drawing of a cycle's paint commands: written into the client's paint buffer (RenderTarget) by its own clip
    /// calls and as the renderer (visuelembase.VisualElement) writes its shapes and size requests, read back as the host reads
    /// __PaintResultClass, and drawn by the host stand-in's decoder.
    /// </summary>
    public class PaintCommandTests
    {
        private static VisuRectangle Rect(__GlobalContext context, short left, short top, short right, short bottom)
        {
            VisuRectangle rect = new VisuRectangle(context);
            rect.TopLeft.X = left;
            rect.TopLeft.Y = top;
            rect.BottomRight.X = right;
            rect.BottomRight.Y = bottom;
            return rect;
        }

        /// <summary>One shape result as the renderer's WriteShape writes it: the corners, the shape, the look (width, fill and frame flags), the frame and fill colours,
        /// the flags (closed).</summary>
        private static void Shape(RenderTarget target, __GlobalContext context, long command, long fill, long frame, short left, short top, short right, short bottom)
        {
            target.WriteDWordAligned(command, context);
            target.WriteWord(4, context);
            foreach (short[] corner in new[] { new[] { left, top }, new[] { right, top }, new[] { right, bottom }, new[] { left, bottom } })
            {
                target.WriteWord(corner[0], context);
                target.WriteWord(corner[1], context);
            }
            target.WriteWord(0, context);
            target.WriteWord(1, context);
            target.WriteDWord(0, context);
            target.WriteDWord(0, context);
            target.WriteDWord(frame, context);
            target.WriteDWord(fill, context);
            target.WriteWord(2, context);
            target.WriteLengthField(context);
        }

        [Fact]
        public void DrawsTheShapesInsideTheClipAndMeasuresTheText()
        {
            __GlobalContext context = new __GlobalContext();
            RenderTarget target = new RenderTarget(context);
            target.Initialize(new byte[1024], 1024, context);
            target.of(Rect(context, 0, 0, 29, 59), context);
            Shape(target, context, 1, 0xFFFF0000L, 0xFF0000FFL, 10, 10, 50, 50);
            target.ps(Rect(context, 0, 0, 29, 59), context);
            Shape(target, context, 2, 0xFFFF0000L, 0xFF00FF00L, 60, 10, 90, 40);
            // MeasureText's request: the handle, the font (height, style, weight, colour, face), the unicode flag, the text.
            target.WriteDWordAligned(74, context);
            target.WriteWord(7, context);
            target.WriteWord(12, context);
            target.WriteDWord(0, context);
            target.WriteDWord(0, context);
            target.WriteDWord(0xFF000000L, context);
            target.WriteUtf8String(5, "Arial".ToCharArray(), 0, context);
            target.WriteWord(0, context);
            target.WriteUtf8String(5, "Hello".ToCharArray(), 0, context);
            target.WriteLengthField(context);

            PaintCommandDecoder decoder = new PaintCommandDecoder();
            using (Bitmap picture = new Bitmap(100, 60))
            using (Graphics graphics = Graphics.FromImage(picture))
            {
                graphics.Clear(Color.White);
                Assert.Equal(5, decoder.Draw(target.pv(context), target.pt(context), graphics));
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(20, 30).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(40, 30).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(60, 25).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(75, 40).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(75, 25).ToArgb());
            }
            Assert.Single(decoder.MeasuredTexts);
            Assert.Equal(7, decoder.MeasuredTexts[0].Key);
            Assert.True(decoder.MeasuredTexts[0].Value.Width > 0 && decoder.MeasuredTexts[0].Value.Height > 0);
        }

        /// <summary>The invalid regions as the paint buffer's pi writes them: the whole client, or each rectangle with its
        /// bottom right corner, is cleared to the background; what lies outside stays.</summary>
        [Theory]
        [InlineData(true, 0xFFFFFF)]
        [InlineData(false, 0xFF0000)]
        public void ClearsTheInvalidRegions(bool bInfinite, int nOutside)
        {
            __GlobalContext context = new __GlobalContext();
            RenderTarget target = new RenderTarget(context);
            target.Initialize(new byte[1024], 1024, context);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText canvas = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText(context);
            canvas.Initialize(2, new VisuRectangle[2], context);
            canvas.Invalidate(Rect(context, 10, 10, 29, 29), context);
            if (bInfinite)
                canvas.Addinfinite(context);
            target.pi(canvas, context);
            using (Bitmap picture = new Bitmap(60, 60))
            using (Graphics graphics = Graphics.FromImage(picture))
            {
                graphics.Clear(Color.Red);
                Assert.Equal(1, new PaintCommandDecoder().Draw(target.pv(context), target.pt(context), graphics));
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(20, 20).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(29, 29).ToArgb());
                Assert.Equal(nOutside, picture.GetPixel(45, 45).ToArgb() & 0xFFFFFF);
            }
        }
    }
}
