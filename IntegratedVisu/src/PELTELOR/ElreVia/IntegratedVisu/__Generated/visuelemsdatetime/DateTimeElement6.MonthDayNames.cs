/*
 * Matches month and weekday text against fixed name tables picked by a numeric format code, finds
 * the longest weekday name, and draws a small arrow with an optional background for a date/time
 * element. Each lookup builds one candidate name at a time in a reused buffer through
 * Binding.AppendString, compares it with the input through Stringutils, and stops at the first
 * match. Drawing and invalidation go through Data.GlobalData (ChartMath and Canvas), using
 * geometry from Geometry and Bounds2 and colours from Style. State holds values kept between
 * calls: the last checksum in State.Limit, and the selected item, timer state, year and month that
 * SetSelectedText passes on.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class DateTimeElement6 : PositionedVisualElement, IVisibilityHandler, IElementLayoutHandler, IDialogLayoutHandler, IModelProvider, IShortProvider, IElementLayout, IReadyState, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// Every path returns false whatever text or formatCode hold; the incoming string is
        /// replaced by a deep copy before anything else, so the caller's instance is left as it
        /// was.
        /// </summary>
        public virtual bool ValidateValue( __IecString text, short formatCode, IGlobalContext GlobalContext)
        {
            text =  (__IecString)text.__getDeepCopy();
            bool result = false;
            return result;
        }
        /// <summary>
        /// Requests a redraw only when the checksum from ComputeChecksum2 differs from the one
        /// stored in State.Limit. When it changes, the new value is stored, the visible rectangle
        /// is widened by one at the bottom, transformed, invalidated on the canvas, and footer
        /// update rects are requested. The return value is false on every path, whether or not a
        /// redraw was requested.
        /// </summary>
        public virtual bool IsFlagSet( short updateFlags, IGlobalContext GlobalContext)
        {
            bool result = false;
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            long checksum = 0;
            // The mask keeps only the low 32 bits, so a raw value of 0x1_0000_0005 becomes 5
            // before the comparison. State.Limit is stored with the same mask, so both sides of
            // the comparison lie in the range 0 to 0xFFFFFFFF.
            checksum = (long)(ComputeChecksum2( GlobalContext) & 0xFFFFFFFF);
            // If the checksum is unchanged, the block is skipped and nothing is invalidated, so
            // repeated calls with the same content do no drawing work.
            if (!(checksum == State.Limit))
            {
                // The new checksum is stored before the redraw steps, so a second call with the
                // same content takes the unchanged path.
                State.Limit = (long)checksum & 0xFFFFFFFF;
                rect = GetVisibleElement( GlobalContext);
                // The bottom edge is moved down by one before transforming and invalidating; for
                // example, a bottom Y of 120 becomes 121.
                rect.BottomRight.Y = (short)(rect.BottomRight.Y + 1);
                var updateRect = rect;
                // Order matters here: the rectangle is transformed through ChartMath first, then
                // handed to Canvas.Invalidate, and only after that are the footer's update rects
                // requested.
                Data.GlobalData.ChartMath.TransformRect(( VisuRectangle) updateRect, GlobalContext);
                Data.GlobalData.Canvas.Invalidate(( VisuRectangle) rect, GlobalContext);
                // updateFlags is passed through unchanged as a short; this method does not read it
                // anywhere else.
                Host.Footer.GetUpdateRects(((short)(updateFlags)), GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Matches monthText against twelve names chosen by nameFormat: 47 uses the ShortMonth
        /// constants and 46 the long month constants. On the first match it writes the month number
        /// 1 to 12 into monthIndex and returns true. If nothing matches, or nameFormat is any other
        /// value, it returns false and does not touch monthIndex.
        /// </summary>
        public virtual bool FindMonthIndex( __IecString monthText, short nameFormat,  ShortWrapper monthIndex,  IGlobalContext GlobalContext)
        {
            __GlobalContext context  =  (__GlobalContext)GlobalContext;
            // The comparison below reads from this deep copy, not from the caller's string object.
            monthText =  (__IecString)monthText.__getDeepCopy();
            bool found = false;
            short month = 0;
            short position = 0;
            char[] buffer;
            // The buffer is taken from name once, before any loop runs. Every candidate name is
            // appended into it, and CompareStrings reads it.
            __IecString name = new __IecString();
            buffer =  name.value;
            if ((nameFormat == 47))
            {
                // The loop counter is also the value written to monthIndex on a match, so month
                // numbers run from 1 to 12, not from 0.
                for (month = 1; ((month <= 12) == true); ++month)
                {
                    if ((month == 1))
                    {
                        // AppendString receives the write position through a ShortWrapper. Copying
                        // positionWrapper.value back afterwards keeps the local position in step
                        // with what AppendString wrote. The same pattern repeats in every branch
                        // below.
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.ShortMonthJan,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((month == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.ShortMonthFeb,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((month == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.ShortMonthMar,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((month == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.ShortMonthApr,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((month == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        Binding.AppendString( __GlobalContext.ShortMonthMay,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((month == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.ShortMonthJun,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((month == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.ShortMonthJul,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else{
                                                if ((month == 8))
                                                {
                                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                                    Binding.AppendString( __GlobalContext.ShortMonthAug,  buffer, 0,  positionWrapper, GlobalContext);
                                                    position = positionWrapper.value;
                                                }
                                                else{
                                                    if ((month == 9))
                                                    {
                                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                                        Binding.AppendString( __GlobalContext.ShortMonthSep,  buffer, 0,  positionWrapper, GlobalContext);
                                                        position = positionWrapper.value;
                                                    }
                                                    else{
                                                        if ((month == 10))
                                                        {
                                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                                            Binding.AppendString( __GlobalContext.ShortMonthOct,  buffer, 0,  positionWrapper, GlobalContext);
                                                            position = positionWrapper.value;
                                                        }
                                                        else{
                                                            if ((month == 11))
                                                            {
                                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                                Binding.AppendString( __GlobalContext.ShortMonthNov,  buffer, 0,  positionWrapper, GlobalContext);
                                                                position = positionWrapper.value;
                                                            }
                                                            else{
                                                                // Inside the loop month is always between 1 and 12,
                                                                // so the empty else branch after this test is never
                                                                // reached.
                                                                if ((month == 12))
                                                                {
                                                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                                                    Binding.AppendString( __GlobalContext.ShortMonthDec,  buffer, 0,  positionWrapper, GlobalContext);
                                                                    position = positionWrapper.value;
                                                                }
                                                                else
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A zero result from CompareStrings counts as a match, and the method returns
                    // at once. For example, "Mar" with format 47 builds Jan and Feb without a
                    // match, then matches at month 3 and returns true with monthIndex 3. If two
                    // table entries were equal, the lower month number would win.
                    if ((0 == context.Stringutils.CompareStrings(buffer,  monthText.value, GlobalContext)))
                    {
                        monthIndex.value = month;
                        found = true;
                        return found;
                    }
                    // name and position are reset before the next month, so each candidate is
                    // written from position 0 and is not appended after the previous month's text.
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else if ((nameFormat == 46))
            {
                // Same loop for format 46, using the long month constants. Matching, early return
                // and reset work exactly as in the short-name branch.
                for (month = 1; ((month <= 12) == true); ++month)
                {
                    if ((month == 1))
                    {
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.LongMonthJanuary,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((month == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.LongMonthFebruary,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((month == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.LongMonthMarch,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((month == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.LongMonthApril,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((month == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        // In this table month 5 appends MonthNameMay; it is still
                                        // reported as month 5 when it matches.
                                        Binding.AppendString( __GlobalContext.MonthNameMay,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((month == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.LongMonthJune,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((month == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.LongMonthJuly,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else{
                                                if ((month == 8))
                                                {
                                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                                    Binding.AppendString( __GlobalContext.LongMonthAugust,  buffer, 0,  positionWrapper, GlobalContext);
                                                    position = positionWrapper.value;
                                                }
                                                else{
                                                    if ((month == 9))
                                                    {
                                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                                        Binding.AppendString( __GlobalContext.LongMonthSeptember,  buffer, 0,  positionWrapper, GlobalContext);
                                                        position = positionWrapper.value;
                                                    }
                                                    else{
                                                        if ((month == 10))
                                                        {
                                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                                            Binding.AppendString( __GlobalContext.LongMonthOctober,  buffer, 0,  positionWrapper, GlobalContext);
                                                            position = positionWrapper.value;
                                                        }
                                                        else{
                                                            if ((month == 11))
                                                            {
                                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                                Binding.AppendString( __GlobalContext.LongMonthNovember,  buffer, 0,  positionWrapper, GlobalContext);
                                                                position = positionWrapper.value;
                                                            }
                                                            else{
                                                                if ((month == 12))
                                                                {
                                                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                                                    Binding.AppendString( __GlobalContext.LongMonthDecember,  buffer, 0,  positionWrapper, GlobalContext);
                                                                    position = positionWrapper.value;
                                                                }
                                                                else
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same match rule as the short table: a zero result ends the search and
                    // reports the current month number.
                    if ((0 == context.Stringutils.CompareStrings(buffer,  monthText.value, GlobalContext)))
                    {
                        monthIndex.value = month;
                        found = true;
                        return found;
                    }
                    // Reset before the next long name, as in the short-name loop.
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else
            {
            }
            // Reached only when no name matched or nameFormat was neither 47 nor 46; found is
            // still false here.
            return found;
        }
        /// <summary>
        /// Draws a three-point arrow centred in the element's box. When direction is 1, the middle
        /// point has the larger Y; any other value puts the middle point at the smaller Y. If the
        /// dropdown is open, it also draws an inset region in the pinned or unpinned colour. The
        /// last step draws the arrow's polygon edges in a colour that depends on the open and
        /// pinned state.
        /// </summary>
        public virtual void DrawArrowButton( short direction, IGlobalContext GlobalContext)
        {
            __GlobalContext context  =  (__GlobalContext)GlobalContext;
            ShapePoint bounds = new ShapePoint(GlobalContext);
            PointList arrow = new PointList(GlobalContext);
            cmpvisuhandler.VisuPoint[] points;
            short size;
            short left;
            ElementLook look;
            FilledColorScheme colors;
            ChildSlots clipSlots;
            ShapePoint innerBounds;
            bool filled;
            // Builds a one-dimensional array of length 3. Each slot is then constructed on its
            // own, because the code below writes X and Y on points[0] to points[2].
            int[] dimensions = new int[1];
            dimensions[0] = 3;
            points =  __ArrayCopy.__CREATE_0(dimensions, GlobalContext);
            points[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            points[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
            size = (short)0;
            left = (short)0;
            look = new ElementLook(GlobalContext);
            colors = new FilledColorScheme(GlobalContext);
            clipSlots = new ChildSlots(GlobalContext);
            innerBounds = new ShapePoint(GlobalContext);
            filled = false;
            // The box comes from Geometry. Item 0 gives the origin, Extra1 is the width (item 1 X
            // minus item 0 X), and Extra2 is the height (item 2 Y minus item 1 Y).
            bounds.X = Geometry.Items[0].X;
            bounds.Y = Geometry.Items[0].Y;
            bounds.Extra2 = (short)(Geometry.Items[2].Y - Geometry.Items[1].Y);
            bounds.Extra1 = (short)(Geometry.Items[1].X - Geometry.Items[0].X);
            // Only the value 1 selects this branch; 0, 2 or any other short takes the else branch.
            if ((direction == 1))
            {
                // Arrow size is a fifth of the height minus one, with integer division. For
                // example, X 100, Y 50, width 30 and height 40 give size 40/5 - 1 = 7.
                size = (short)((bounds.Extra2 / 5) - 1);
                // left centres a shape 2*size wide inside the width. With the example values it is
                // 100 + (30 - 14)/2 = 108.
                left = (short)(bounds.X + ((bounds.Extra1 - (size * 2)) / 2));
                points[0].X = left;
                // The outer points sit half a size above the vertical middle and the middle point
                // one size below them. The example gives (108, 67), (115, 74) and (122, 67), since
                // 7/2 is 3.
                points[0].Y = (short)(bounds.Y + ((bounds.Extra2 / 2) - (size / 2)));
                points[1].X = (short)(left + size);
                points[1].Y = (short)(points[0].Y + size);
                points[2].X = (short)(left + (2 * size));
                points[2].Y = points[0].Y;
            }
            else
            {
                // Size and left are computed exactly as in the other branch; only the Y values
                // differ.
                size = (short)((bounds.Extra2 / 5) - 1);
                left = (short)(bounds.X + ((bounds.Extra1 - (size * 2)) / 2));
                points[0].X = left;
                // The outer points sit half a size below the middle and the middle point one size
                // above them. With the same values this gives (108, 73), (115, 66) and (122, 73).
                points[0].Y = (short)(bounds.Y + ((bounds.Extra2 / 2) + (size / 2)));
                points[1].X = (short)(left + size);
                points[1].Y = (short)(points[0].Y - size);
                points[2].X = (short)(left + (2 * size));
                points[2].Y = points[0].Y;
            }
            // The count is set to match the three entries in points before the list is handed to
            // ChartMath.
            arrow.Count = 3;
            arrow.Points = points;
            // The arrow is drawn once here, before any background fill, and again at the end
            // through DrawPolygonEdges using the same three points.
            Data.GlobalData.ChartMath.DrawPolyline(arrow, GlobalContext);
            // When the dropdown is open, the inner area is filled first so the arrow is drawn on
            // top of it. The fill colour depends on Pinned.
            if (IsDropdownOpen(GlobalContext))
            {
                // Both colours take the same value, so primary and secondary match. Pinned uses
                // Style.Primary.Timestamp and unpinned uses Style.Dropdown.EndTime, each masked to
                // 32 bits.
                if ((Pinned == true))
                {
                    colors.SecondaryColor = (long)(Style.Primary.Timestamp) & 0xFFFFFFFF;
                    colors.PrimaryColor = (long)(Style.Primary.Timestamp) & 0xFFFFFFFF;
                }
                else
                {
                    colors.SecondaryColor = (long)(Style.Dropdown.EndTime) & 0xFFFFFFFF;
                    colors.PrimaryColor = (long)(Style.Dropdown.EndTime) & 0xFFFFFFFF;
                }
                // The deep copy lets the inset below change innerBounds without changing Bounds2.
                // For example, X 10, Y 10, width 50 and height 20 become 11, 11, 48 and 18: one
                // unit in from each side.
                innerBounds = ((ShapePoint)(Bounds2.__getDeepCopy( GlobalContext)));
                innerBounds.Extra2 = (short)(innerBounds.Extra2 - 2);
                innerBounds.Extra1 = (short)(innerBounds.Extra1 - 2);
                innerBounds.X = (short)(innerBounds.X + 1);
                innerBounds.Y = (short)(innerBounds.Y + 1);
                // ShapeToRectangle fills clipSlots from the inset shape, and DrawRegionEdges draws
                // from those slots. At this point look still has only its constructor values,
                // because Version is set later.
                context.Visuelembase.ShapeToRectangle( innerBounds,  clipSlots, GlobalContext);
                // filled is still false from its initialisation; the region goes to
                // Data.PaintBuffer, the same buffer the final polygon call uses.
                Data.GlobalData.ChartMath.DrawRegionEdges( clipSlots, 0,  look,  colors,  filled, Data, Data.PaintBuffer, GlobalContext);
            }
            // The arrow colour swaps to the colour used as the fill when Pinned is off, keeping it
            // distinct from the pinned fill.
            if ((IsDropdownOpen(GlobalContext) && (Pinned == true)))
            {
                colors.SecondaryColor = (long)(Style.Dropdown.EndTime) & 0xFFFFFFFF;
                colors.PrimaryColor = (long)(Style.Dropdown.EndTime) & 0xFFFFFFFF;
            }
            else
            {
                // This colour is used whenever the dropdown is closed, or open but not pinned.
                colors.SecondaryColor = (long)(Style.Dropdown.StartTime) & 0xFFFFFFFF;
                colors.PrimaryColor = (long)(Style.Dropdown.StartTime) & 0xFFFFFFFF;
            }
            // Version is set just before the polygon call, so only that call sees 2; the earlier
            // region call used the default look.
            look.Version = (short)2;
            // The polygon call gets the same arrow list, the short 1 and two true flags, and draws
            // into Data.PaintBuffer after any region drawn above.
            Data.GlobalData.ChartMath.DrawPolygonEdges( arrow, ((short)1),  look,  colors, ((bool)(true)), ((bool)(true)), Data, Data.PaintBuffer, GlobalContext);
        }
        /// <summary>
        /// Matches dayText against seven weekday names chosen by nameFormat: 42 uses the ShortDay
        /// constants and 41 the LongDay constants, with day 1 building from the Mon or Monday
        /// constant. On the first match it writes 1 to 7 into dayIndex and returns true. Any other
        /// format, or no match, returns false and leaves dayIndex unchanged.
        /// </summary>
        public virtual bool FindDayIndex( __IecString dayText, short nameFormat,  ShortWrapper dayIndex,  IGlobalContext GlobalContext)
        {
            __GlobalContext context  =  (__GlobalContext)GlobalContext;
            // Later steps compare against this deep copy of dayText.
            dayText =  (__IecString)dayText.__getDeepCopy();
            bool found = false;
            short day = 0;
            short position = 0;
            char[] buffer;
            // As in the month lookup, one buffer from name is reused for every candidate, with
            // position tracking where the next append writes.
            __IecString name = new __IecString();
            buffer =  name.value;
            if ((nameFormat == 42))
            {
                // The loop covers exactly seven values, and the counter is what gets reported on a
                // match.
                for (day = 1; ((day <= 7) == true); ++day)
                {
                    if ((day == 1))
                    {
                        // The position passes through a wrapper so AppendString can advance it;
                        // the value is copied back for the local variable.
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.ShortDayMon,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((day == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.ShortDayTue,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((day == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.ShortDayWed,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((day == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.ShortDayThu,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((day == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        Binding.AppendString( __GlobalContext.ShortDayFri,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((day == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.ShortDaySat,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((day == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.ShortDaySun,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A zero result from CompareStrings ends the search. For example, "Sunday"
                    // with format 41 fails six times and matches at day 7, which is written to
                    // dayIndex.
                    if ((0 == context.Stringutils.CompareStrings(buffer,  dayText.value, GlobalContext)))
                    {
                        dayIndex.value = day;
                        found = true;
                        return found;
                    }
                    // The reset before the next day makes each name start at position 0.
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else if ((nameFormat == 41))
            {
                // Long-name loop for format 41, with the same matching and reset steps as the
                // short loop.
                for (day = 1; ((day <= 7) == true); ++day)
                {
                    if ((day == 1))
                    {
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.LongDayMonday,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((day == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.LongDayTuesday,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((day == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.LongDayWednesday,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((day == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.LongDayThursday,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((day == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        Binding.AppendString( __GlobalContext.LongDayFriday,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((day == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.LongDaySaturday,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((day == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.LongDaySunday,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same early return as the short table: the first equal name wins.
                    if ((0 == context.Stringutils.CompareStrings(buffer,  dayText.value, GlobalContext)))
                    {
                        dayIndex.value = day;
                        found = true;
                        return found;
                    }
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else
            {
            }
            // Still false when no day matched or nameFormat was neither 42 nor 41.
            return found;
        }
        /// <summary>
        /// Passes the text to TrySetTime for the current selection, updates the display only when
        /// that call returns true, and then refreshes the cell texts in every case.
        /// </summary>
        public virtual void SetSelectedText( int itemIndex,  __IecString text,  IGlobalContext GlobalContext)
        {
            // TrySetTime receives a deep copy, not the caller's instance.
            text =  (__IecString)text.__getDeepCopy();
            // State.SelectedItem, itemIndex and the copied text are passed in. UpdateDisplay then
            // reads timer state, year and month from State, which TrySetTime may have changed.
            if ((TrySetTime( State.SelectedItem, itemIndex,  text, GlobalContext) == true))
            {
                UpdateDisplay( State.TimerState, State.Year, State.Month, GlobalContext);
            }
            // This runs even when TrySetTime returned false, so the cell texts are rebuilt from
            // State after both accepted and rejected input.
            RefreshCellTexts( State.TimerState, State.Year, State.Month, GlobalContext);
        }
        /// <summary>
        /// Returns the largest value that Stringutils.esg gives over the seven weekday names for
        /// format 42 (short) or 41 (long), converted to a short. For any other format no name is
        /// built and the result is 0.
        /// </summary>
        public virtual short GetMaxDayNameLength( short nameFormat, IGlobalContext GlobalContext)
        {
            __GlobalContext context  =  (__GlobalContext)GlobalContext;
            short result = 0;
            short day = 0;
            short position = 0;
            char[] buffer;
            __IecString name = new __IecString();
            // maxLength starts at 0, so zero or negative values from esg never replace it.
            int maxLength = 0;
            int length = 0;
            // One buffer from name is reused for all seven names, with the same append-and-reset
            // cycle as the lookups.
            buffer =  name.value;
            if ((nameFormat == 42))
            {
                for (day = 1; ((day <= 7) == true); ++day)
                {
                    if ((day == 1))
                    {
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.ShortDayMon,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((day == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.ShortDayTue,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((day == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.ShortDayWed,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((day == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.ShortDayThu,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((day == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        Binding.AppendString( __GlobalContext.ShortDayFri,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((day == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.ShortDaySat,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((day == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.ShortDaySun,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The int returned by esg for the freshly built buffer is stored as length and
                    // compared with the running maximum.
                    length = (int)context.Stringutils.esg(buffer, GlobalContext);
                    // A strict greater-than keeps the first maximum seen; only the value is
                    // returned, so ties make no difference. For example, values 6, 7, 9, 8, 6, 8,
                    // 6 give 9.
                    if ((length > maxLength))
                    {
                        maxLength = length;
                    }
                    // The reset makes the next day's name start at position 0, so each value comes
                    // from one name only.
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else if ((nameFormat == 41))
            {
                // Long-name pass for format 41; the same maximum rule applies.
                for (day = 1; ((day <= 7) == true); ++day)
                {
                    if ((day == 1))
                    {
                        ShortWrapper positionWrapper = new ShortWrapper( position);
                        Binding.AppendString( __GlobalContext.LongDayMonday,  buffer, 0,  positionWrapper, GlobalContext);
                        position = positionWrapper.value;
                    }
                    else{
                        if ((day == 2))
                        {
                            ShortWrapper positionWrapper = new ShortWrapper( position);
                            Binding.AppendString( __GlobalContext.LongDayTuesday,  buffer, 0,  positionWrapper, GlobalContext);
                            position = positionWrapper.value;
                        }
                        else{
                            if ((day == 3))
                            {
                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                Binding.AppendString( __GlobalContext.LongDayWednesday,  buffer, 0,  positionWrapper, GlobalContext);
                                position = positionWrapper.value;
                            }
                            else{
                                if ((day == 4))
                                {
                                    ShortWrapper positionWrapper = new ShortWrapper( position);
                                    Binding.AppendString( __GlobalContext.LongDayThursday,  buffer, 0,  positionWrapper, GlobalContext);
                                    position = positionWrapper.value;
                                }
                                else{
                                    if ((day == 5))
                                    {
                                        ShortWrapper positionWrapper = new ShortWrapper( position);
                                        Binding.AppendString( __GlobalContext.LongDayFriday,  buffer, 0,  positionWrapper, GlobalContext);
                                        position = positionWrapper.value;
                                    }
                                    else{
                                        if ((day == 6))
                                        {
                                            ShortWrapper positionWrapper = new ShortWrapper( position);
                                            Binding.AppendString( __GlobalContext.LongDaySaturday,  buffer, 0,  positionWrapper, GlobalContext);
                                            position = positionWrapper.value;
                                        }
                                        else{
                                            if ((day == 7))
                                            {
                                                ShortWrapper positionWrapper = new ShortWrapper( position);
                                                Binding.AppendString( __GlobalContext.LongDaySunday,  buffer, 0,  positionWrapper, GlobalContext);
                                                position = positionWrapper.value;
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same measurement for the long names.
                    length = (int)context.Stringutils.esg(buffer, GlobalContext);
                    if ((length > maxLength))
                    {
                        maxLength = length;
                    }
                    // Reset for the next long name.
                    name.__MOVE( __GlobalContext.EmptyText);
                    position = (short)0;
                }
            }
            else
            {
            }
            // The int maximum goes through DINT_TO_INT and then a short cast; in the example above
            // the method returns 9.
            result = (short)(__ConversionFunctions.DINT_TO_INT(maxLength));
            return result;
        }
        /// <summary>
        /// Clears IsReadOnly. If the current animation element is Host.Footer, it zeroes that
        /// animation's primary slot for the current level and sets the focused element one level
        /// deeper, using this element and its geometry rectangle.
        /// </summary>
        public virtual void RequestFocusRedraw(IGlobalContext GlobalContext)
        {
            __GlobalContext context  =  (__GlobalContext)GlobalContext;
            IVisualElementIEC element = ((IVisualElementIEC)(null));
            short index = 0;
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            // This runs before the check, so IsReadOnly becomes false even when no focus change
            // follows.
            IsReadOnly = false;
            element = Host.Footer;
            // The block runs only when the animation record points at the footer element taken
            // just above.
            if ((Data.InputData.Animation.Element == element))
            {
                // Level is used directly as the array index, so it must be a valid index into
                // PrimarySlots. Level 2, for example, zeroes PrimarySlots[2].
                Data.InputData.Animation.PrimarySlots[((int)(Data.InputData.Animation.Level))] = 0;
                // The focus rectangle is computed from Geometry through Visuelembase, not from
                // Bounds2.
                rect = context.Visuelembase.RegionToRect( Geometry, GlobalContext);
                index = (short)(Data.InputData.Animation.Level);
                // The value passed is index + 1: with Level 2 it is 3. This element is passed as
                // well, along with two zero shorts.
                context.Visuelembase.SetFocusedElement(Data,  Data.InputData.Animation, rect, ((short)0), ((short)0),  ((short)(index + 1)), this, GlobalContext);
            }
        }
        /// <summary>
        /// Overrides the base with an empty body and does not call the base implementation, so
        /// deactivation does nothing here.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }
    }
}
