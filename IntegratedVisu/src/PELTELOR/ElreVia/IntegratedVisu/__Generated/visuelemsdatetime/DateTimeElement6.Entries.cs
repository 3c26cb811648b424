/*
 * Draws and services a date/time input element made of text cells, with an optional dropdown part
 * that is painted through the host's footer element. Paint decides for each pass whether anything
 * is drawn, runs UpdateFormat once, and calls PaintContent. PaintContent saves the current draw
 * context in State.Element, opens the editor, draws the cells through RefreshEntries inside a clip
 * region, and draws the button through UpdateCalendarLayout when the dropdown is visible.
 * GetElementStatus later reuses that saved draw context to invalidate the footer area when the
 * selection is cleared. The remaining methods are date helpers: turning a nanosecond timestamp
 * into calendar fields, splitting a day of the year into month and day, and measuring format
 * fields and month names.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class DateTimeElement6 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IReadyState, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
    {
        /// <summary>
        /// Paints either one text across the whole element or one framed text per cell. The choice
        /// depends on the translated format string and on bit 0 of DataSource.status. Every drawn
        /// part takes its look and colours from a deep copy of the Primary or Secondary style, so
        /// the style objects themselves are never modified here.
        /// </summary>
        public virtual void RefreshEntries(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // Cell index for the per-cell loop; it is an Int16 like the Column-derived bound it is
            // compared with.
            System.Int16 index = 0;
            // look and colors are shared by every draw call below, and each of their fields is set
            // again before each draw, so no cell inherits values from the previous one.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // Placeholder only; it is always replaced by a deep copy of a style before it is read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7 entryStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // First used to test whether the element has any text column, then reused as the
            // inclusive upper bound of the cell loop.
            System.Int16 lastIndex = 0;

            // When true, the element draws State.Format as one text over its whole area instead of
            // drawing one text per cell.
            System.Boolean useSingleText = false;
            // Stays false and is passed unchanged to every DrawRegionEdges and DrawCharText call.
            System.Boolean drawFlag = false;


            // The clip rectangle set here is removed again by CloseClip at the end; both calls must stay
            // paired on every path, so no early return may be placed between them.
            clipRect = globalContext.Visuelembase.RegionToRect(this.Bounds, globalContext);
            this.Data.GlobalData.ChartMath.OpenClip(clipRect, this.Data.PaintBuffer, globalContext);
            useSingleText = false;

            if (this.Style.Dropdown.IsVisible)
            {
                // One column belongs to the visible dropdown, so lastIndex here counts only the
                // text columns. For example, Column 1 with a dropdown gives 0, the same as Column
                // 0 without one.
                lastIndex = (System.Int16)(this.Column - 1);
            }
            else
            {
                lastIndex = this.Column;
            }

            // The format is translated again only when no command is running; during a command the
            // stored State.Format is kept and only the error bit is checked.
            if (!globalContext.Visuelembase.Commands.IsRunning)
            {
                this.State.Format.__MOVE(globalContext.Visuelembase.Translate(this.FormatString, globalContext));
                // The single-text fallback is considered only when there is no text column, that
                // is Column 0 without a dropdown or Column 1 with one.
                if (lastIndex == 0)
                {
                    // A zero first character is treated as an empty format.
                    if (this.State.Format.getCharacter(0) == 0)
                    {
                        // format string is empty
                        // -> use default format string
                        this.State.Format.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "using default format string"));
                        // Set after the message has been stored, so the single-text branch below
                        // draws that message from State.Format.
                        useSingleText = true;
                    }
                    else
                    {
                        // With a non-empty format and bit 0 clear, useSingleText stays false
                        // although lastIndex is 0. The cell loop then gets an upper bound of -1
                        // and draws no cell.
                        if ((0 != (this.DataSource.status & 1)))
                        {
                            // error: format string contains to many placeholder
                            this.State.Format.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "Too many placeholder"));
                            useSingleText = true;
                        }
                    }
                }
            }
            else
            {
                // During a running command an empty format is not replaced; only the error bit
                // selects the message text.
                if (lastIndex == 0)
                {
                    if ((0 != (this.DataSource.status & 1)))
                    {
                        // error: format string contains to many placeholder
                        this.State.Format.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49, "Too many placeholder"));
                        useSingleText = true;
                    }
                }
            }

            if (useSingleText)
            {
                // Works on a copy of Bounds, because the corners are moved inward below. The
                // corner order is top-left, top-right, bottom-right, bottom-left.
                bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);

                if (this.Style.Dropdown.IsVisible)
                {
                    // Pulls the right edge in to Items[0].X + Extra1 - Extra2. For example, left X
                    // 10, Extra1 120 and Extra2 20 give a right edge at 110. Items[2] takes the
                    // same X so that both right corners stay aligned.
                    bounds.Items[1].X = (System.Int16)(bounds.Items[0].X + this.Position.Extra1 - this.Position.Extra2);
                    bounds.Items[2].X = bounds.Items[1].X;
                }
                entryStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7)this.Style.Primary.__getDeepCopy(GlobalContext);
                // ValueA is 0 for an active style and 1 otherwise. The cell loop applies the same
                // mapping.
                if (entryStyle.IsActive)
                {
                    look.ValueA = 0L;
                }
                else
                {
                    look.ValueA = 1L;
                }
                // A locked style gets ValueB 0 and loses one unit at the top and one at the
                // bottom, so the area is 2 units shorter. An unlocked style gets ValueB 5 and
                // loses one unit at the top only.
                if (entryStyle.IsLocked)
                {
                    look.ValueB = 0L;
                    bounds.Items[0].Y = (System.Int16)(bounds.Items[0].Y + 1);
                    bounds.Items[1].Y = bounds.Items[0].Y;
                    bounds.Items[2].Y = (System.Int16)(bounds.Items[2].Y - 1);
                    bounds.Items[3].Y = bounds.Items[2].Y;
                }
                else
                {
                    look.ValueB = 5L;
                    bounds.Items[0].Y = (System.Int16)(bounds.Items[0].Y + 1);
                    bounds.Items[1].Y = bounds.Items[0].Y;
                }
                // Moves both left corners one unit to the right.
                bounds.Items[0].X = (System.Int16)(bounds.Items[0].X + 1);
                bounds.Items[3].X = bounds.Items[0].X;
                // Mode 10 raises the bottom edge by one more unit. Together with a locked style
                // the bottom then ends 2 units above its original position.
                if (this.Mode == 10)
                {
                    bounds.Items[2].Y = (System.Int16)(bounds.Items[2].Y - 1);
                    bounds.Items[3].Y = bounds.Items[2].Y;
                }

                look.Version = entryStyle.Version;
                // Only the low 32 bits of Timestamp and Offset are used as colour values; for
                // example 0x1000000FF becomes 0xFF.
                colors.SecondaryColor = (long)(entryStyle.Timestamp & 0xFFFFFFFF);
                // In the pinned-visible state both colours come from Timestamp; otherwise the
                // primary colour comes from Offset.
                if (this.IsPinnedVisible(globalContext))
                {
                    colors.PrimaryColor = (long)(entryStyle.Timestamp & 0xFFFFFFFF);
                }
                else
                {
                    colors.PrimaryColor = (long)(entryStyle.Offset & 0xFFFFFFFF);
                }
                // The frame is drawn before the text, so the text ends up on top of it.
                this.Data.GlobalData.ChartMath.DrawRegionEdges(bounds, entryStyle.Kind, look, colors, drawFlag, this.Data, this.Data.PaintBuffer, globalContext);

                // The single text passes false in the argument where the cell loop passes true;
                // the 5L argument is the same in both.
                this.Data.GlobalData.ChartMath.DrawCharText(bounds, entryStyle.Element, this.State.Format.value, false, 5L, drawFlag, this.Data, this.Data.PaintBuffer, globalContext);
            }
            else
            {
                // lastIndex is recomputed as the zero-based index of the last text cell. For
                // example, Column 4 draws cells 0..2 with a dropdown and cells 0..3 without one.
                if (this.Style.Dropdown.IsVisible)
                {
                    lastIndex = (System.Int16)(this.Column - 2);
                }
                else
                {
                    lastIndex = (System.Int16)(this.Column - 1);
                }

                index = 0;
                for (;
                    ;
                ) // do
                {
                    // The range is inclusive from 0 to lastIndex; a negative lastIndex draws no
                    // cell.
                    if (index > lastIndex) break;

                    // Each cell's corners come from a deep copy of ChildElements[index], so the Y
                    // adjustments below never change the stored layout.
                    cellBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.ChildElements[index].__getDeepCopy(GlobalContext);
                    // When no command is running every cell uses Primary. During a command only
                    // the cell at State.SelectedItem uses Secondary.
                    if (!globalContext.Visuelembase.Commands.IsRunning)
                    {
                        entryStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7)this.Style.Primary.__getDeepCopy(GlobalContext);
                    }
                    else
                    {
                        if (index == this.State.SelectedItem)
                        {
                            entryStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7)this.Style.Secondary.__getDeepCopy(GlobalContext);
                            // When Primary and Secondary differ in IsLocked, the selected cell's
                            // bottom edge moves by one unit. It moves down by 1 if only Primary is
                            // locked and up by 1 if only Secondary is locked; both bottom corners
                            // move together.
                            if (this.Style.Primary.IsLocked)
                            {
                                if (!entryStyle.IsLocked)
                                {
                                    cellBounds.Items[2].Y = (System.Int16)(cellBounds.Items[2].Y + 1);
                                    cellBounds.Items[3].Y = cellBounds.Items[2].Y;
                                }
                            }
                            else
                            {
                                if (entryStyle.IsLocked)
                                {
                                    cellBounds.Items[2].Y = (System.Int16)(cellBounds.Items[2].Y - 1);
                                    cellBounds.Items[3].Y = cellBounds.Items[2].Y;
                                }
                            }
                            if (this.Mode == 10)
                            {
                                bounds.Items[2].Y = (System.Int16)(bounds.Items[2].Y - 1);
                                bounds.Items[3].Y = bounds.Items[2].Y;
                            }
                        }
                        else
                        {
                            entryStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement7)this.Style.Primary.__getDeepCopy(GlobalContext);
                        }
                    }

                    // Same ValueA/ValueB mapping as the single-text branch, but without the inset
                    // of the cell geometry.
                    if (entryStyle.IsActive)
                    {
                        look.ValueA = 0L;
                    }
                    else
                    {
                        look.ValueA = 1L;
                    }
                    if (entryStyle.IsLocked)
                    {
                        look.ValueB = 0L;
                    }
                    else
                    {
                        look.ValueB = 5L;
                    }

                    // Colour selection matches the single-text branch: low 32 bits, Timestamp when
                    // pinned visible, otherwise Offset for the primary colour.
                    look.Version = entryStyle.Version;
                    colors.SecondaryColor = (long)(entryStyle.Timestamp & 0xFFFFFFFF);
                    if (this.IsPinnedVisible(globalContext))
                    {
                        colors.PrimaryColor = (long)(entryStyle.Timestamp & 0xFFFFFFFF);
                    }
                    else
                    {
                        colors.PrimaryColor = (long)(entryStyle.Offset & 0xFFFFFFFF);
                    }
                    // Draws the frame first and then the cell's Text on top of it.
                    this.Data.GlobalData.ChartMath.DrawRegionEdges(cellBounds, entryStyle.Kind, look, colors, drawFlag, this.Data, this.Data.PaintBuffer, globalContext);
                    if (!globalContext.Visuelembase.Commands.IsRunning)
                    {
                        this.Data.GlobalData.ChartMath.DrawCharText(cellBounds, entryStyle.Element, this.Cells[index].Text.value, true, 5L, drawFlag, this.Data, this.Data.PaintBuffer, globalContext);
                    }
                    else
                    {
                        this.Data.GlobalData.ChartMath.DrawCharText(cellBounds, entryStyle.Element, this.Cells[index].Text.value, true, 5L, drawFlag, this.Data, this.Data.PaintBuffer, globalContext);
                    }
                    // Advances to the next cell; the loop ends once index exceeds lastIndex.
                    index++;
                }
            }

            // Removes the clip set at the start; this is the method's only exit.
            this.Data.GlobalData.ChartMath.CloseClip(clipRect, this.Data.PaintBuffer, globalContext);
            return;
        }

        /// <summary>
        /// Returns the PaintContent result, or false when the content was not painted in this pass.
        /// Flag value 4 triggers the one-time setup and the footer paint, and flag value 2 allows
        /// the error frame.
        /// </summary>
        public override System.Boolean Paint(System.Int64 paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Boolean result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // The setup under flag value 4 runs even when the element is disabled or hidden.
            if (0L != ((System.Int64)paintFlags & 4L))
            {
                // IsEnabled4 latches after the first call, so UpdateFormat runs once while Depth
                // is 0. The non-short-circuit & evaluates both operands.
                if (this.Depth == 0 & !this.IsEnabled4)
                {
                    this.UpdateFormat(GlobalContext);
                    this.IsEnabled4 = true;
                }
                if (this.Style.Dropdown.IsVisible)
                {
                    // The footer gets the same flags whenever the dropdown is visible.
                    this.Host.Footer.Paint(paintFlags, GlobalContext);
                }
            }

            if (this.IsEnabled)
            {
                // PaintsInThisPass decides from StaticStateSet whether this pass draws the element
                // at all.
                if (globalContext.Visuelembase.PaintsInThisPass(paintFlags, this.StaticStateSet, GlobalContext))
                {
                    bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Bounds.__getDeepCopy(GlobalContext);
                    globalContext.Visuelembase.InflateRegion(bounds, this.LineWidth, GlobalContext);
                    // The content, and with it the return value, is produced only when
                    // ComputeVisibility agrees.
                    if (this.ComputeVisibility(paintFlags, GlobalContext))
                    {
                        result = this.PaintContent(paintFlags, GlobalContext);
                    }
                }
            }

            // Drawn after the content when ErrorCode is non-zero, its bit 31 is clear and flag
            // value 2 is set. This happens even if the element itself was not painted.
            if (0L != this.ErrorCode)
            {
                if ((0 == (this.ErrorCode & 0x80000000)))
                {
                    if (0 != ((System.Int64)paintFlags & 2L))
                    {
                        globalContext.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.ErrorText, GlobalContext);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// time counts nanoseconds since 1970-01-01: dividing by 100 gives DateTime ticks of 100
        /// ns. For example, 86,400,000,000,000 gives 864,000,000,000 ticks, which is 1970-01-02
        /// 00:00:00, a Friday, so DayOfWeek is 5. No time zone is applied, and parts below one
        /// millisecond are dropped.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues ConvertToDateTime(System.Int64 time, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);

            System.DateTime dt = new System.DateTime((long)(time / 100) + new DateTime(1970, 1, 1).Ticks);

            values.Year = dt.Year;
            values.Month = dt.Month;
            values.Day = dt.Day;
            // .NET numbers Sunday as 0; it is mapped to 7, so the range is 1 for Monday through 7
            // for Sunday.
            values.DayOfWeek = (int)(dt.DayOfWeek == 0 ? (DayOfWeek)7 : dt.DayOfWeek);
            values.DayOfYear = dt.DayOfYear;
            values.Hour = dt.Hour;
            values.Minute = dt.Minute;
            values.Second = dt.Second;
            values.Milliseconds = dt.Millisecond;

            // The caller receives a deep copy of the filled values.
            result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)values.__getDeepCopy(GlobalContext);
            return result;
        }

        /// <summary>
        /// Replaces the footer's position with a fresh rectangle from CreateRect, moves it to the
        /// origin and widens Extra1 by one, so for example 80 becomes 81. CreateRect must come
        /// first, or it would overwrite the zeroed coordinates.
        /// </summary>
        public virtual void ResetCursor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Host.Footer.Position = this.CreateRect(GlobalContext);
            this.Host.Footer.Position.X = 0;
            this.Host.Footer.Position.Y = 0;

            this.Host.Footer.Position.Extra1 = (System.Int16)(this.Host.Footer.Position.Extra1 + 1);
            return;
        }

        /// <summary>
        /// Returns the display width of one format field. The width defaults to the field's string
        /// length, so "yyyy" gives 4. Single letters s, m, d, M, h and H give 2; ms, ns and us give
        /// 3; dddd and MMMM give 10.
        /// </summary>
        public virtual System.Int16 GetFormatLength(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // Works on a copy, so the caller's string is not touched by the comparisons.
            format = format.__getDeepCopy();
            System.Int16 length = 0;
            length = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(format);

            if (format.Equals("s") | format.Equals("m") | format.Equals("d") | format.Equals("M") | format.Equals("h") | format.Equals("H"))
            {
                length = 2;
            }
            else
            {
                if (format.Equals("ms") | format.Equals("ns") | format.Equals("us"))
                {
                    length = 3;
                }
                else
                {
                    if (format.Equals("dddd"))
                    {
                        length = 10;
                    }
                    else
                    {
                        if (format.Equals("MMMM"))
                        {
                            length = 10;
                        }
                    }
                }
            }


            // State is checked against NullObject before State.Style is read. This override comes
            // after the table, so "d" and "dd" return 5 instead of 2.
            if ((object)this.State != globalContext.Visuelembase.Constants2.NullObject)
            {
                if (this.State.Style == globalContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
                {
                    if (format.Equals("d") | format.Equals("dd"))
                    {
                        length = 5;
                    }
                }
            }
            return length;
        }

        /// <summary>
        /// True only when both State and Animator are not NullObject and State.Delay is not 29; in
        /// every other case it returns false.
        /// </summary>
        public virtual System.Boolean IsEditable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Boolean result = false;

            if ((object)this.State != globalContext.Visuelembase.Constants2.NullObject)
            {
                result = ((object)this.Animator != globalContext.Visuelembase.Constants2.NullObject && this.State.Delay != 29);
            }
            return result;
        }

        /// <summary>
        /// Returns the length of the longest month name: short names for fieldType 47, long names
        /// for 46, and 0 for any other value. Each name is appended into the buffer, measured with
        /// Stringutils.esg and compared with the running maximum.
        /// </summary>
        public virtual System.Int16 GetMaxFieldWidth(System.Int16 fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Int16 result = 0;

            System.Int16 month = 0;
            System.Int16 position = 0;
            System.Char[] buffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString monthText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            System.Int32 maxLength = 0;
            System.Int32 length = 0;

            // buffer refers to the same character array as monthText.value, so AppendString writes
            // into monthText's storage.
            buffer = monthText.value;
            if (fieldType == 47)
            {
                month = 1;
                for (;;)
                {
                    if (month > 12) break;
                    if (month == 1)
                    {
                        // The position travels through a ShortWrapper, which lets AppendString
                        // advance it; the updated value is copied back after the call.
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthJan, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 2)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthFeb, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 3)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthMar, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 4)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthApr, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 5)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthMay, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 6)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthJun, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 7)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthJul, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 8)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthAug, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 9)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthSep, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 10)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthOct, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 11)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthNov, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else if (month == 12)
                    {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                        this.Binding.AppendString(__GlobalContext.ShortMonthDec, buffer, 0, wrapper, GlobalContext);
                        position = wrapper.value;
                    }
                    else
                    {
                    }
                    // The length is measured before the reset below, so each month is compared on
                    // its own name.
                    length = globalContext.Stringutils.esg(buffer, GlobalContext);
                    if (length > maxLength)
                    {
                        maxLength = length;
                    }
                    // Clears the text and sets the write position back to 0 before the next month
                    // is appended.
                    monthText.__MOVE(__GlobalContext.EmptyText);
                    position = 0;
                    month++;
                }
            }
            else
            {
                if (fieldType == 46)
                {
                    month = 1;
                    for (;;)
                    {
                        if (month > 12) break;
                        if (month == 1)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthJanuary, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 2)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthFebruary, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 3)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthMarch, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 4)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthApril, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 5)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.MonthNameMay, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 6)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthJune, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 7)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthJuly, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 8)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthAugust, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 9)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthSeptember, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 10)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthOctober, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 11)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthNovember, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else if (month == 12)
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(position);
                            this.Binding.AppendString(__GlobalContext.LongMonthDecember, buffer, 0, wrapper, GlobalContext);
                            position = wrapper.value;
                        }
                        else
                        {
                        }
                        length = globalContext.Stringutils.esg(buffer, GlobalContext);
                        if (length > maxLength)
                        {
                            maxLength = length;
                        }
                        monthText.__MOVE(__GlobalContext.EmptyText);
                        position = 0;
                        month++;
                    }
                }
                else
                {
                }
            }

            // maxLength is an Int32 and is converted to the Int16 result.
            result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(maxLength);
            return result;
        }

        /// <summary>
        /// Returns a rectangle at the origin sized by GetVisuHandle. For example, size (200,100)
        /// gives the corners (0,0), (200,0), (200,100) and (0,100), clockwise from the top-left.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetVisibleElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

            size = this.GetVisuHandle(GlobalContext);

            corners.Items[0].X = 0;
            corners.Items[0].Y = 0;
            corners.Items[1].X = size.X;
            corners.Items[1].Y = 0;
            corners.Items[2].X = size.X;
            corners.Items[2].Y = size.Y;
            corners.Items[3].X = 0;
            corners.Items[3].Y = size.Y;

            result = globalContext.Visuelembase.RegionToRect(corners, GlobalContext);
            return result;
        }

        /// <summary>
        /// Always returns false. On success it copies the dialog id at PendingIndex into the active
        /// client slot and mirrors the client ids and dialog slots into State.
        /// </summary>
        public virtual System.Boolean HandleOpen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Boolean result = false;
            System.Int16 lastIndex = 0;

            lastIndex = this.Data.InputData.Styles.PendingIndex;
            // Requires the id array and a PendingIndex below DialogCount. The & evaluates both
            // sides even when DialogIds is NullObject.
            if (this.Data.InputData.Styles.DialogIds != globalContext.Visuelembase.Constants2.NullObject & this.Data.InputData.Styles.DialogCount > lastIndex)
            {
                this.Data.InputData.Styles.ClientIds[this.Data.InputData.Styles.ActiveIndex] = this.Data.InputData.Styles.DialogIds[lastIndex];
                // ClientIds is copied after its ActiveIndex entry has been updated, so State.Items
                // includes the new id.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(this.Data.InputData.Styles.ClientIds, this.State.Items, GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(this.Data.InputData.Styles.DialogSlots, this.State.ItemStates, GlobalContext);
            }
            else
            {
                // The element which is to be edited is not known
                globalContext.Visuelembase.LogMessage(
                    new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(91, "VisuFbDateTimePicker.HanldeOpen: The element id for the input position cannot be determined")
                    , globalContext.Cmplog.EventFlags.FlagA
                    , GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Converts the given day of the year into the corresponding day and month of the given year
        /// </summary>
        /// <param name="dayOfYear">Day of the year, starting with 1</param>
        /// <param name="year">Year</param>
        /// <param name="day">Receives the day of the month</param>
        /// <param name="month">Receives the month</param>
        public virtual void GetMonthFromDayOfYear(System.Int32 dayOfYear, System.Int32 year, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper day, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper month, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Walks the months in order and keeps a running day total. The first month whose
            // cumulative total reaches dayOfYear is returned, and the day is the offset past the
            // previous total.
            System.Int16 shortYear = 0;
            System.Boolean isLeapYear = false;
            System.Int32 daysTotal = 0;
            System.Int32 daysBefore = 0;
            System.Int16 monthIndex = 0;

            shortYear = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(year);
            // A year is a leap year if it is divisible by 400, or by 4 but not by 100. For
            // example, 2000 and 2024 are leap years, while 1900 and 2023 are not.
            if (shortYear % 400 == 0 | (((shortYear % 4 == 0 & !(shortYear % 100 == 0))) ? true : false))
            {
                isLeapYear = true;
            }

            monthIndex = 1;
            for (;;)
            {
                if (monthIndex > 12) break;

                // Saves the total before the current month, which is needed to compute the day
                // within it. The 0xffff masks keep values in 16 bits; totals up to 366 are
                // unchanged by them.
                daysBefore = daysTotal & 0xffff;

                #region SELECT(monthIndex)

                switch (monthIndex)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        {
                            daysTotal = daysTotal + 31 & 0xffff;
                            break;
                        }
                    case 4:
                    case 6:
                    case 9:
                    case 11:
                        {
                            daysTotal = daysTotal + 30 & 0xffff;
                            break;
                        }
                    case 2:
                        {
                            // February
                            if (isLeapYear)
                            {
                                daysTotal = daysTotal + 29 & 0xffff;
                            }
                            else
                            {
                                daysTotal = daysTotal + 28 & 0xffff;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                #endregion

                // Example for dayOfYear 60: in 2024, January ends at 31 and February at 60, giving
                // month 2 and day 60 - 31 = 29. In 2023 February ends at 59, so March (ending at
                // 90) is chosen, giving month 3 and day 1.
                if (daysTotal >= dayOfYear)
                {
                    month.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(monthIndex) & 0xffff;

                    day.value = dayOfYear - daysBefore & 0xffff;
                    return;
                }

                monthIndex++;
            }
            // When dayOfYear exceeds the total days of the year, neither day nor month is written.
            return;
        }

        /// <summary>
        /// Draws the dropdown part. Colours come from BuildValueRange, which is passed false when
        /// no command is running and otherwise the dropdown's open state. direction is 0 when
        /// Frame.Scale is 0 and 1 otherwise. Mode 8 draws an arrow button, and any other mode draws
        /// Geometry by state.
        /// </summary>
        public virtual void UpdateCalendarLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            System.Int16 direction = 0;

            if (!globalContext.Visuelembase.Commands.IsRunning)
            {
                colors = this.BuildValueRange(false, GlobalContext);
            }
            else
            {
                colors = this.BuildValueRange(this.IsDropdownOpen(GlobalContext), GlobalContext);
            }

            direction = 1;
            if (this.Frame.Scale == 0)
            {
                direction = 0;
            }
            else
            {
                direction = 1;
            }

            if (this.Mode != 8)
            {
                globalContext.Visuelembase.Commands.Drawer.DrawByStateSimple(this.Geometry, false, colors, direction, this.Data, GlobalContext);
            }
            else
            {
                this.DrawArrowButton(direction, GlobalContext);
            }
            return;
        }

        /// <summary>
        /// The draw context must be stored in State.Element before anything is drawn, because
        /// GetElementStatus later restores it to invalidate the footer. Always returns false.
        /// </summary>
        public override System.Boolean PaintContent(System.Int64 paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean standardResult = false;

            this.State.Element = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            this.OpenEditor(GlobalContext);
            this.RefreshEntries(GlobalContext);
            if (this.Style.Dropdown.IsVisible)
            {
                this.UpdateCalendarLayout(GlobalContext);
            }
            return standardResult;
        }

        /// <summary>
        /// Answers info requests and returns InfoCodeSet.aqd for any request not handled here.
        /// ToggleState reports Toggle.IsFocused in Param1, and yu is simply acknowledged. yy or bbf
        /// with Param1 2 clears the selection and, when the dropdown is open and visible,
        /// invalidates the footer area.
        /// </summary>
        public override System.Int16 GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Int16 result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            System.Boolean hasTransform = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement previousTransform = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);


            result = globalContext.Visuelembase.InfoCodeSet.aqd;
            if (globalContext.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo)
            {
                info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.Toggle.IsFocused) & 0xffffffff;
                result = globalContext.Visuelembase.InfoCodeSet.AccessRead;
            }
            else
            {
                if (globalContext.Visuelembase.InfoCodeSet.yu == info.RequestedInfo)
                {
                    result = globalContext.Visuelembase.InfoCodeSet.AccessRead;
                }
                else
                {
                    if (info.RequestedInfo == globalContext.Visuelembase.InfoCodeSet.yy | info.RequestedInfo == globalContext.Visuelembase.InfoCodeSet.bbf)
                    {
                        if (info.Param1 == 2L)
                        {
                            // Setting SelectedItem to -1 makes every cell use the Primary style in
                            // the next RefreshEntries during a running command.
                            this.State.SelectedItem = -1;
                            if (this.IsDropdownOpen(GlobalContext))
                            {
                                this.Handle.UpdateClientData(GlobalContext);

                                if (this.Style.Dropdown.IsVisible)
                                {
                                    rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)this.Host.Footer.GetSurroundingRect(GlobalContext);
                                    // If the draw context saved at paint time has a transform, it
                                    // is applied while the footer rectangle is transformed. Any
                                    // current transform is saved beforehand and restored
                                    // afterwards, so the shared matrix is left as it was.
                                    hasTransform = this.State.Element.HasTransform(GlobalContext);
                                    if (hasTransform)
                                    {
                                        if (this.Data.GlobalData.ChartMath.Matrix.HasTransform(GlobalContext))
                                        {
                                            previousTransform = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                                        }
                                        this.Data.GlobalData.ChartMath.CloneSummary(this.State.Element, GlobalContext);
                                    }
                                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = rect;
                                    this.Data.GlobalData.ChartMath.TransformRect(area, GlobalContext);
                                    // The bottom edge grows by one before invalidation, so a
                                    // 10..40 span is invalidated as 10..41.
                                    rect.BottomRight.Y = (System.Int16)(rect.BottomRight.Y + 1);
                                    this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                                    if (hasTransform)
                                    {
                                        this.Data.GlobalData.ChartMath.CloneSummary(previousTransform, GlobalContext);
                                    }
                                }
                            }
                            result = globalContext.Visuelembase.InfoCodeSet.AccessRead;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the fields to a timestamp relative to CurrentValue and then overwrites them
        /// with ConvertToDateTime's result. All fields, including DayOfWeek and DayOfYear, are
        /// therefore recomputed from that timestamp.
        /// </summary>
        public virtual void FillDateTimeStruct(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            System.Int64 timestamp = 0L;

            timestamp = globalContext.Visuelemsdatetime.DateToTimestamp(values, this.CurrentValue, GlobalContext);
            values.__MOVE(this.ConvertToDateTime(timestamp, GlobalContext), GlobalContext);
            return;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual System.Boolean IsValidInput(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean standardResult = false;
            return standardResult;
        }

        /// <summary>
        /// Counts the cells from 0 through segment whose Length is 1, starting from -1. For
        /// example, lengths 1, 2, 1 with segment 2 give 1. It returns -1 when segment lies past the
        /// last text cell or is negative.
        /// </summary>
        public virtual System.Int16 CountSelectedSegments(System.Int16 segment, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 result = 0;
            System.Int16 index = 0;
            System.Int16 lastIndex = 0;

            result = -1;

            if (this.Style.Dropdown.IsVisible)
            {
                lastIndex = (System.Int16)(this.Column - 2);
            }
            else
            {
                lastIndex = (System.Int16)(this.Column - 1);
            }

            if (segment > lastIndex)
            {
                return result;
            }
            index = 0;
            for (;;)
            {
                if (index > segment) break;
                if (this.Cells[index].Length == 1)
                {
                    result++;
                }

                index++;
            }
            return result;
        }
    }
}
