/*
 * Draws a date element's year grid, header texts and navigation arrows, and maps a flat focus
 * index to cell boxes and to neighbouring indices. Painting enters through Paint, which tests the
 * inflated Bounds for visibility and then calls PaintContent, which hands off to RenderCells;
 * BuildCalendarGrid, DrawNavigationArrows, DrawCurrentDate and DrawTimeText each draw one part.
 * Calendar.Row selects one of three index layouts. In layout 0, indices come in blocks of 46: four
 * header positions followed by rows of seven cells. Layouts 1 and 2 put three or two header
 * positions before a twelve-cell grid of four columns and three rows. GetCellBox turns an index
 * into the box that HighlightCell registers as focused; ResolveNextCell and ResolvePreviousCell
 * return the neighbouring index, or -1 where movement stops.
 */
using System; 
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined; 
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase; 
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc; 
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler; 
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime; 
using PELTELOR.ElreVia.VisuGenerated; 
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    #region FunctionBlocks
	public partial class DateTimeElement4 : PositionedVisualElement, IVisualElementIEC, IElementLayoutHandler, IElementLayout, IShortProvider
    {
        /// <summary>
        /// Highlights one cell only when this element is the one registered in Data.InputData.afe.Element;
        /// for any other element the call does nothing.
        /// </summary>
        public virtual void HighlightCell(Int16 index, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext; // perf issue: cast global context only once, accessing thread static, cache reference
		#region Internal variables
            Int16 lastIndex = 0;
            ChildSlots slots = new ChildSlots(GlobalContext);
            VisuRectangle rectangle = new VisuRectangle(GlobalContext);
            ShapePoint box = new ShapePoint(GlobalContext);
			IVisualElementIEC self = default(IVisualElementIEC);
			#endregion

			#region Statements
            self = this;
            // The casts to object force a reference comparison, so the test holds only for this
            // exact instance and not for an element that merely compares equal.
            if ((object) Data.InputData.Animation.Element == (object) self)
            {
                // The index is resolved in the current Calendar.Row layout, then converted from a
                // shape to slots and from slots to the rectangle that SetFocusedItem takes.
                box = GetCellBox(index, GlobalContext);
				Global.Visuelembase.ShapeToRectangle(box, slots, GlobalContext);
                rectangle = Global.Visuelembase.RegionToRect(slots, GlobalContext);
                // The item is registered one level above the current animation level; with Level 2
                // it is set at level 3. The index is passed as both the start and the end of the
                // focused range.
                lastIndex = Data.InputData.Animation.Level;
                Global.Visuelembase.SetFocusedItem(Data, Data.InputData.Animation, rectangle, index, index, (Int16) (lastIndex + 1), GlobalContext);
            }
#endregion

			return;
		}

		/// <summary>
		/// Hands all drawing to RenderCells; result is never set here, so PaintContent returns
		/// false whatever RenderCells does.
		/// </summary>
		public override bool PaintContent(Int64 nb, IGlobalContext GlobalContext)
		{
		#region Internal variables
            bool result = false;
#endregion

			#region Method GenPaint
            RenderCells(GlobalContext);
#endregion

			return result;
		}

		/// <summary>
		/// Draws the year grid as three rows of four cells, starting one year before GetDateCode's
		/// value. For firstYear 2020 the cells read 2019 to 2030, left to right and then top to
		/// bottom. The cell holding DateValue.Year is drawn last, with its own state, so it is
		/// painted over its neighbours. The result is never set, so the method returns false.
		/// </summary>
		public virtual bool BuildCalendarGrid(IGlobalContext GlobalContext)
		{
		#region Internal variables
            bool result = false;
			Int16 column = 0;
			Int16 row = 0;
			Int16 year = 0;
			Int16 firstYear = 0;
			SystemTimeDateValues timeValues = new SystemTimeDateValues(GlobalContext);
            DateTimeControl normalState = new DateTimeControl(GlobalContext);
            DateTimeControl selectedState = new DateTimeControl(GlobalContext);
            DateTimeControl outerState = new DateTimeControl(GlobalContext);
            ChildSlots cellSlots = new ChildSlots(GlobalContext);
            bool lastColumn = false;
            bool lastRow = false;
            cmpvisuhandler.VisuPoint position = new cmpvisuhandler.VisuPoint(GlobalContext);
            __IecString text = new __IecString("dummy");
            bool selectedVisible = false;
            ChildSlots selectedSlots = new ChildSlots(GlobalContext);
			#endregion

			#region Statements
            // BuildCellState codes used here are 0 for the inner cells and 1 for the two corner
            // cells; code 5 is used below for the selected year.
            normalState = BuildCellState(0, GlobalContext);
            outerState = BuildCellState(1, GlobalContext);
            // Starts one unit right of the top-left point of Bounds and HeaderOffset + 1 below it,
            // so the grid begins under the header band. The deep copy leaves Bounds unchanged when
            // position moves.
            position = Bounds.Items[0].__getDeepCopy(GlobalContext) as cmpvisuhandler.VisuPoint;
            position.X += (Int16) 1;
            position.Y += (Int16) (HeaderOffset + 1);
            // year starts one before firstYear and is incremented once per cell, so it keeps
            // counting across rows as well as columns.
            firstYear = GetDateCode(GlobalContext);
            year = (Int16) (firstYear - 1);
            timeValues = ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
            // The range firstYear - 1 to firstYear + 10 is exactly the span of the twelve cells.
            // The selected state is therefore built only when the selected year appears in the
            // grid: with firstYear 2020 and DateValue.Year 2031, no selection is drawn.
            if (__ConversionFunctions.UINT_TO_INT(DateValue.Year) >= firstYear - 1 && __ConversionFunctions.UINT_TO_INT(DateValue.Year) <= firstYear + 10)
            {
                selectedState = BuildCellState(5, GlobalContext);
                selectedVisible = true;
            }
            for (row = 0; row <= 2; row++)
            {
                for (column = 0; column <= 3; column++)
                {
                    // Both flags are reset for every cell, so only column 3 and row 2 set them
                    // before they reach SetCellBounds with the running position.
                    lastColumn = false;
                    lastRow = false;
                    if (column == 3)
                    {
                        lastColumn = true;
                    }
                    if (row == 2)
                    {
                        lastRow = true;
                    }
                    text.__MOVE(__ConversionFunctions.INT_TO_STRING(year));
                    SetCellBounds(cellSlots, position, 0, 0, lastColumn, lastRow, GlobalContext);
                    // Only the first cell (firstYear - 1) and the last cell (firstYear + 10) use
                    // the outer state. These are the two years outside the firstYear to firstYear
                    // + 9 range that DrawTimeText prints in the header.
                    if (row == 0 && column == 0 || row == 2 && column == 3)
                    {
                        // The selected year is not drawn here. A copy of its slots is kept
                        // instead, because cellSlots is overwritten by the next SetCellBounds
                        // call.
                        if (selectedVisible && year == __ConversionFunctions.UINT_TO_INT(DateValue.Year))
                        {
                            selectedSlots = cellSlots.__getDeepCopy(GlobalContext) as ChildSlots;
                        }
                        else
                        {
                            ProcessCell(text.value, outerState, cellSlots, false, GlobalContext);
                        }
                    }
                    else
                    {
                        if (selectedVisible && year == __ConversionFunctions.UINT_TO_INT(DateValue.Year))
                        {
                            selectedSlots = cellSlots.__getDeepCopy(GlobalContext) as ChildSlots;
                        }
                        else
                        {
                            ProcessCell(text.value, normalState, cellSlots, false, GlobalContext);
                        }
                    }
                    // After each cell, X moves by BodyColumnStep. After each row, X returns to the
                    // left edge of Bounds plus one and Y moves down by BodyRowStep.
                    position.X += BodyColumnStep;
					year += 1;
				}
                position.X = (Int16) (Bounds.Items[0].X + 1);
                position.Y += BodyRowStep;
            }
            if (selectedVisible)
            {
                // The deferred cell is drawn only if the stored slots have a positive X in their
                // second point. Its text comes from DateValue.Year itself, not from the loop
                // counter.
                if (selectedSlots.Items[1].X > 0)
                {
                    text.__MOVE(__ConversionFunctions.UINT_TO_STRING(DateValue.Year));
                    ProcessCell(text.value, selectedState, selectedSlots, false, GlobalContext);
                }
            }
#endregion

			return result;
		}

		/// <summary>
		/// Returns the box of year-grid cell index (0 to 11), laid out in rows of four with the
		/// same steps as BuildCalendarGrid. Its Y starts HeaderOffset below Bounds, where
		/// BuildCalendarGrid starts at HeaderOffset + 1.
		/// </summary>
		public virtual ShapePoint GetCellGeometry(Int16 index, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
			ShapePoint result = new ShapePoint(GlobalContext);
			Int16 row = 0;
            Int16 column = 0;
            ChildSlots cellSlots = new ChildSlots(GlobalContext);
            ShapePoint box = new ShapePoint(GlobalContext);
            bool lastColumn = false;
            bool lastRow = false;
            cmpvisuhandler.VisuPoint position = new cmpvisuhandler.VisuPoint(GlobalContext);
			#endregion

			#region Statements
            // Out-of-range indices are clamped rather than rejected: -3 gives cell 0 and 15 gives
            // cell 11.
            if (index < 0)
            {
                index = 0;
            }
            if (index > 11)
            {
                index = 11;
            }
            // For index 7 this gives row 1 and column 3. The box lies one BodyRowStep down and
            // three BodyColumnSteps right, and it counts as the last column.
            row = (Int16)(index / 4);
            column = (Int16)(index % 4);
            position = Bounds.Items[0].__getDeepCopy(GlobalContext) as cmpvisuhandler.VisuPoint;
            position.X += 1;
            position.Y += HeaderOffset;
            position.X += (Int16) (BodyColumnStep * column);
            position.Y += (Int16) (BodyRowStep * row);
            lastColumn = false;
            if (column == 3)
            {
                lastColumn = true;
            }
            lastRow = false;
            if (row == 2)
            {
                lastRow = true;
            }
            SetCellBounds(cellSlots, position, 0, 0, lastColumn, lastRow, GlobalContext);
            // The slots are turned back into a shape, and a deep copy is returned so the caller
            // gets its own object.
            Global.Visuelemsdatetime.RectangleToShape(cellSlots, box, GlobalContext);
            result = box.__getDeepCopy(GlobalContext) as ShapePoint;
            #endregion

            return result;
		}

		public override bool Paint(Int64 nb, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
            bool result = false;
            ChildSlots clip = new ChildSlots(GlobalContext);
            bool visible = false;
            #endregion

			#region Method GenPaint
			// Bit 4 of nb triggers the one-time character measuring. Calendar.IsModified latches it so
			// the measuring runs only once until it is reset elsewhere.
			if (0L != (nb & 4L))
			{
	            if (!Calendar.IsDirty && !Calendar.IsModified)
	            {
					Measurer.MeasureRepresentativeCharacters(GetDayValues(GlobalContext), Data, GlobalContext);
	                Calendar.IsModified = true;
	            }
			}
#endregion

			#region Statements
            // When IsEnabled is false nothing is drawn and false is returned. Otherwise drawing
            // also requires that this pass in nb includes the element and that the clip region is
            // visible.
            if (IsEnabled)
            {
                clip = Bounds.__getDeepCopy(GlobalContext) as ChildSlots;
                if (Global.Visuelembase.PaintsInThisPass(nb, StaticStateSet, GlobalContext))
                {
					// The copy of Bounds is inflated by LineWidth before the visibility test.
					// Because of the deep copy, Bounds itself keeps its size.
					Global.Visuelembase.InflateRegion(clip, LineWidth, GlobalContext);
	                // DrawRegion's return decides whether PaintContent runs at all, so an element
	                // reported as not visible skips drawing its cells.
	                visible = Data.GlobalData.ChartMath.DrawRegion(clip, Data, GlobalContext);
	                if (visible)
	                {
	                    result = PaintContent(nb, GlobalContext);
	                }
                }
            }
#endregion

			return result;
		}

		/// <summary>
		/// result is never set, so the method returns false whether or not anything was released.
		/// </summary>
		public virtual bool ReleaseSlots(bool baj, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
			bool result = false;
		#endregion

			#region Method GenCleanup
            // Each registration is released only when it is not -1. Afterwards it is set back to
            // -1, so a second call releases nothing.
            if (SecondClientRegistrationState != -1)
            {
                Global.Visuelembase.Commands.Pump.Release(SecondClientRegistrationState, GlobalContext);
				SecondClientRegistrationState = -1;
			}
			if (ClientIndex != -1)
			{
				Global.Visuelembase.Commands.Pump.Release(ClientIndex, GlobalContext);
				ClientIndex = -1;
			}
			#endregion

			return result;
		}

		/// <summary>
		/// Returns the index reached by one forward step from index in the active Calendar.Row
		/// layout, or -1 where the move stops. In layout 0, steps inside a block are left to
		/// GetNextCell. At a row end or at the last filled cell, the step moves into the next block
		/// on the right, unless this is the last block of its block row.
		/// </summary>
		public virtual Int16 ResolveNextCell(Int16 index, IGlobalContext GlobalContext)
		{
		#region Internal variables
			Int16 nextIndex = 0;
			Int16 block = 0;
			Boolean crossBlock = false;
			Boolean atRowEnd = false;
			Boolean atLastDay = false;
			Int16 offset = 0;
			Int16 remainder = 0;
			Int16 rowNumber = 0;
			Boolean mapByColumn = false;
		#endregion

			#region Method NextIdx
            // -1 is also the result for any Calendar.Row other than 0, 1 or 2.
            nextIndex = -1;
            if (Calendar.Row == 0)
            {
                // With a single cell the index is not split into blocks, so block stays 0; index %
                // 46 is still used below.
                if (CellCount == 1)
                {
                    block = 0;
                }
                else
                {
                    block = (Int16)(index / 46);
                }
                // Positions 3, 10, 17, 24, 31, 38 and 45 end a row. Position 3 is the last header
                // position, and each later one closes a row of seven cells that starts at 4, 11,
                // 18 and so on.
                if (((3 == index % 46) || (10 == index % 46)) || (17 == index % 46) || (24 == index % 46) || (31 == index % 46) || (38 == index % 46) || (45 == index % 46))
                {
                    atRowEnd = true;
                }
                // The last filled cell is tracked only when the block is not repeating, or is
                // repeating with Second zero. For a repeating block with non-zero Second, only row
                // ends count.
                if (!Style.Layout.DayField.IsRepeating || Style.Layout.DayField.IsRepeating && Calendar.Entries[block].Second == 0)
                {
                    // The last filled position is 3 + Hour + Day of the block's entry; with Hour 2
                    // and Day 30 it is position 35.
                    if (index % 46 == 3 + Calendar.Entries[block].Hour + Calendar.Entries[block].Day)
                    {
                        atLastDay = true;
                    }
                }
                if (atRowEnd || atLastDay)
                {
                    if (CellCount == 1)
                    {
                        nextIndex = -1;
						return nextIndex;
                    }
                    // A block whose number plus one is a multiple of ColumnCount is the last in
                    // its block row, so no block lies to its right. With ColumnCount 3, blocks 2
                    // and 5 stop here.
                    if ((block + 1) % ColumnCount == 0)
                    {
                        nextIndex = -1;
						return nextIndex;
                    }
                    crossBlock = true;
                }
                if (crossBlock)
                {
                    // From the last header position, the move lands on position 0 of the next
                    // block.
                    if (3 == index % 46)
                    {
                        nextIndex = (Int16) (46 * (block + 1));
                    }
                    else
                    {
                        if (!atLastDay)
                        {
                            // From the end of the first cell row, the next block's position 3 is
                            // handed to GetNextCell, and its return becomes the result.
                            if (10 == index % 46)
                            {
                                nextIndex = GetNextCell((Int16) (46 * (block + 1) + 3), GlobalContext);
                            }
                            else
                            {
                                // Any other row end maps to the first position of the same row in
                                // the next block.
                                mapByColumn = true;
                            }
                        }
                        else
                        {
                            // From the last filled cell, the row-keeping mapping is used when the
                            // next block is repeating with non-zero Second, or when its own last
                            // filled position is at or after this one. Otherwise the next block
                            // ends in an earlier row.
                            if (Style.Layout.DayField.IsRepeating)
                            {
                                if (Calendar.Entries[block + 1].Second != 0)
                                {
                                    mapByColumn = true;
                                }
                            }
                            if (!mapByColumn)
                            {
                                if (Calendar.Entries[block].Day + Calendar.Entries[block].Hour <= Calendar.Entries[block + 1].Day + Calendar.Entries[block + 1].Hour)
                                {
                                    mapByColumn = true;
                                }
                            }
                            if (!mapByColumn)
                            {
                                // The target is the first position of the row holding the next
                                // block's last filled cell. With Day + Hour of 30 there: offset
                                // 29, row 4, offset 28, giving position 32 of the next block.
                                offset = (Int16) (Calendar.Entries[block + 1].Day + Calendar.Entries[block + 1].Hour - 1);
                                rowNumber = (Int16) (offset / 7);
                                offset = (Int16) (rowNumber * 7);
                                nextIndex = (Int16) (46 * (block + 1) + 4 + offset);
								return nextIndex;
                            }
                        }
                        if (mapByColumn)
                        {
                            // For a row end, position minus 6 is the start of that row, so 17
                            // gives 11. For a last filled cell, the position is rounded down to
                            // its row start: 33 gives 29, 29 % 7 is 1, and 28 + 4 = 32.
                            offset = (Int16)(index % 46);
                            if (!atLastDay)
                            {
                                offset -= 6;
                            }
                            else
                            {
                                offset -= 4;
                                remainder = (Int16) (offset % 7);
                                offset = (Int16) (offset - remainder + 4);
                            }
                            nextIndex = (Int16)(46 * (block + 1) + offset);
                        }
                    }
                }
                else
                {
                    // Moves that neither end a row nor reach the last filled cell are resolved
                    // entirely by GetNextCell.
                    nextIndex = GetNextCell(index, GlobalContext);
                }
            }
            else if (Calendar.Row == 1)
            {
                // In layout 1, index 2 is the last header position and 6, 10 and 14 close the
                // three grid rows of four; every other index steps to the next one.
                if (2 == index || 6 == index || 10 == index || 14 == index)
                {
                    nextIndex = -1;
                }
                else
                {
                    nextIndex = (Int16)(index + 1);
                }
            }
            else if (Calendar.Row == 2)
            {
                // Layout 2 has one header position fewer, so the stops shift to 1, 5, 9 and 13.
                if (1 == index || 5 == index || 9 == index || 13 == index)
                {
                    nextIndex = -1;
                }
                else
                {
                    nextIndex = (Int16)(index + 1);
                }
            }
            #endregion

			return nextIndex;
		}

		/// <summary>
		/// Returns the day of the month for timestamp after ShiftTimestamp has adjusted it by -1
		/// through the wrapper. Only the shifted value is used.
		/// </summary>
		public virtual Int16 GetDayOfMonth(Int64 timestamp, IGlobalContext GlobalContext)
		{
		#region Internal variables
			Int16 result = 0;
            Int16 day = 0;
            LongWrapper wrapper = new LongWrapper(timestamp);
            #endregion

			#region Method UDIntModTo01Day
            ShiftTimestamp(-1, wrapper, GlobalContext);
            timestamp = wrapper.value;
			// Dividing by 1000000000 turns nanoseconds into whole seconds and drops the fraction.
			// The seconds are then counted from the Unix epoch.
			timestamp /= 1000000000L;
			// No time zone is applied to the DateTime, so the day is read straight from epoch
			// seconds. A shifted value of 86400000000000 is 86400 seconds, one day past the epoch,
			// and gives 2.
			var date = new DateTime(1970, 1, 1);
			date =  date.AddSeconds(timestamp);
			day = (Int16) date.Day;
			result = day;
			#endregion

			return result;
		}

		/// <summary>
		/// Draws the left and right arrow slots for index. Each slot first gets a pressed
		/// background when its arrow flag is set. Then a three-point arrow is drawn whose points
		/// are passed through Co with the slot centre, using 90 for the left slot and 270 for the
		/// right. Returns false.
		/// </summary>
		public virtual bool DrawNavigationArrows(Int16 index, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
            bool result = false;
            ShapePoint box = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            FilledColorScheme colors = new FilledColorScheme(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            PointList arrow = new PointList(GlobalContext);
            cmpvisuhandler.VisuPoint[] points = new cmpvisuhandler.VisuPoint[3];
            for (int __i = points.GetLowerBound(0), __ui = points.GetUpperBound(0); __i <= __ui; ++__i)
            {
                points[__i] = new cmpvisuhandler.VisuPoint(GlobalContext);
            }
            Int16 size = 0;
            Int16 start = 0;
            Int16 pointIndex = 0;
            cmpvisuhandler.VisuPoint center = new cmpvisuhandler.VisuPoint(GlobalContext);
            #endregion

			#region Statements
            box = GetSlotBounds(true, index, GlobalContext);
            // In layout 0 the pressed background is drawn only for the focused block; in layouts 1
            // and 2 the pressed flag alone decides.
            if (Calendar.LeftArrowPressed && (index == Calendar.Focus || Calendar.Row != 0))
            {
                // The background box loses 2 at the top and 2 at the bottom.
                box.Extra2 -= 4;
                box.Y += 2;
                Global.Visuelembase.ShapeToRectangle(box, slots, GlobalContext);
                // Both background colours come from Style.Element.Position.Y, and the arrow
                // colours below come from Style.Element.Position.X; the mask keeps the low 32
                // bits.
                colors.SecondaryColor = Style.Element.Position.Y & 0xffffffff;
                colors.PrimaryColor = colors.SecondaryColor & 0xffffffff;
                Data.GlobalData.ChartMath.DrawRegionEdges(slots, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
            }
            // Arrow size follows the slot height Extra2: 30 gives 30 / 5 - 1 = 5. If the left
            // background was drawn, Extra2 is already 4 smaller, so 26 gives 4. The size is
            // computed once here and reused for the right slot.
            size = (Int16) (box.Extra2 / 5 - 1);
            // The arrow is centred horizontally. With X 10, width 40 and size 5, start is 10 + (40
            // - 10) / 2 = 25, and the points lie at 25, 30 and 35.
            start = (Int16) (box.X + (box.Extra1 - size * 2) / 2);
            points[0].X = start;
            points[0].Y = (Int16) (box.Y + box.Extra2 / 2 - size / 2);
            points[1].X = (Int16) (start + size);
            // The middle point lies size below the two outer points, and the first Y is lowered by
            // half a size so the V is centred on the slot's middle.
            points[1].Y = (Int16) (points[0].Y + size);
            points[2].X = (Int16) (start + 2 * size);
            points[2].Y = points[0].Y;
            arrow.Count = (Int16) 3;
            arrow.Points = points;
            center.X = (Int16) (box.X + box.Extra1 / 2);
            center.Y = (Int16) (box.Y + box.Extra2 / 2);
            for (pointIndex = 0; pointIndex <= 2; pointIndex++)
            {
                arrow.Points[pointIndex] = Global.Visuelembase.Co(arrow.Points[pointIndex], center, 90, GlobalContext);
            }
            // Version 2 is set after the left background is drawn, so it applies to both arrows
            // and to the right background.
            look.Version = 2;
            colors.SecondaryColor = Style.Element.Position.X & 0xffffffff;
			colors.PrimaryColor = colors.SecondaryColor & 0xffffffff;
			Data.GlobalData.ChartMath.DrawPolygonEdges(arrow, 1, look, colors, true, false, Data, Data.PaintBuffer, GlobalContext);
            // The box is fetched again for the right slot, and the same points array is
            // overwritten for the second arrow.
            box = GetSlotBounds(false, index, GlobalContext);
            if (Calendar.RightArrowPressed && (index == Calendar.Focus || Calendar.Row != 0))
            {
                box.Extra2 -= 4;
                box.Y += 2;
                Global.Visuelembase.ShapeToRectangle(box, slots, GlobalContext);
                colors.SecondaryColor = Style.Element.Position.Y & 0xffffffff;
                colors.PrimaryColor = colors.SecondaryColor & 0xffffffff;
				Data.GlobalData.ChartMath.DrawRegionEdges(slots, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
			}
			start = (Int16) (box.X + (box.Extra1 - size * 2) / 2);
            points[0].X = start;
            points[0].Y = (Int16) (box.Y + box.Extra2 / 2 - size / 2);
            points[1].X = (Int16) (start + size);
            points[1].Y = (Int16) (points[0].Y + size);
            points[2].X = (Int16) (start + 2 * size);
            points[2].Y = points[0].Y;
            arrow.Count = (Int16) 3;
            arrow.Points = points;
            center.X = (Int16) (box.X + box.Extra1 / 2);
            center.Y = (Int16) (box.Y + box.Extra2 / 2);
            for (pointIndex = 0; pointIndex <= 2; pointIndex++)
            {
                arrow.Points[pointIndex] = Global.Visuelembase.Co(arrow.Points[pointIndex], center, 270, GlobalContext);
            }
            colors.SecondaryColor = Style.Element.Position.X & 0xffffffff;
			colors.PrimaryColor = colors.SecondaryColor & 0xffffffff;
			Data.GlobalData.ChartMath.DrawPolygonEdges(arrow, 1, look, colors, true, false, Data, Data.PaintBuffer, GlobalContext);
			#endregion

			return result;
		}

		/// <summary>
		/// Returns the box to highlight for index in the active Calendar.Row layout; across these
		/// methods Extra1 is used as width and Extra2 as height.
		/// </summary>
		public virtual ShapePoint GetCellBox(Int16 index, IGlobalContext GlobalContext)
		{
		#region Internal variables
			ShapePoint result = new ShapePoint(GlobalContext);
			ShapePoint cell = new ShapePoint(GlobalContext);
            ShapePoint bounds = new ShapePoint(GlobalContext);
            Int16 textWidth = 0;
            Int16 margin = 0;
            Int16 indent = 0;
            Int16 block = 0;
            #endregion

			#region Statements
            // Layout 0, per block of 46: positions 0 and 3 are the arrow slots, and 1 and 2 are
            // boxes derived from Cells[block] through GetCellBounds and GetTrailingCellBounds.
            // Positions 4 onward go to GetCellShape counted from 0.
            if (Calendar.Row == 0)
            {
                if (CellCount == 1)
                {
                    block = 0;
                }
                else
                {
                    // With more than one cell, the index is reduced to its position inside the
                    // block: index 50 is block 1, position 4. With a single cell the index is used
                    // as given.
                    block = (Int16) (index / 46);
                    index %= 46;
                }
                if (index == 0)
                {
                    result = GetSlotBounds(true, block, GlobalContext);
                }
                else if (index == 1)
                {
                    cell = Cells[block].__getDeepCopy(GlobalContext) as ShapePoint;
                    // The height is set to ColumnOffset before measuring. The result is widened by
                    // 5 on each side, and moved down by 3 while losing 3 of height, so its bottom
                    // edge stays in place.
                    cell.Extra2 = ColumnOffset;
                    bounds = GetCellBounds(block, cell, GlobalContext);
                    bounds.Extra1 += (Int16) 10;
                    bounds.X -= (Int16) 5;
                    bounds.Extra2 -= (Int16) 3;
                    bounds.Y += (Int16) 3;
                    result = bounds.__getDeepCopy(GlobalContext) as ShapePoint;
                }
                else if (index == 2)
                {
                    cell = Cells[block].__getDeepCopy(GlobalContext) as ShapePoint;
                    cell.Extra2 = ColumnOffset;
                    bounds = GetTrailingCellBounds(block, cell, GlobalContext);
                    bounds.Extra1 += (Int16) 10;
                    bounds.X -= (Int16) 5;
                    bounds.Extra2 -= (Int16) 3;
                    bounds.Y += (Int16) 3;
                    result = bounds.__getDeepCopy(GlobalContext) as ShapePoint;
                }
                else if (index == 3)
                {
                    result = GetSlotBounds(false, block, GlobalContext);
                }
                else
                {
                    result = GetCellShape((Int16) (index - 4), block, GlobalContext);
                }
            }
            else if (Calendar.Row == 1)
            {
                // Layout 1: positions 0 and 2 are the arrow slots of block 0, 1 is the centred
                // header text box, and 3 onward are year-grid cells 0 to 11.
                if (index == 0)
                {
                    result = GetSlotBounds(true, 0, GlobalContext);
                }
                else if (index == 1)
                {
                    // The header box is as wide as the text width in Calendar.Buffer[LeadingSlot],
                    // capped at Position.Extra1, and then centred. Width 100 and text 60 give a
                    // margin of 20, so the box is 70 wide and starts 15 right of Position.X.
                    textWidth = Calendar.Buffer[LeadingSlot];
                    indent = (Int16)(Position.Extra1 - textWidth);
                    // A text wider than Position.Extra1 gives a margin of zero instead of a
                    // negative one.
                    if (indent > 0)
                    {
                        margin = (Int16) (indent / 2);
                    }
                    else
                    {
                        margin = 0;
                    }
                    cell = Position.__getDeepCopy(GlobalContext) as ShapePoint;
                    cell.Extra2 = HeaderOffset;
                    cell.Extra1 = (Int16) Math.Min(textWidth, Position.Extra1);
                    cell.Extra1 += (Int16) 10;
                    cell.X += (Int16) (margin - 5);
                    cell.Extra2 -= (Int16) 3;
                    cell.Y += (Int16) 3;
                    result = cell.__getDeepCopy(GlobalContext) as ShapePoint;
                }
                else if (index == 2)
                {
                    result = GetSlotBounds(false, 0, GlobalContext);
                }
                else
                {
                    // Indices past the last grid cell are clamped by GetCellGeometry to cell 11.
                    result = GetCellGeometry((Int16) (index - 3), GlobalContext);
                }
            }
            else if (Calendar.Row == 2)
            {
                // Layout 2 has no header text box: 0 and 1 are the arrow slots, and 2 onward are
                // grid cells.
                if (index == 0)
                {
                    result = GetSlotBounds(true, 0, GlobalContext);
                }
                else if (index == 1)
                {
                    result = GetSlotBounds(false, 0, GlobalContext);
                }
                else
                {
                    result = GetCellGeometry((Int16) (index - 2), GlobalContext);
                }
            }
            #endregion

			return result;
		}


		/// <summary>
		/// Returns the index reached by moving one row up from index in the active layout, or -1 at
		/// the top. Cell rows step back by seven in layout 0 and by four in layouts 1 and 2. The
		/// top cell row maps onto header positions, and in layout 0 the header positions move into
		/// the block one block row above.
		/// </summary>
		public virtual Int16 ResolvePreviousCell(Int16 index, IGlobalContext GlobalContext)
		{
		#region Internal variables
			Int16 previousIndex = 0;
			Int16 block = 0;
			Boolean crossBlock = false;
			Boolean atHeader = false;
			Int16 position = 0;
			Int16 lastDay = 0;
			Boolean skipRow = false;
			#endregion

			#region Method PrevIdx
            previousIndex = -1;
            if (Calendar.Row == 0)
            {
                if (CellCount == 1)
                {
                    block = 0;
                }
                else
                {
                    block = (Int16)(index / 46);
                }
                // Positions 0 to 3 of each block form its header row.
                if (0 == index % 46 || 1 == index % 46 || 2 == index % 46 || 3 == index % 46)
                {
                    atHeader = true;
                }
                if (atHeader)
                {
                    if (CellCount == 1)
                    {
                        previousIndex = -1;
                        return previousIndex;
                    }
                    // Blocks 0 to ColumnCount - 1 form the first block row, so nothing lies above
                    // them.
                    if (block + 1 <= ColumnCount)
                    {
                        previousIndex = -1;
                        return previousIndex;
                    }
                    crossBlock = true;
                }
                if (crossBlock)
                {
                    // lastDay is the last filled position of the block directly above. A repeating
                    // block there with non-zero Second gives 0, which selects the lowest listed
                    // option in every branch.
                    if (Style.Layout.DayField.IsRepeating && Calendar.Entries[block - ColumnCount].Second != 0)
                    {
                        lastDay = 0;
                    }
                    else
                    {
                        lastDay = (Int16)(3 + Calendar.Entries[block - ColumnCount].Hour + Calendar.Entries[block - ColumnCount].Day);
                    }
                    position = (Int16)(index % 46);
                    if (position == 0)
                    {
                        // Each header position maps to a fixed column of the block above and takes
                        // the lowest of three rows at or before lastDay. With lastDay 33, position
                        // 0 goes to 32 and position 1 goes to 27, both added to 46 times the upper
                        // block.
                        if (lastDay >= 39)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 39);
                        }
                        else if (lastDay >= 32)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 32);
                        }
                        else
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 25);
                        }
                    }
                    else if (position == 1)
                    {
                        if (lastDay >= 41)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 41);
                        }
                        else if (lastDay >= 34)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 34);
                        }
                        else
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 27);
                        }
                    }
                    else if (position == 2)
                    {
                        if (lastDay >= 43)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 43);
                        }
                        else if (lastDay >= 36)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 36);
                        }
                        else
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 29);
                        }
                    }
                    else if (position == 3)
                    {
                        if (lastDay >= 46)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 46);
                        }
                        else if (lastDay >= 38)
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 38);
                        }
                        else
                        {
                            previousIndex = (Int16) (46 * (block - ColumnCount) + 31);
                        }
                    }
                }
                else
                {
                    // The first filled position is 4 + Hour. It is considered only when the block
                    // is not repeating, or is repeating with Minute zero.
                    if (!Style.Layout.DayField.IsRepeating || Style.Layout.DayField.IsRepeating && Calendar.Entries[block].Minute == 0)
                    {
                        position = (Int16)(3 + Calendar.Entries[block].Hour + 1);
                        // In the second cell row, a cell whose upper neighbour lies before the
                        // first filled position skips that row as well. With Hour 3 the first
                        // filled position is 7, so from 12 the neighbour 5 is before it and the
                        // index drops to 5 before mapping.
                        if (((index % 46 >= 11) && (index % 46 < 18)))
                        {
                            if (index % 46 > position)
                            {
                                if (index % 46 - 7 < position)
                                {
                                    skipRow = true;
                                }
                            }
                        }
                    }
                    if (skipRow)
                    {
                        index -= 7;
                    }
                    position = (Int16) (index % 46);
                    // The first cell row maps to the header: 4 and 5 go to the left arrow at 0, 6
                    // and 7 to 1, 8 to 2, and 9 and 10 to the right arrow at 3.
                    if (4 <= position && position < 11)
                    {
                        if (position == 4 || position == 5)
                        {
                            previousIndex = (Int16) (46 * block);
                        }
                        else if (position == 6 || position == 7)
                        {
                            previousIndex = (Int16) (46 * block + 1);
                        }
                        else if (position == 8)
                        {
                            previousIndex = (Int16) (46 * block + 2);
                        }
                        else if (position == 9 || position == 10)
                        {
                            previousIndex = (Int16) (46 * block + 3);
                        }
                    }
                    else
                    {
                        // Lower rows step back seven positions, so 25 gives 18.
                        previousIndex = (Int16) (index - 7);
                    }
                }
            }
            else if (Calendar.Row == 1)
            {
                // Layout 1: header positions 0 to 2 have nothing above. Grid top row 3 to 6 maps
                // to the header, with 4 and 5 both going to the text box at 1, and lower rows step
                // back four.
                if (0 <= index && index < 3)
                {
                    previousIndex = -1;
                }
                else if (3 <= index && index < 7)
                {
                    if (3 == index)
                    {
                        previousIndex = (Int16) 0;
                    }
                    else if (4 == index)
                    {
                        previousIndex = (Int16) 1;
                    }
                    else if (5 == index)
                    {
                        previousIndex = (Int16) 1;
                    }
                    else if (6 == index)
                    {
                        previousIndex = (Int16) 2;
                    }
                }
                else
                {
                    previousIndex = (Int16)(index - 4);
                }
            }
            else if (Calendar.Row == 2)
            {
                // Layout 2 has two header positions: 2 and 3 go to the left arrow at 0, 4 and 5 to
                // the right arrow at 1, and lower rows step back four.
                if (0 <= index && index < 2)
                {
                    previousIndex = -1;
                }
                else if (2 <= index && index < 6)
                {
                    if (2 == index || 3 == index)
                    {
                        previousIndex = (Int16) 0;
                    }
                    else if (4 == index || 5 == index)
                    {
                        previousIndex = (Int16) 1;
                    }
                }
                else
                {
                    previousIndex = (Int16)(index - 4);
                }
            }
			#endregion

			return previousIndex;
		}

		/// <summary>
		/// Draws the year part of Calendar.Elapsed as text in a band as wide as Bounds and
		/// HeaderOffset high at its top. The result is never set, so the method returns false.
		/// </summary>
		public virtual bool DrawCurrentDate(IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
            bool result = false;
            ShapePoint box = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            __IecString text = new __IecString();
            SystemTimeDateValues timeValues = new SystemTimeDateValues(GlobalContext);
            bool wrap = false;
            #endregion

			#region Statements
			Global.Visuelemsdatetime.RectangleToShape(Bounds, box, GlobalContext);
            box.Extra2 = HeaderOffset;
            timeValues = ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
            text.__MOVE(__ConversionFunctions.UINT_TO_STRING(timeValues.Year));
            Global.Visuelembase.ShapeToRectangle(box, slots, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, Style.Element.Base, text.value, false, 5L, wrap, Data, Data.PaintBuffer, GlobalContext);
            #endregion

			return result;
		}


		/// <summary>
		/// Draws the header label of the year grid: GetDateCode's year, the spaced dash, and that
		/// year plus 9, for example 2020 - 2029 for 2020. The grid from BuildCalendarGrid also
		/// shows one year on either side of this range. Returns false.
		/// </summary>
		public virtual bool DrawTimeText(IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
            bool result = false;
            ShapePoint box = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            __IecString text = new __IecString();
            __IecString part = new __IecString();
            Int16 firstYear = 0;
            bool wrap = false;
            #endregion

			#region Statements
			Global.Visuelemsdatetime.RectangleToShape(Bounds, box, GlobalContext);
            box.Extra2 = HeaderOffset;
            firstYear = GetDateCode(GlobalContext);
            text.__MOVE(__ConversionFunctions.INT_TO_STRING(firstYear));
            part.__MOVE(__GlobalContext.SpacedDashText/*" - "*/);
			// AppendChars receives the piece first and the growing text second, with 20 as its
			// length argument. The label is built in two such appends.
			Global.Stringutils.AppendChars(part.value, text.value, 20, GlobalContext);
            part.__MOVE(__ConversionFunctions.INT_TO_STRING((Int16) (firstYear + 9)));
            Global.Stringutils.AppendChars(part.value, text.value, 20, GlobalContext);
            Global.Visuelembase.ShapeToRectangle(box, slots, GlobalContext);
            Data.GlobalData.ChartMath.DrawCharText(slots, Style.Element.Base, text.value, false, 5L, wrap, Data, Data.PaintBuffer, GlobalContext);
            #endregion

			return result;
		}

		/// <summary>
		/// Only the ToggleState request gets its own handling; every other requested info returns
		/// InfoCodeSet.aqd without touching nd.
		/// </summary>
		public override Int16 GetElementStatus(ElementInfo nd, IGlobalContext GlobalContext)
		{
			__GlobalContext Global =  (__GlobalContext) GlobalContext;
		#region Internal variables
			Int16 result = 0;
		#endregion

			#region Method GetColorIdx
            result = Global.Visuelembase.InfoCodeSet.aqd;
			if (Global.Visuelembase.InfoCodeSet.ToggleState == nd.RequestedInfo)
			{
                // Param1 carries the focus state as 1 or 0, and AccessRead is returned for this
                // request.
                nd.Param1 = __ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 0xffffffff;
                result = Global.Visuelembase.InfoCodeSet.AccessRead;
                return result;
            }

            #endregion

			return result;
		}

	}
	#endregion
}
