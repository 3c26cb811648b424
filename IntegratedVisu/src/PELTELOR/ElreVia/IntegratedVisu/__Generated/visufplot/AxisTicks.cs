/*
 * Works out how much room an axis needs for its tick labels while a plot runs its draw calls.
 * BeginDraw, or DrawMarker through it, sets MaxExtent and Spacing to zero. Each DrawText call then
 * measures its string through context.Visuelembase, divides the width by Scale and keeps the
 * widest result. FillRectangle records its horizontal size as Spacing, and EndDraw adds MaxExtent,
 * Spacing and Padding and stores the sum in TotalExtent. The measurer, Widths, Text, FontId, Flags
 * and Scale are only read from fields, so the caller must assign them before a pass starts.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    /// <summary>
    /// Measures tick labels instead of drawing them. The line, frame and grid methods only copy
    /// their arguments and produce no output. Only FillRectangle, DrawText, BeginDraw and EndDraw
    /// change state.
    /// </summary>
    public class AxisTicks : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphicsExtended, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphics
    {
        /// <summary>
        /// Widest label width of the current pass, already in plot units. DrawText raises it, and
        /// BeginDraw sets it back to 0.
        /// </summary>
        public short MaxExtent;
        /// <summary>
        /// Horizontal size of the most recent FillRectangle in this pass. A later rectangle
        /// replaces this value instead of adding to it.
        /// </summary>
        public short Spacing;
        public PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2 Measurer;
        public short Padding;
        /// <summary>
        /// Passed to the measuring call in DrawText as its first argument, together with Widths,
        /// Text, FontId and Flags.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer SimpleMeasurer;
        /// <summary>
        /// Passed to the measurer on every DrawText call. No method of this class reads or writes
        /// its elements.
        /// </summary>
        public short[] Widths;
        /// <summary>
        /// DrawText divides every measured width by this value. Only __init and __MOVE assign it
        /// here, so the caller must set it.
        /// </summary>
        public float Scale;
        /// <summary>
        /// Set by EndDraw. BeginDraw does not clear it, so between passes it keeps the result of
        /// the previous pass.
        /// </summary>
        public short TotalExtent;
        /// <summary>
        /// Text, FontId and Flags are passed unchanged to the measurer with each label, so changing
        /// them between DrawText calls can change how later labels are measured.
        /// </summary>
        public string Text;
        public short FontId;
        public long Flags;

        /// <summary>
        /// Prepare calls __init, so a new instance already has Padding 4 and every other field at
        /// zero, null or the empty string.
        /// </summary>
        public AxisTicks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.Prepare(false, false, GlobalContext);
        }

        /// <summary>
        /// Restores every field to its start value. Calling it in the middle of a pass discards the
        /// extent, the spacing and the result, along with the measurer references.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.MaxExtent = 0;
            this.Spacing = 0;
            this.Measurer = null;
            // This fixed margin is added to the measured extent in EndDraw.
            this.Padding = (short) 4;
            this.SimpleMeasurer = null;
            this.Widths = null;
            this.Scale = 0f;
            this.TotalExtent = 0;
            this.Text = "";
            this.FontId = 0;
            this.Flags = 0;
        }

        /// <summary>
        /// The new object is built with start values and then overwritten field by field from this
        /// one, so its pass state and result match the source.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not an AxisTicks. A null obj gets
            // through the cast and then fails at the first field read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks) obj;
            this.MaxExtent = source.MaxExtent;
            this.Spacing = source.Spacing;
            this.Measurer = source.Measurer;
            this.Padding = source.Padding;
            this.SimpleMeasurer = source.SimpleMeasurer;
            // The Widths array and both measurers are shared with the source, not copied.
            this.Widths = source.Widths;
            this.Scale = (float) source.Scale;
            this.TotalExtent = source.TotalExtent;
            this.Text = source.Text;
            this.FontId = source.FontId;
            this.Flags = source.Flags;
        }

        /// <summary>
        /// Both flags are ignored. Every call reinitializes all fields and returns false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void DrawLine(float lineWidth, float lineStyle, int color, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) start.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) end.__getDeepCopy(GlobalContext);
        }

        public virtual void DrawFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) position.__getDeepCopy(GlobalContext);
        }

        public virtual void DrawAxisLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) start.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) end.__getDeepCopy(GlobalContext);
        }

        public virtual void FillRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector topLeft, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector bottomRight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            topLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) topLeft.__getDeepCopy(GlobalContext);
            bottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) bottomRight.__getDeepCopy(GlobalContext);
            // The horizontal size of the last filled rectangle becomes the spacing. Its direction
            // does not matter, so x from 30 to 10 gives 20.
            this.Spacing = (short) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float) (float) System.Math.Abs(bottomRight.X - topLeft.X));
        }

        /// <summary>
        /// Ignores tickIndex and scale. Label widths reach MaxExtent only through DrawText.
        /// </summary>
        public virtual void DrawTickLabel(int tickIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) start.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) end.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Must run before a measuring pass. Otherwise the extent and spacing from an earlier pass
        /// carry over.
        /// </summary>
        public virtual void BeginDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Spacing is cleared here as well, so FillRectangle must come after BeginDraw or
            // DrawMarker. A rectangle filled before them is lost.
            this.MaxExtent = (short) 0;
            this.Spacing = (short) 0;
        }

        /// <summary>
        /// A marker starts a new measuring pass. The widest label measured so far is discarded.
        /// </summary>
        public virtual void DrawMarker(short unit, long startValue, long endValue, bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.BeginDraw(GlobalContext);
        }

        public virtual void DrawGridLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector start, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) start.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) end.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Frees nothing and clears no field. After Release the instance still holds its fields,
        /// and BeginDraw starts a new pass from zero.
        /// </summary>
        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual void DrawText(char[] value, bool flag, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector end, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector anchor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            // Position, end and anchor are copied but never read. Only value and flag affect the
            // measured width.
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) position.__getDeepCopy(GlobalContext);
            end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) end.__getDeepCopy(GlobalContext);
            anchor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) anchor.__getDeepCopy(GlobalContext);
            short width = default;
            // The wrappers are output slots that start at 0. If the measurer writes nothing, the
            // label width stays 0, which with a nonzero Scale never raises MaxExtent.
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper measuredWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper measuredHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
            // The measured text width is returned through measuredWidth. The height is not used
            // here.
            context.Visuelembase.MeasureStringApproximately(this.SimpleMeasurer, this.Widths, value, flag, 0, this.Text, this.FontId, this.Flags, 32767, measuredWidth, measuredHeight, GlobalContext);
            width = measuredWidth.value;
            // Converts from measured units to plot units by dividing by Scale. For example, 60 at
            // Scale 1.5 gives 40. Scale starts at 0 and must be set before any text is measured.
            width = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float) (width / this.Scale));
            // Only the widest label counts, so labels can be measured in any order.
            this.MaxExtent = (short) System.Math.Max(((int) this.MaxExtent), ((int) width));
        }

        /// <summary>
        /// EndDraw changes no input field, so calling it twice gives the same result. With no
        /// labels and no rectangle in the pass, TotalExtent is 0 + 0 + 4 = 4.
        /// </summary>
        public virtual void EndDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // For example, a widest label of 40, spacing of 10 and padding of 4 give 54. The sum
            // is stored as a short.
            this.TotalExtent = (short) (this.MaxExtent + this.Spacing + this.Padding);
        }
    }

}
