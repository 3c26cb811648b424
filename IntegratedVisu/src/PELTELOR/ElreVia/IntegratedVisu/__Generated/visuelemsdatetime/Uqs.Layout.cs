/*
 * Splits a date/time format string into display parts, lays those parts out across the element's
 * width, draws the element and routes its input and info requests. uxz parses uqy into urk, where
 * each entry is either literal text (uup 2) or a variable field (uup 1) with a width in units
 * (qft), and sets the part count uss. uxm and uxu read uss and urk after uxz has filled them: uxm
 * maps a part to its variable-field index, and uxu turns unit widths into rectangles in url. uxu
 * reads the measured unit width usu, which HandleInput sets when a measure result arrives. The bit
 * flags in ugv.usz are shared by jtg, aou and HandleInput: Bit1 selects highlighted colors, Bit4
 * and Bit5 cache the runtime draw state, and Bit0 gates arrow and Tab handling.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

using PELTELOR.ElreVia.VisuGenerated;
using Keys = System.Windows.Forms.Keys;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    using PELTELOR.ElreVia.ConvertedIECCode;


    public partial class Uqs : PositionedVisualElement, Gy, Fx, IElementLayoutHandler, Bue, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// Reports true only when the animation in Data.InputData is unlocked and its current
        /// element is nfo; a locked animation always gives false, whatever element it holds.
        /// </summary>
        public virtual Boolean uxf(IGlobalContext GlobalContext)
        {
            Boolean isFocused = false;
            if (!Data.InputData.Animation.IsLocked)
            {
                isFocused = Data.InputData.Animation.Element == nfo;
            }
            else
            {
                isFocused = false;
            }
            return isFocused;
        }
        /// <summary>
        /// Returns the display width, in characters, reserved for one format token; uxz stores it
        /// as the part's unit count qft, which drives the proportional layout in uxu.
        /// </summary>
        public virtual Int16 uxg(__IecString token, IGlobalContext GlobalContext)
        {
            token = token.__getDeepCopy();
            Int16 width = (Int16)0;
            // The token's own length is the default, so a token not listed below keeps it; for
            // example "yyyy" stays 4.
            width = __IecString.__LEN(token);
            // Single-letter tokens get 2 so that two-digit values fit; for example "d" reserves
            // room for a day such as 31.
            if (token.Equals("s") | token.Equals("m") | token.Equals("d") | token.Equals("M") | token.Equals("h") | token.Equals("H"))
            {
                width = (Int16)2;
            }
            else
            {
                // Sub-second tokens get 3 digits.
                if (token.Equals("ms") | token.Equals("ns") | token.Equals("us"))
                {
                    width = (Int16)3;
                }
                else
                {
                    // The long day-name and month-name tokens both get a fixed 10 rather than
                    // their four-character length.
                    if (token.Equals("dddd"))
                    {
                        width = (Int16)10;
                    }
                    else
                    {
                        if (token.Equals("MMMM"))
                        {
                            width = (Int16)10;
                        }
                    }
                }
            }
            // Runs after the table above, so when uri is 32 it overrides it: "d" and "dd" both
            // become 5 instead of 2.
            if (uri == (Int16)32)
            {
                if (token.Equals("d") | token.Equals("dd"))
                {
                    width = (Int16)5;
                }
            }
            return width;
        } // uxg
        /// <summary>
        /// Converts a one-based day of the year into a month and a day of that month, written into
        /// the two wrappers. If dayOfYear exceeds the days of the year, the loop ends without a
        /// match and day and month keep whatever they held before.
        /// </summary>
        public virtual void uxj(Int32 dayOfYear, Int32 year, IntWrapper day, IntWrapper month, IGlobalContext GlobalContext)
        {
            Int16 yearValue = (Int16)0;
            Boolean isLeapYear = false;
            Int32 daysUpToMonth = (Int32)0;
            Int32 daysBeforeMonth = (Int32)0;
            Int16 monthIndex = (Int16)0;
            yearValue = __ConversionFunctions.UINT_TO_INT(year);
            // Gregorian rule: & binds tighter than |, so this reads "divisible by 400, or
            // divisible by 4 and not by 100"; 2000 is a leap year, 1900 is not.
            if (yearValue % 400 == 0 | yearValue % 4 == 0 & !(yearValue % 100 == 0))
            {
                isLeapYear = true;
            }
            monthIndex = (Int16)1;
            while (!(monthIndex > 12))
            {
                // Captures the running total before this month is added, so it holds the days of
                // all earlier months and gives the offset used for the day within the month.
                daysBeforeMonth = daysUpToMonth & 0xFFFF;
                // Months with 31 days; the & 0xFFFF keeps every total within 16 bits.
                if (monthIndex == 1 | monthIndex == 3 | monthIndex == 5 | monthIndex == 7 | monthIndex == 8 | monthIndex == 10 | monthIndex == 12)
                {
                    daysUpToMonth = (daysUpToMonth + 31) & 0xFFFF;
                }
                else
                {
                    if (monthIndex == 4 | monthIndex == 6 | monthIndex == 9 | monthIndex == 11)
                    {
                        daysUpToMonth = (daysUpToMonth + 30) & 0xFFFF;
                    }
                    else
                    {
                        // February is the only month whose length depends on isLeapYear.
                        if (monthIndex == 2)
                        {
                            if (isLeapYear)
                            {
                                daysUpToMonth = (daysUpToMonth + 29) & 0xFFFF;
                            }
                            else
                            {
                                daysUpToMonth = (daysUpToMonth + 28) & 0xFFFF;
                            }
                        }
                    }
                }
                // Stops at the first month whose cumulative total reaches dayOfYear. For example,
                // day 60 in a leap year ends at February (31+29=60), giving day 29; in a common
                // year February ends at 59, so it ends at March with day 60-59=1.
                if (dayOfYear <= daysUpToMonth)
                {
                    month.value = __ConversionFunctions.INT_TO_UINT(monthIndex) & 0xFFFF;
                    day.value = (dayOfYear - daysBeforeMonth) & 0xFFFF;
                    return;
                }
                monthIndex = (Int16)(monthIndex + 1);
            }
        } // uxj
        /// <summary>
        /// Draws the element: picks colors with uxv, works out a draw state of 0 or 1, then hands
        /// both to uxa or to the generic state drawer.
        /// </summary>
        public virtual void jtg(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            Int16 drawState = (Int16)0;
            // Outside runtime, Bit1 is ignored and the normal colors are always used; at runtime
            // Bit1 selects the highlighted scheme.
            if (!context.Visuelembase.Commands.IsRunning)
            {
                colors = uxv(false, GlobalContext);
            }
            else
            {
                colors = uxv((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit1) != 0, GlobalContext);
            }
            // Defaults to state 1; it becomes 0 only when utf.utm is 1 and utf.lmc.uti is 0.
            drawState = (Int16)1;
            if (!context.Visuelembase.Commands.IsRunning)
            {
                if (utf.utm == 1)
                {
                    if (utf.lmc.uti == 0)
                    {
                        drawState = (Int16)0;
                    }
                    else
                    {
                        drawState = (Int16)1;
                    }
                }
            }
            else
            {
                // At runtime, Bit4 marks that the state has already been computed once. On the
                // first pass the XOR sets Bit4, which was just checked to be clear. If the state
                // comes out 0, Bit5 is toggled to record it. Later passes read Bit5 instead of
                // utf.
                if ((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit4) == 0)
                {
                    // The & 255 keeps usz inside its low byte, as every other update of usz in
                    // this class does.
                    ugv.usz = (Int16)((ugv.usz ^ context.Visuelemsdatetime.DateTimeMasks.Bit4) & 255);
                    if (utf.utm == 1)
                    {
                        if (utf.lmc.uti == 0)
                        {
                            drawState = (Int16)0;
                        }
                        else
                        {
                            drawState = (Int16)1;
                        }
                    }
                    if (drawState == (Int16)0)
                    {
                        ugv.usz = (Int16)((ugv.usz ^ context.Visuelemsdatetime.DateTimeMasks.Bit5) & 255);
                    }
                }
                else
                {
                    // Cached path: Bit5 set means state 0, clear means state 1, with no further
                    // read of utf.
                    if ((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit5) == 0)
                    {
                        drawState = (Int16)1;
                    }
                    else
                    {
                        drawState = (Int16)0;
                    }
                }
            }
            // When kkh is 8, drawing is delegated to uxa with the computed state; other kinds draw
            // the utr outline through DrawByStateSimple.
            if (kkh == (Int16)8)
            {
                uxa(drawState, GlobalContext);
            }
            else
            {
                context.Visuelembase.Commands.Drawer.DrawByStateSimple(utr, false, colors, drawState, Data, GlobalContext);
            }
        } // jtg
        /// <summary>
        /// Answers an element info request. The default result is aqd. ToggleState returns the
        /// focus flag in Param1. Requests yy and bbf with Param1 equal to 2 release the highlighted
        /// state; both requests answer AccessRead whether or not anything was released.
        /// </summary>
        public override Int16 aou(ElementInfo request, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Int16 result = (Int16)0;
            Fx self = this;
            VisuRectangle surroundingRect = new VisuRectangle(GlobalContext);
            Boolean hasClipRegion = false;
            Dna savedClipRegion = new Dna(GlobalContext);
            result = context.Visuelembase.InfoCodeSet.aqd;
            if (context.Visuelembase.InfoCodeSet.ToggleState == request.RequestedInfo)
            {
                // The focus flag is widened to a 32-bit word so it fits Param1.
                request.Param1 = __ConversionFunctions.BOOL_TO_DWORD(gxr.IsFocused) & 0xFFFFFFFFL;
                result = context.Visuelembase.InfoCodeSet.AccessRead;
                return result;
            }
            else
            {
                if (request.RequestedInfo == context.Visuelembase.InfoCodeSet.yy | request.RequestedInfo == context.Visuelembase.InfoCodeSet.bbf)
                {
                    if (request.Param1 == 2L)
                    {
                        // Only acts when Bit1 is set; the XOR then clears it, so a repeated
                        // request does nothing but still returns AccessRead.
                        if ((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit1) != 0)
                        {
                            ugv.usz = (Int16)((ugv.usz ^ context.Visuelemsdatetime.DateTimeMasks.Bit1) & 255);
                            // If this element is the current style fallback target, that target is
                            // cleared, as the MouseUp branch of HandleInput also does.
                            if (Data.GlobalData.bcb == self)
                            {
                                context.Visuelembase.Commands.StyleFallback.ClearTarget(Data, GlobalContext);
                            }
                            // When uqz.juf.baq is set, the surrounding rectangle of utf.utq is
                            // invalidated so that the area is repainted without the highlight.
                            if (uqz.juf.baq)
                            {
                                surroundingRect = (VisuRectangle)utf.utq.GetSurroundingRect(GlobalContext);
                                // If ugv.mcq.dpj reports true, ss is given ugv.mcq for the
                                // duration of the invalidate and gets savedClipRegion back
                                // afterwards. savedClipRegion holds the rw result only when qe.dpj
                                // was true; otherwise it is the Dna created at the top of the
                                // method.
                                hasClipRegion = ugv.mcq.dpj(GlobalContext);
                                if (hasClipRegion)
                                {
                                    if (Data.GlobalData.ChartMath.qe.dpj(GlobalContext))
                                    {
                                        savedClipRegion = Data.GlobalData.ChartMath.rw(GlobalContext);
                                    }
                                    Data.GlobalData.ChartMath.ss(ugv.mcq, GlobalContext);
                                }
                                VisuRectangle rectToTransform = surroundingRect;
                                Data.GlobalData.ChartMath.sx(rectToTransform, GlobalContext);
                                // Moves the bottom edge down by one, so the invalidated area
                                // reaches one row past the rectangle's original BottomRight.Y.
                                surroundingRect.BottomRight.Y = (Int16)(surroundingRect.BottomRight.Y + 1);
                                Data.GlobalData.Canvas.Invalidate(surroundingRect, GlobalContext);
                                if (hasClipRegion)
                                {
                                    Data.GlobalData.ChartMath.ss(savedClipRegion, GlobalContext);
                                }
                            }
                        }
                        result = context.Visuelembase.InfoCodeSet.AccessRead;
                    }
                }
                return result;
            }

        } // aou
        /// <summary>
        /// Normalizes a date/time value in place: SetValueRanges applies the limits in uiy and
        /// returns a 32-bit seconds count, which is converted to DATE, passed through uxe and moved
        /// back into dateTime.
        /// </summary>
        public virtual void uxl(Gth dateTime, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Int64 seconds = (Int64)0;

            seconds = context.Visuelemsdatetime.SetValueRanges(dateTime, uiy, GlobalContext) & 0xFFFFFFFFL;
            dateTime.__MOVE(uxe(__ConversionFunctions.DWORD_TO_DATE(seconds), GlobalContext), GlobalContext);
        } // uxl
        /// <summary>
        /// Maps a part index in urk to the zero-based index of the variable field at or before it,
        /// counting only parts with uup 1. It returns -1 when partIndex is past the last text part
        /// or no variable part occurs up to it.
        /// </summary>
        public virtual Int16 uxm(Int16 partIndex, IGlobalContext GlobalContext)
        {
            Int16 variableIndex = (Int16)0;
            Int16 lastIndex = (Int16)0;
            Int16 index = (Int16)0;
            variableIndex = (Int16)(-1);
            // When uqz.juf.baq is set, uxz has counted one extra slot in uss, so the last text
            // part is at uss-2 instead of uss-1.
            if (uqz.juf.baq)
            {
                lastIndex = (Int16)(uss - (Int16)2);
            }
            else
            {
                lastIndex = (Int16)(uss - 1);
            }
            if (partIndex > lastIndex)
            {
                return variableIndex;
            }
            index = (Int16)0;
            // Example: parts literal, variable, literal, variable with partIndex 3 count the
            // variables at 1 and 3, giving 1; partIndex 0 gives -1.
            while (!(index > partIndex))
            {
                if (urk[index].uup == 1)
                {
                    variableIndex = (Int16)(variableIndex + 1);
                }
                index = (Int16)(index + 1);
            }
            return variableIndex;
        } // uxm
        /// <summary>
        /// Routes one input event. Measure results update the layout; key, mouse-down and mouse-up
        /// events are handled only when the gxr checks below pass. The return value tells whether
        /// the event was consumed.
        /// </summary>
        public override Boolean HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Boolean handled = false;
            Gl resizePoint = new Gl(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Boolean isActive = false;
            Fx self = this;
            handled = false;
            if (((VisuEvent)inputEvent).Source == context.Cmpvisuhandler.EventKind.MeasureResult)
            {
                // A measure result for the pending request ust completes it: ust is reset to -1
                // and usv cleared. usu becomes the X distance between the converted origin and the
                // converted measured point, and uxu lays out again with that unit width.
                if (context.Visuelembase.TryGetMeasureResult((VisuEvent)inputEvent, ust, resizePoint, GlobalContext))
                {
                    ust = -1;
                    usv = false;
                    origin = Data.GlobalData.ChartMath.sy(origin, GlobalContext);
                    position.X = resizePoint.uc;
                    position.Y = resizePoint.ud;
                    position = Data.GlobalData.ChartMath.sy(position, GlobalContext);
                    usu = (Int16)(position.X - origin.X);
                    uxu(GlobalContext);
                }
                // Measure results are also passed to utf.utq when uqz.juf.baq is set, and always
                // return false so other handlers still see them.
                if (uqz.juf.baq)
                {
                    utf.utq.HandleInput((VisuEvent)inputEvent, GlobalContext);
                }
                return handled;
            }
            // The remaining event kinds are processed only when gxr.IsEnabled and gxr.IsFocused
            // are both false; otherwise the method returns false.
            if (!(gxr.IsEnabled | gxr.IsFocused))
            {
                isActive = Data.GlobalData.dsz;
                if (((VisuEvent)inputEvent).Source == context.Cmpvisuhandler.EventKind.akm)
                {
                    // akm events are ignored while ugv.utd is -1. Up goes to uvz and Down to uwl.
                    // Left, Right and Tab go to uuv only when uwr or uxf reports true and Bit0 is
                    // set.
                    if (!(ugv.utd == -1))
                    {
                        if (((VisuEvent)inputEvent).Flags == (Int64)Keys.Up)
                        {
                            handled = uvz(GlobalContext);
                        }
                        else
                        {
                            if (((VisuEvent)inputEvent).Flags == (Int64)Keys.Down)
                            {
                                handled = uwl(GlobalContext);
                            }
                            else
                            {
                                if ((uwr(GlobalContext) | uxf(GlobalContext)) & (((VisuEvent)inputEvent).Flags == (Int64)Keys.Left | ((VisuEvent)inputEvent).Flags == (Int64)Keys.Right | ((VisuEvent)inputEvent).Flags == (Int64)Keys.Tab))
                                {
                                    if ((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit0) != 0)
                                    {
                                        handled = uuv(((VisuEvent)inputEvent).Flags, ((VisuEvent)inputEvent).Sequence, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (((VisuEvent)inputEvent).Source == context.Cmpvisuhandler.EventKind.awh)
                    {
                        if (uwr(GlobalContext) | uxf(GlobalContext))
                        {
                            // For awh events, Enter or Left, Right and Tab while Bit0 is clear
                            // call uwo and return false unconsumed. Any other key first calls
                            // uwq(true) and is then passed to uuv.
                            if (((VisuEvent)inputEvent).Flags == (Int64)Keys.Enter & (ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)
                            {
                                handled = false;
                                uwo(GlobalContext);
                                return handled;
                            }
                            if ((((VisuEvent)inputEvent).Flags == (Int64)Keys.Left | ((VisuEvent)inputEvent).Flags == (Int64)Keys.Right | ((VisuEvent)inputEvent).Flags == (Int64)Keys.Tab) & (ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)
                            {
                                handled = false;
                                uwo(GlobalContext);
                                return handled;
                            }
                            uwq(true, GlobalContext);
                            handled = uuv(((VisuEvent)inputEvent).Flags, ((VisuEvent)inputEvent).Sequence, GlobalContext);
                        }
                    }
                    else
                    {
                        // Mouse-down is handled by uwb, which receives the dsz flag read above;
                        // isActive is used nowhere else.
                        if (((VisuEvent)inputEvent).Source == context.Cmpvisuhandler.EventKind.MouseDown)
                        {
                            handled = uwb((VisuEvent)inputEvent, isActive, GlobalContext);
                        }
                        else
                        {
                            if (((VisuEvent)inputEvent).Source == context.Cmpvisuhandler.EventKind.MouseUp)
                            {
                                // On mouse-up with Bit1 clear, the style fallback target is
                                // released if it is this element, matching the release path in
                                // aou.
                                if ((ugv.usz & context.Visuelemsdatetime.DateTimeMasks.Bit1) == 0)
                                {
                                    if (Data.GlobalData.bcb == self)
                                    {
                                        context.Visuelembase.Commands.StyleFallback.ClearTarget(Data, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return handled;
        } // HandleInput
        /// <summary>
        /// Gives false whenever gxr.IsEnabled or gxr.IsFocused is set; otherwise the result depends
        /// on inputHandler and LastIndex.
        /// </summary>
        public virtual Boolean ShouldRedraw(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Boolean isInputEnabled = false;
            VisuFbInputBase inputHandler = null;
            if (!gxr.IsEnabled & !gxr.IsFocused)
            {
                // With a handler other than NullObject and a non-negative LastIndex, the result is
                // false only when GetElementInfo returns Fg.ali; in every other case it is true.
                if (!(inputHandler == context.Visuelembase.Constants2.NullObject) & LastIndex >= (Int16)0)
                {
                    isInputEnabled = !(inputHandler.GetElementInfo(Data, this, LastIndex, GlobalContext) == context.Visuinputs.Fg.ali);
                }
                else
                {
                    isInputEnabled = true;
                }
            }
            return isInputEnabled;
        } // acy
        /// <summary>
        /// Computes the rectangle of each text part from its unit count qft and writes it into url.
        /// The width of a button strip at the right edge, if present, is kept free.
        /// </summary>
        public virtual void uxu(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Int16 index = (Int16)0;
            Int16 partWidth = (Int16)0;
            Int16 unitWidth = (Int16)0;
            Int16 usedWidth = (Int16)0;
            Int16 remainingWidth = (Int16)0;
            Int16 totalUnits = (Int16)0;
            Int16 extraPerUnit = (Int16)0;
            Int16 buttonWidth = (Int16)0;
            ShapePoint partRect = new ShapePoint(GlobalContext);
            Int16 unitCount = (Int16)0;
            Int16 lastIndex = (Int16)0;
            // No layout is done for an empty format, when urm.qed has bit 0 set (the same flag
            // that makes uxz skip parsing), or at runtime before a measure result has set usu.
            if (__IecString.__LEN(uqy) == (Int16)0)
            {
                return;
            }
            if ((urm.qed & 1) != 0)
            {
                return;
            }
            if (context.Visuelembase.Commands.IsRunning & usu == (Int16)0)
            {
                return;
            }
            if (!uqz.juf.baq)
            {
                buttonWidth = (Int16)0;
            }
            else
            {
                // The button width is the absolute Y distance between outline points 2 and 0 of
                // utr.
                buttonWidth = (Int16)Math.Abs(utr.Items[(Int16)2].Y - utr.Items[(Int16)0].Y);
            }
            if (uqz.juf.baq)
            {
                lastIndex = (Int16)(uss - (Int16)2);
            }
            else
            {
                lastIndex = (Int16)(uss - 1);
            }
            // Outside runtime, the unit width comes from the available width divided by the total
            // units. At runtime, the measured usu is used instead.
            if (!context.Visuelembase.Commands.IsRunning)
            {
                index = (Int16)0;
                while (!(index > lastIndex))
                {
                    unitCount = (Int16)(unitCount + urk[(Int16)index].qft);
                    index = (Int16)(index + 1);
                }
                unitWidth = (Int16)((Position.Extra1 - buttonWidth) / unitCount);
            }
            else
            {
                unitWidth = usu;
            }
            index = (Int16)0;
            while (!(index > lastIndex))
            {
                partWidth = (Int16)(unitWidth * urk[(Int16)index].qft);
                totalUnits = (Int16)(totalUnits + urk[(Int16)index].qft);
                usedWidth = (Int16)(usedWidth + partWidth);
                index = (Int16)(index + 1);
            }
            // Whatever width the whole units leave over is spread evenly per unit below.
            // totalUnits is forced to at least 1 so that this division is defined.
            remainingWidth = (Int16)(Position.Extra1 - usedWidth - buttonWidth);
            if (totalUnits == (Int16)0)
            {
                totalUnits = (Int16)1;
            }
            if (remainingWidth > (Int16)0)
            {
                extraPerUnit = __ConversionFunctions.DINT_TO_INT(remainingWidth / totalUnits);
            }
            // Starts from a copy of the element position, inset by one on X and Y. The height is
            // reduced by one when uqz.urb.ugc is set and by one more when kkh is 10.
            partRect = (ShapePoint)Position.__getDeepCopy(GlobalContext);
            partRect.Y = (Int16)(partRect.Y + 1);
            partRect.X = (Int16)(partRect.X + 1);
            if (uqz.urb.ugc)
            {
                partRect.Extra2 = (Int16)(partRect.Extra2 - 1);
            }
            if (kkh == (Int16)10)
            {
                partRect.Extra2 = (Int16)(partRect.Extra2 - 1);
            }
            index = (Int16)0;
            while (!(index > lastIndex))
            {
                // Each part gets (unitWidth + extraPerUnit) times its units, clipped so it never
                // crosses the left edge of the button strip.
                partRect.Extra1 = (Int16)((unitWidth + extraPerUnit) * urk[(Int16)index].qft);
                if (partRect.X + partRect.Extra1 > Position.X + Position.Extra1 - buttonWidth)
                {
                    partRect.Extra1 = (Int16)(Position.X + Position.Extra1 - buttonWidth - partRect.X);
                }
                // The last part always stretches to the button edge. Example: width 107, no
                // button, units 2, 1, 2 give unitWidth 21, leftover 2 and extra 0. Part widths are
                // 42 and 21, and X moves to P+42 and then to P+62, so the last part is 107-62=45
                // wide.
                if (index == lastIndex)
                {
                    partRect.Extra1 = (Int16)(Position.X + Position.Extra1 - buttonWidth - partRect.X);
                }
                context.Visuelembase.ShapeToRectangle(partRect, url[(Int16)index], GlobalContext);
                // Advancing by the width minus one makes neighbouring parts share one border
                // column.
                partRect.X = (Int16)(partRect.X + partRect.Extra1 - 1);
                index = (Int16)(index + 1);
            }
        } // uxu
        /// <summary>
        /// Builds the fill colors from uqz.juf: ufr when highlighted, juh otherwise, with the same
        /// value for primary and secondary. When kkh is 10, the primary color is replaced by
        /// AdjustBrightness of that color with 50.
        /// </summary>
        public virtual FilledColorScheme uxv(Boolean highlighted, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            Int64 color = (Int64)0;
            if (highlighted)
            {
                color = uqz.juf.ufr & 0xFFFFFFFFL;
                colors.SecondaryColor = color & 0xFFFFFFFFL;
                colors.PrimaryColor = uqz.juf.ufr & 0xFFFFFFFFL;
            }
            else
            {
                color = uqz.juf.juh & 0xFFFFFFFFL;
                colors.SecondaryColor = color & 0xFFFFFFFFL;
                colors.PrimaryColor = uqz.juf.juh & 0xFFFFFFFFL;
            }
            if (kkh == (Int16)10)
            {
                colors.PrimaryColor = context.Visuelembase.AdjustBrightness(color, 50, GlobalContext) & 0xFFFFFFFFL;
            }
            return colors;
        } // uxv
        /// <summary>
        /// Parses the format string uqy with urm.qgn and rebuilds urk and uss. Each token becomes a
        /// variable part with a width from uxg; text before the first token and text between tokens
        /// become literal parts. The positions of the field kinds 41, 42, 46 and 47 are recorded.
        /// </summary>
        public virtual void uxz(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Int16 tokenIndex = (Int16)0;
            Int16 start = (Int16)0;
            Int16 length = (Int16)0;
            Int16 charIndex = (Int16)0;
            Int16 variableIndex = (Int16)0;
            Int16 partIndex = (Int16)0;
            __IecString part = new __IecString();
            // A value of -1 means the runtime width for that field kind has not been looked up
            // yet, so each lookup runs at most once per call.
            Int16 widthType46 = (Int16)(-1);
            Int16 widthType47 = (Int16)(-1);
            Int16 widthType41 = (Int16)(-1);
            Int16 widthType42 = (Int16)(-1);
            urm.qgn(uqy, GlobalContext);
            // uss is reset first, so a format that urm flags in qed bit 0 leaves no text parts,
            // although the baq slot below is still added.
            uss = (Int16)0;
            if ((urm.qed & 1) == 0)
            {
                tokenIndex = (Int16)0;
                while (!(tokenIndex > urm.qec - 1))
                {
                    length = (Int16)0;
                    start = (Int16)0;
                    if (tokenIndex == (Int16)0)
                    {
                        // Token positions qfs are one-based, so qfs greater than 1 means there is
                        // text before the first token; that text is copied from index 0 as a
                        // literal part.
                        if (urm.uro[tokenIndex].qfs - 1 > 0)
                        {
                            length = (Int16)(urm.uro[tokenIndex].qfs - 1);
                            start = (Int16)0;
                            charIndex = (Int16)0;
                            while (!(charIndex > length - 1))
                            {
                                part.setCharacter(charIndex, uqy.getCharacter(charIndex));
                                charIndex = (Int16)(charIndex + 1);
                            }
                            // part is reused for every piece, and the terminator at length cuts
                            // off any longer earlier content before LEN is taken.
                            part.setCharacter(length, 0);
                            urk[partIndex].uuo.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                            urk[partIndex].uup = (Int16)2;
                            urk[partIndex].qft = __IecString.__LEN(part);
                            uss = (Int16)(partIndex + 1);
                            partIndex = (Int16)(partIndex + 1);
                        }
                    }
                    else
                    {
                        // A gap exists when a token does not start where the previous one ended.
                        // Example: in "dd.MM", "dd" has qfs 1 and qft 2 and ends at 3, while "MM"
                        // starts at 4, so the one-character gap at one-based position 3 becomes a
                        // literal part.
                        if (urm.uro[(Int16)tokenIndex].qfs != urm.uro[(Int16)(tokenIndex - 1)].qfs + urm.uro[(Int16)(tokenIndex - 1)].qft)
                        {
                            start = (Int16)(urm.uro[tokenIndex - 1].qfs + urm.uro[tokenIndex - 1].qft);
                            length = (Int16)(urm.uro[tokenIndex].qfs - start);
                        }
                    }
                    // start stays 0 for the first token, so this copies only gaps between tokens,
                    // reading from start-1 to turn the one-based position into an index.
                    if (!(length == (Int16)0) & !(start == (Int16)0))
                    {
                        charIndex = (Int16)0;
                        while (!(charIndex > length - 1))
                        {
                            part.setCharacter(charIndex, uqy.getCharacter(charIndex + start - 1));
                            charIndex = (Int16)(charIndex + 1);
                        }
                        part.setCharacter(length, 0);
                        urk[partIndex].uuo.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                        urk[partIndex].uup = (Int16)2;
                        urk[partIndex].qft = __IecString.__LEN(part);
                        uss = (Int16)(partIndex + 1);
                        partIndex = (Int16)(partIndex + 1);
                    }
                    // Copies the token text itself, using qfs-1 as its zero-based start.
                    start = (Int16)(urm.uro[(Int16)tokenIndex].qfs - 1);
                    length = urm.uro[(Int16)tokenIndex].qft;
                    charIndex = (Int16)0;
                    while (!(charIndex > length - 1))
                    {
                        part.setCharacter(charIndex, uqy.getCharacter(charIndex + start));
                        charIndex = (Int16)(charIndex + 1);
                    }
                    part.setCharacter(length, 0);
                    urk[partIndex].uuo.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                    // The width comes from uxg rather than the token's length; at runtime it can
                    // be overridden below for some field kinds.
                    urk[partIndex].qft = uxg(part, GlobalContext);
                    urk[partIndex].uup = (Int16)1;
                    // For kinds 47, 46, 42 and 41, uub is set and the field's index among variable
                    // parts is stored in uud, uuc, uuf or uue. This index is counted the same way
                    // uxm counts.
                    if (urm.uro[(Int16)tokenIndex].qeo == 47)
                    {
                        uub = true;
                        uud = variableIndex;
                        if (context.Visuelembase.Commands.IsRunning)
                        {
                            if (widthType47 == (Int16)(-1))
                            {
                                // At runtime, a width found by uwy or uwv replaces the uxg width;
                                // a result of -1 keeps the uxg width.
                                widthType47 = uwy(47, GlobalContext);
                            }
                            if (!(widthType47 == (Int16)(-1)))
                            {
                                urk[partIndex].qft = widthType47;
                            }
                        }
                    }
                    else
                    {
                        if (urm.uro[(Int16)tokenIndex].qeo == 46)
                        {
                            uub = true;
                            uuc = variableIndex;
                            if (context.Visuelembase.Commands.IsRunning)
                            {
                                if (widthType46 == (Int16)(-1))
                                {
                                    widthType46 = uwy(46, GlobalContext);
                                }
                                if (!(widthType46 == (Int16)(-1)))
                                {
                                    urk[partIndex].qft = widthType46;
                                }
                            }
                        }
                        else
                        {
                            if (urm.uro[(Int16)tokenIndex].qeo == 42)
                            {
                                uub = true;
                                uuf = variableIndex;
                                if (context.Visuelembase.Commands.IsRunning)
                                {
                                    if (widthType42 == (Int16)(-1))
                                    {
                                        widthType42 = uwv(42, GlobalContext);
                                    }
                                    if (!(widthType42 == (Int16)(-1)))
                                    {
                                        urk[partIndex].qft = widthType42;
                                    }
                                }
                            }
                            else
                            {
                                if (urm.uro[(Int16)tokenIndex].qeo == 41)
                                {
                                    uub = true;
                                    uue = variableIndex;
                                    if (context.Visuelembase.Commands.IsRunning)
                                    {
                                        if (widthType41 == (Int16)(-1))
                                        {
                                            widthType41 = uwv(41, GlobalContext);
                                        }
                                        if (!(widthType41 == (Int16)(-1)))
                                        {
                                            urk[partIndex].qft = widthType41;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    uss = (Int16)(partIndex + 1);
                    partIndex = (Int16)(partIndex + 1);
                    // variableIndex advances only for tokens, so literal parts never shift the
                    // field indices.
                    variableIndex = (Int16)(variableIndex + 1);
                    tokenIndex = (Int16)(tokenIndex + 1);
                }
                urm.urz(context.Visuelembase.Ddy.gjf, GlobalContext);
            }
            // When uqz.juf.baq is set, one extra slot is counted after the text parts; uxm and uxu
            // subtract it again when they look for the last text part.
            if (uqz.juf.baq)
            {
                uss = (Int16)(uss + 1);
            }
        } // uxz
    }
}
