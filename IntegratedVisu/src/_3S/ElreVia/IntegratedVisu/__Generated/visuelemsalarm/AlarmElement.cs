/*
 * Renders, checksums, scrolls and hit-tests the rows of an alarm table element, and supplies the
 * text for each alarm column. RefreshAlarmRows and ComputeChecksum3 walk the same inclusive range
 * of rows, from Rows.__getFirstVisibleRow2 to Rows.GetVerticalOffset, and ask the table data's
 * IAlarmScroller for each relative index, so both visit the same entries in the same order.
 * UpdateRowHeights fills SelectionState.Sound.vff with one width per mapped slot, and GetAlarmText
 * later reads those widths to shorten column text. ScrollRowsIntoView reads
 * SelectionState.ListControl.nlp.Y and writes it back through TryAcknowledge, and it adjusts the
 * extents kept in SelectionState.Layout.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.stringutils;
using _3S.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class AlarmElement : visuelembase.PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, visuelembase.ISubscriber, visuelembase.IElementLayoutHandler, IAlarmView, visuelembase.IElementArrayProvider, IClientManagerListener, visuelembase.IFlagSource, visuelembase.IAlarmScrollable
	{
		/// <summary>
		/// Visits the visible alarm rows and renders a background and a row number for each row
		/// that the scroller reaches and TryPaintRow accepts. Nothing happens, not even
		/// OnItemRendered, unless the table data is also an IAlarmScroller and HasAlarms returns
		/// true.
		/// </summary>
		public virtual void RefreshAlarmRows(long flags, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			visuelembase.ChildSlots rowBounds = null;
			visuelembase.ChildSlots rowRect = new visuelembase.ChildSlots(GlobalContext);
			short rowIndex = 0;
			int row = 0;
			int rowNumber = 0;
			// digitBuffer is created with bufferLength + 1 (161) elements, and SetBuffer is given
			// the same 161, so the two sizes change together through this one value.
			short bufferLength = 160;
			__Predefined.__IecString numberText = new __Predefined.__IecString(10);
			CharBufferString numberBuffer = new CharBufferString(0, AlarmClassId, GlobalContext);
			char[] digitBuffer = __Predefined.__ArrayCopy.__CREATE_29(new int[] { bufferLength + 1 }, GlobalContext);
			visuelembase.TimeValues timeValues = new visuelembase.TimeValues(GlobalContext);
			visuelembase.FilledColorScheme colorScheme = new visuelembase.FilledColorScheme(GlobalContext);
			visuelembase.ElementLook look = new visuelembase.ElementLook(GlobalContext);
			visuelembase.RenderTarget target = null;
			short rowHeight = 0;
			IAlarmTableData tableData = null;
			bool selected = false;
			IAlarmScroller scroller = null;
			tableData = GetTableData(GlobalContext);
			scroller = tableData as IAlarmScroller;
			// Both tests are joined with & and so both always run; rendering needs the table data
			// and its IAlarmScroller view, each compared against E.yd.
			if (!( (object)tableData == globals.Visuelembase.E.yd ) &
				!( (object)scroller == globals.Visuelembase.E.yd ))
			{
				if ( ((IAlarmDataBlockBase2)tableData).HasAlarms(GlobalContext) )
				{
					target = Data.cb;
					OnItemRendered(target, 2, flags, GlobalContext);
					// numberBuffer is bound to digitBuffer only here, after the checks, so the
					// FromString call for each row writes into this array.
					numberBuffer.SetBuffer(digitBuffer, __Predefined.__ConversionFunctions.INT_TO_UINT((short)(bufferLength + 1)), AlarmClassId, GlobalContext);
					rowHeight = GetRowHeight(GlobalContext);
					// rowNumber starts at the first visible row's number, not at 1: with first
					// visible row 3, the first row drawn shows "3".
					rowNumber = Rows.__getFirstVisibleRow2(GlobalContext);
					rowIndex = 0;
					row = Rows.__getFirstVisibleRow2(GlobalContext);
					// The upper bound is inclusive. With first visible row 3 and GetVerticalOffset
					// 6, rows 3, 4, 5 and 6 are visited and rowIndex runs 0 to 3.
					for (; !( row > Rows.GetVerticalOffset(GlobalContext) );row++)
					{
						// rowIndex is the position relative to the first visible row and
						// advances on every row, as in the checksum loop; rowNumber is
						// incremented only inside this branch.
						if ( scroller.TryScrollTo(rowIndex, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext) )
						{
							rowBounds = CreateRowBounds(rowIndex, Rows.GetSelectedRow(GlobalContext), 2, GlobalContext);
							rowRect = (visuelembase.ChildSlots) rowBounds.__getDeepCopy(GlobalContext);
							// aps.X and apt.X are derived from apr.X and apu.X before those two
							// are overwritten by the next lines, so this order matters. Example:
							// apr.X 40, apu.X 40, rowHeight 20, BaseBounds apr.X 0 gives aps.X 60,
							// apt.X 60, then apr.X 0 and apu.X 0.
							rowRect.Items[(int) globals.Visuelembase.E.aps].X = (short)(rowRect.Items[(int) globals.Visuelembase.E.apr].X + rowHeight);
							rowRect.Items[(int) globals.Visuelembase.E.apt].X = (short)(rowRect.Items[(int) globals.Visuelembase.E.apu].X + rowHeight);
							rowRect.Items[(int) globals.Visuelembase.E.apr].X = BaseBounds.Items[(int) globals.Visuelembase.E.apr].X;
							rowRect.Items[(int) globals.Visuelembase.E.apu].X = rowRect.Items[(int) globals.Visuelembase.E.apr].X;
							// The apu and apt Y values are each raised by one after the X values
							// are set.
							rowRect.Items[(int) globals.Visuelembase.E.apu].Y++;
							rowRect.Items[(int) globals.Visuelembase.E.apt].Y++;
							if ( TryPaintRow(rowRect, flags, GlobalContext) )
							{
								timeValues = (visuelembase.TimeValues) BorderProvider.GetTextStyleCopy(GlobalContext).__getDeepCopy(GlobalContext);
								// ActiveIndex 8 only rewrites StartTicks, masked to 32 bits, and
								// then still reaches the amx call in the else branch below,
								// because 8 is neither 9 nor 10.
								if ( ActiveIndex == 8 )
								{
									// The third argument is true when CallData.DisplayOptions
									// differs from E.yd.
									colorScheme = BorderProvider.MakeBlinkElement(timeValues.StartTicks, row, !( (object)CallData.DisplayOptions == globals.Visuelembase.E.yd ), GlobalContext);
									timeValues.StartTicks = colorScheme.SecondaryColor & 4294967295L;
								}
								// For ActiveIndex 9 and 10, ChartMath.qj is given the colour
								// scheme from MakeBlinkElement in place of the amx call that every
								// other value takes.
								if ( (ActiveIndex == 9)
									| (ActiveIndex == 10) )
								{
									colorScheme = BorderProvider.MakeBlinkElement(timeValues.StartTicks, row, !( (object)CallData.DisplayOptions == globals.Visuelembase.E.yd ), GlobalContext);
									ChartMath.qj(rowRect, 0, look, colorScheme, selected, Data, Data.cb, GlobalContext);
								}
								else
								{
									globals.Visuelembase.Ct.aqe.amx(rowRect, false, true, false, true, Data, timeValues, false, GlobalContext);
								}
								// The row number goes through DINT_TO_STRING into a 10-character
								// IEC string and then into numberBuffer, whose chars are passed to
								// ChartMath.rz.
								numberText.__MOVE(__Predefined.__ConversionFunctions.DINT_TO_STRING(rowNumber));
								numberBuffer.FromString(numberText.GetString(), GlobalContext);
								ChartMath.rz(	rowRect,
												DefaultState.Font,
												numberBuffer.chars,
												AlarmClassId == 17L,
												5L,
												selected,
												Data,
												Data.cb,
												GlobalContext);
							}
							// rowNumber advances for each row the scroller reaches, even when
							// TryPaintRow returns false, but not for rows that TryScrollTo
							// rejects. Example: first visible row 3 with index 1 rejected shows 3
							// for index 0 and 4 for index 2.
							rowNumber++;
						}
						rowIndex++;
					}
					// Paired with OnItemRendered above, using the same target and 2; both run only
					// when HasAlarms returned true.
					OnOwnerChanged(target, 2, GlobalContext);
				}
			}
		}
		/// <summary>
		/// Stores position in FilterState.vew when ListControl.vfm is set and in vev otherwise; the
		/// result is false in both cases.
		/// </summary>
		public virtual bool SetScrollPosition(int position, IGlobalContext GlobalContext)
		{
			bool result = false;
			if ( SelectionState.ListControl.vfm )
			{
				SelectionState.FilterState.vew = position;
			}
			else
			{
				SelectionState.FilterState.vev = position;
			}
			return result;
		}
		/// <summary>
		/// Returns a constant false, as do CanDragItem, HasPendingUpdate2, HasRowSelection,
		/// IsEditing and IsHeaderVisible; GetSortOrder likewise returns 0.
		/// </summary>
		public virtual bool CanScrollUp(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool canScroll = false;
			result = canScroll;
			return result;
		}
		/// <summary>
		/// Stores offset in ListControl.nlp.Y, the value ScrollRowsIntoView subtracts from its free
		/// height, and skips the store when SelectionState equals E.yd. The result is always false.
		/// </summary>
		public virtual bool TryAcknowledge(short offset, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			bool result = false;
			if ( !( (object)SelectionState == globals.Visuelembase.E.yd ) )
			{
				SelectionState.ListControl.nlp.Y = offset;
			}
			return result;
		}
		public virtual bool CanDragItem(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool canDrag = false;
			result = canDrag;
			return result;
		}
		public virtual short GetVisibleOffset(IGlobalContext GlobalContext)
		{
			short result = 0;
			result = ClientDataCount;
			if ( Rows.IsColumnScrollBarVisible(GlobalContext) )
			{
				// Integer division: ClientDataCount 20, alarm count 10 and first visible row 2
				// give 20 - 10 / 2 = 15.
				result = (short)(result - GetAlarmCount(GlobalContext) / GetFirstVisibleRow(GlobalContext));
			}
			return result;
		}
		public virtual bool HasPendingUpdate2(IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		public virtual void OnLayoutChanged(IGlobalContext GlobalContext)
		{
		}
		public virtual bool SetFirstRowOffset(short offset, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			bool result = false;
			// && is needed here: vfm is read only after SelectionState has been found to differ
			// from E.yd. In every other case the offset goes to Rows.SetVisibleRowCount.
			if ( ( (object)SelectionState != globals.Visuelembase.E.yd )
				&& SelectionState.ListControl.vfm )
			{
				SelectionState.ListControl.vfp = offset;
			}
			else
			{
				Rows.SetVisibleRowCount(offset, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Covers columns 0 to GetSelectedRow() - 1; for example, 3 covers columns 0, 1 and 2. A
		/// column whose state TryMapPriority cannot map leaves its vff slot unchanged.
		/// </summary>
		public virtual void UpdateRowHeights(IGlobalContext GlobalContext)
		{
			short column = 0;
			VisuPoint point = new VisuPoint(GlobalContext);
			short startX = 0;
			short lastColumn = 0;
			short rowState = 0;
			short slot = 0;
			lastColumn = (short)(GetSelectedRow(GlobalContext) - 1);
			column = 0;
			for (; column <= lastColumn; column++)
			{
				rowState = GetRowState(column, GlobalContext);
				ShortWrapper slotHolder = new ShortWrapper((short)0);
				bool mapped = TryMapPriority(rowState, slotHolder, GlobalContext);
				slot = slotHolder.value;
				if ( mapped )
				{
					// point.X is read back after each azu call, so the stored width is azu's X for
					// the column width minus azu's X for 0.
					point.X = 0;
					ChartMath.azu(point, GlobalContext);
					startX = point.X;
					point.X = GetColumnWidth(column, GlobalContext);
					ChartMath.azu(point, GlobalContext);
					SelectionState.Sound.vff[(int) slot] = (short)(point.X - startX);
				}
			}
		}
		/// <summary>
		/// Combines Behavior.Values for the visible rows into a checksum that is masked to 32 bits
		/// at each step; it returns 0 when the table data, scroller or values equal E.yd or when
		/// there are no alarms.
		/// </summary>
		public virtual long ComputeChecksum3(IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			long result = 0L;
			int row = 0;
			short index = 0;
			IAlarmTableData tableData = null;
			IAlarmScroller scroller = null;
			// UpdateRowChecksums runs before any of the checks, so it is called even when the
			// result stays 0.
			UpdateRowChecksums(GlobalContext);
			result = 0L;
			tableData = GetTableData(GlobalContext);
			scroller = tableData as IAlarmScroller;
			if ( !( (object)tableData == globals.Visuelembase.E.yd )
				& !( (object)scroller == globals.Visuelembase.E.yd )
				& !( (object)Behavior.Values == globals.Visuelembase.E.yd ) )
			{
				if ( ((IAlarmDataBlockBase2)tableData).HasAlarms(GlobalContext) )
				{
					index = 0;
					row = Rows.__getFirstVisibleRow2(GlobalContext);
					for (; !( row > Rows.GetVerticalOffset(GlobalContext) );row++)
					{
						// As in the drawing loop, index advances on every row, even when
						// TryScrollTo fails, so each index lines up with the same entry in
						// Behavior.Values.
						if ( scroller.TryScrollTo(index, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext) )
						{
							// Rows whose index is ClientDataCount or higher are still visited but
							// add nothing, which keeps the Behavior.Values index in range.
							if ( index < ClientDataCount )
							{
								result = globals.Visuelembase.VisuFctAddChecksum(result, Behavior.Values[(int) index], GlobalContext) & 4294967295L;
							}
						}
						index++;
					}
				}
			}
			return result;
		}
		public virtual bool HasRowSelection(short row, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		/// <summary>
		/// Only when paging is enabled and a scroll is requested: it measures how much of the
		/// visible height the rows from the first visible row fill, and if the content falls short,
		/// it moves the first visible row back from targetRow to fill the gap. FlushAlarms runs in
		/// every case.
		/// </summary>
		public virtual void ScrollRowsIntoView(bool scrollRequested, int targetRow, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			int row = 0;
			int contentHeight = 0;
			short remaining = 0;
			short scrolled = 0;
			short visibleHeight = 0;
			short space = 0;
			short rowRange = 0;
			short overlap = 0;
			if ( IsPagingEnabled(GlobalContext) & scrollRequested )
			{
				// The visible height is the Y span of Bounds between apu and apr, less GetLastRow
				// when IsFiltered is true.
				visibleHeight = (short)(Bounds.Items[(int) globals.Visuelembase.E.apu].Y - Bounds.Items[(int) globals.Visuelembase.E.apr].Y);
				if ( IsFiltered(GlobalContext) )
				{
					visibleHeight -= GetLastRow(GlobalContext);
				}
				space = visibleHeight;
				space -= SelectionState.ListControl.nlp.Y;
				row = Rows.__getFirstVisibleRow2(GlobalContext);
				// Consumes whole row heights from space. Example: space 100 and rows of 30 use
				// three rows, leave 10, and the fourth row sets overlap to 30 - 10 = 20.
				for (; ( space > 0) & ( row <= Rows.GetVerticalOffset(GlobalContext) );)
				{
					rowRange = GetRowRange(row, 0, GlobalContext);
					if ( !( rowRange > space ) )
					{
						space -= rowRange;
						row++;
					}
					else
					{
						overlap = (short)(rowRange - space);
						space = 0;
					}
				}
				// contentHeight is vds minus nlm minus the overlap; for example, 200 - 150 - 20 =
				// 30, which is below a visible height of 100, so 70 is left to fill.
				contentHeight = SelectionState.Layout.vds - SelectionState.Layout.nlm - __Predefined.__ConversionFunctions.INT_TO_DINT(overlap);
				if ( contentHeight < __Predefined.__ConversionFunctions.INT_TO_DINT(visibleHeight) )
				{
					remaining = __Predefined.__ConversionFunctions.DINT_TO_INT(__Predefined.__ConversionFunctions.INT_TO_DINT(visibleHeight) - contentHeight);
					row = targetRow;
					// Walks backward from targetRow. With remaining 70, targetRow 5 and rows of
					// 30: row 4 leaves 40, row 3 leaves 10, and row 2 does not fit, so
					// TryAcknowledge gets 10 - 30 = -20. The first visible row becomes 2 and
					// scrolled is 60.
					for (; ( row > 0) & ( remaining > 0);)
					{
						row--;
						rowRange = GetRowRange(row, 0, GlobalContext);
						if ( !( rowRange > remaining ) )
						{
							remaining -= rowRange;
							scrolled += rowRange;
							TryAcknowledge(0, GlobalContext);
						}
						else
						{
							// The offset is negative here because this row is taller than what
							// remains; only whole rows add to scrolled.
							TryAcknowledge((short)(remaining - rowRange), GlobalContext);
							remaining = 0;
						}
					}
					// When targetRow is 0 the loop does not run and the first visible row becomes
					// 0; if the gap is never filled, the loop ends at row 0.
					Rows.__setFirstVisibleRow2(row, GlobalContext);
					// Both Layout extents drop by the height of the whole rows brought back into
					// view, 60 in the example above.
					SelectionState.Layout.nlm = SelectionState.Layout.nlm - __Predefined.__ConversionFunctions.INT_TO_DINT(scrolled);
					SelectionState.Layout.vds = SelectionState.Layout.vds - __Predefined.__ConversionFunctions.INT_TO_DINT(scrolled);
				}
			}
			FlushAlarms(GlobalContext);
		}
		public virtual short GetSortOrder(IGlobalContext GlobalContext)
		{
			short result = 0;
			short order = 0;
			result = order;
			return result;
		}
		/// <summary>
		/// Handles only the event type Fd.akg. It turns the pointer's Y into a row slot and, if the
		/// slot is among the visible rows and some row from Rows.GetSelectedRow onward is visible
		/// at the pointer's X, selects that slot and reports the scroll row. It returns true only
		/// in that case.
		/// </summary>
		public virtual bool TryFindAlarmRow(long eventType, VisuPoint position, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			position = (VisuPoint) position.__getDeepCopy(GlobalContext);
			bool result = false;
			short offsetY = 0;
			short rowSlot = 0;
			short row = 0;
			int scrollRow = 0;
			IAlarmTableData tableData = null;
			int visibleRows = 0;
			if ( eventType == globals.Cmpvisuhandler.Fd.akg )
			{
				tableData = GetTableData(GlobalContext);
				// The Y offset is taken from the top of Bounds less GetColumnCount, and less
				// GetLastRow when IsFiltered is true.
				offsetY = (short)(position.Y - Bounds.Items[(int) globals.Visuelembase.E.apr].Y - GetColumnCount(GlobalContext));
				if ( IsFiltered(GlobalContext) )
				{
					offsetY -= GetLastRow(GlobalContext);
				}
				rowSlot = GetRowsFittingHeight(offsetY, GetFirstVisibleRow(GlobalContext), GlobalContext);
				visibleRows = __Predefined.__ConversionFunctions.INT_TO_DINT(Rows.__getCountVisibleRowsForChecksum(GlobalContext));
				if ( rowSlot < visibleRows )
				{
					row = Rows.GetSelectedRow(GlobalContext);
					// tableData does not change inside the loop, so if it equals E.yd or has no
					// alarms, every row fails and the method returns false.
					for (; !( row > (RowCount - 1) );row++)
					{
						if ( IsRowVisible(row, GlobalContext) & IsRowVisible(row, position.X, GlobalContext) )
						{
							if ( !( (object)tableData == globals.Visuelembase.E.yd ) )
							{
								if ( ((IAlarmDataBlockBase2)tableData).HasAlarms(GlobalContext) )
								{
									SetSelectionMode(rowSlot, GlobalContext);
									// The reported row is the first visible row plus GetFirstRow.
									scrollRow = Rows.__getFirstVisibleRow2(GlobalContext) + GetFirstRow(GlobalContext);
									OnScrollChanged(scrollRow, GlobalContext);
									result = true;
									return result;
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Handles the event type Fd.akg only when IsFiltered and IsNotHidden are both true and the
		/// pointer's Y lies within the row from CreateRowElement, bounds included. It returns
		/// whether some row from Rows.GetSelectedRow onward is visible at the pointer's X.
		/// </summary>
		public virtual bool TrySelectRowAt(long eventType, VisuPoint position, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			position = (VisuPoint) position.__getDeepCopy(GlobalContext);
			bool result = false;
			bool found = false;
			short row = 0;
			visuelembase.ChildSlots rowRect = new visuelembase.ChildSlots(GlobalContext);
			short top = 0;
			short bottom = 0;
			short state = 0;
			if ( ( IsFiltered(GlobalContext) & ( eventType == globals.Cmpvisuhandler.Fd.akg ) )
				& IsNotHidden(GlobalContext) )
			{
				rowRect = CreateRowElement(Rows.GetSelectedRow(GlobalContext), GlobalContext);
				top = rowRect.Items[(int) globals.Visuelembase.E.apr].Y;
				bottom = rowRect.Items[(int) globals.Visuelembase.E.apu].Y;
				if ( (top <= position.Y) & ( position.Y <= bottom) )
				{
					// Pending changes end the call at once with false, before any row is examined.
					if ( HasPendingChanges2(GlobalContext) )
					{
						return result;
					}
					row = Rows.GetSelectedRow(GlobalContext);
					// row is not advanced once a match is found, so the loop stops at the first
					// row visible at the pointer's X.
					for (; !found & ( row < RowCount );)
					{
						if ( IsRowVisible(row, position.X, GlobalContext) )
						{
							found = true;
							state = GetRowState(row, GlobalContext);
							if ( IsIndexAssigned(state, GlobalContext) )
							{
								SelectionState.IsFiltered = true;
								// Clicking the state that is already the sort order flips
								// IsSorted. Example: SortOrder 3 and state 3 toggle IsSorted,
								// while state 5 sets SortOrder to 5, IsSorted to true and
								// IsGrouped to false.
								SelectionState.IsGrouped = SelectionState.SortOrder == state;
								if ( SelectionState.IsGrouped )
								{
									SelectionState.IsSorted = !SelectionState.IsSorted;
								}
								else
								{
									SelectionState.SortOrder = state;
									SelectionState.IsSorted = true;
								}
							}
						}
						else
						{
							row++;
						}
					}
				}
			}
			// found is returned even when IsIndexAssigned rejects the state and no sort field
			// changes.
			result = found;
			return result;
		}
		public virtual bool IsEditing(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool editing = false;
			result = editing;
			return result;
		}
		/// <summary>
		/// When IsScrolling is true, packs the rows that CanSelectRow accepts toward the front.
		/// Example: with 5 rows and 0, 2 and 3 accepted, OnFocusChanged gets (1,2) and then (2,3),
		/// RowCount becomes 3, IsRowSelected(3,false) and IsRowSelected(4,false) follow, and then
		/// OnDataChanged runs for rows 0 to 2.
		/// </summary>
		public virtual void CompactRows(IGlobalContext GlobalContext)
		{
			short target = 0;
			short source = 0;
			bool found = false;
			short row = 0;
			if ( IsScrolling(GlobalContext) )
			{
				while ( source < GetSelectedRow(GlobalContext) )
				{
					found = false;
					while ( ( source < GetSelectedRow(GlobalContext) ) & !found )
					{
						if ( CanSelectRow(source, GlobalContext) )
						{
							found = true;
						}
						else
						{
							source++;
						}
					}
					if ( found )
					{
						// A row that is already in place, as when every earlier row was accepted,
						// triggers no OnFocusChanged call.
						if ( target != source )
						{
							OnFocusChanged(target, source, GlobalContext);
						}
						target++;
						source++;
					}
				}
				RowCount = target;
				// The slots after the kept rows, up to GetSelectedRow, are each passed to
				// IsRowSelected with false.
				while ( target < GetSelectedRow(GlobalContext) )
				{
					IsRowSelected(target, false, GlobalContext);
					target++;
				}
				row = 0;
				for (; !( row > (RowCount - 1) );row++)
				{
					OnDataChanged(row, GlobalContext);
				}
			}
		}
		public virtual bool IsHeaderVisible(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool visible = false;
			result = visible;
			return result;
		}
		/// <summary>
		/// Count is passed unchanged to Rows.CollectVisualElements, whose array is returned.
		/// </summary>
		public virtual IVisualElementIEC[] GetChildElements(ShortWrapper Count, IGlobalContext GlobalContext)
		{
			IVisualElementIEC[] result = null;
			result = Rows.CollectVisualElements(Count, GlobalContext);
			return result;
		}
		public override bool GetTextProperties(IVisuStructFont font, LongWrapper textStyle, LongWrapper flags, IGlobalContext GlobalContext)
		{
			bool result = false;
			((visuelembase.FontSettings)(object)font).__MOVE(DefaultState.Font, GlobalContext);
			// The style and size are joined with a bitwise OR and masked to 32 bits; flags is
			// never written and the result is always false.
			textStyle.value = (DefaultState.Style | DefaultState.Size) & 4294967295L;

			return result;
		}

		/// <summary>
		/// Returns the characters for one column of an alarm, or null when the stub equals E.yd,
		/// the column is 0, or the stub lacks the interface that the column needs. Most branches
		/// write into text and return text.chars.
		/// </summary>
		public virtual char[] GetAlarmText(IAlarmMetaObjectStub3 stub, short column, CharBufferString text, visuelembase.FontSettings font, IGlobalContext GlobalContext)
		{
			var globals = (__GlobalContext)(object)GlobalContext;
			font = (visuelembase.FontSettings) font.__getDeepCopy(GlobalContext);
			char[] result = null;
			long timestamp = 0L;
			ITypedValue value = null;
			short state = 0;
			short stateByte = 0;
			__Predefined.__IecString stateText = new __Predefined.__IecString();
			IAlarmMetaObjectStubSupportsAdditionalLatchVariables latchStub = null;
			bool isEmpty = false;
			short slot = 0;
			short dataType = 0;
			short latchIndex = 0;
			IAlarmTrigger trigger = null;
			// -1 is the format passed to RaiseAlarm when the stub is not an IAlarmTrigger.
			short timeFormat = -1;
			IAlarmCollection collection = null;
			CharBufferString collectionText = new CharBufferString(0, 17L, GlobalContext);
			__Predefined.__IecString collectionString = null;
			result = null;
			if ( !( (object)stub == globals.Visuelembase.E.yd ) )
			{
				// Timestamp
				if ( column == 1 )
				{
					// Each timestamp column has its own stub getter and IAlarmTrigger getter:
					// column 1 uses GetTimestampLast and GetRank, 4 uses GetTimestampAcknowledge
					// and GetOrder, 2 uses GetTimestampActive and GetPhase, and 3 uses
					// GetTimestampInactive and GetMode.
					timestamp = stub.GetTimestampLast(GlobalContext);
					if ( ( trigger = stub as IAlarmTrigger ) != null )
					{
						timeFormat = trigger.GetRank(GlobalContext);
					}
					RaiseAlarm(timestamp, timeFormat, text, GlobalContext);
					result = text.chars;
				}
				else if ( column == 4 )
				{
					timestamp = stub.GetTimestampAcknowledge(GlobalContext);
					if ( ( trigger = stub as IAlarmTrigger ) != null )
					{
						timeFormat = trigger.GetOrder(GlobalContext);
					}
					RaiseAlarm(timestamp, timeFormat, text, GlobalContext);
					result = text.chars;
				}
				else if ( column == 2 )
				{
					timestamp = stub.GetTimestampActive(GlobalContext);
					if ( ( trigger = stub as IAlarmTrigger ) != null )
					{
						timeFormat = trigger.GetPhase(GlobalContext);
					}
					RaiseAlarm(timestamp, timeFormat, text, GlobalContext);
					result = text.chars;
				}
				else if ( column == 3 )
				{
					timestamp = stub.GetTimestampInactive(GlobalContext);
					if ( ( trigger = stub as IAlarmTrigger ) != null )
					{
						timeFormat = trigger.GetMode(GlobalContext);
					}
					RaiseAlarm(timestamp, timeFormat, text, GlobalContext);
					result = text.chars;
				}
				else if ( column == 6 )
				{
					value = stub.GetCurrentValue(GlobalContext);
					result = globals.Alarmmanager.wjs(value, text, GlobalContext);
				}
				else if ( column == 10 )
				{
					state = stub.GetState(GlobalContext);
					stateByte = __Predefined.__ConversionFunctions.INT_TO_BYTE(state);

					result = globals.Alarmmanager.wuu(stateByte, AlarmClassId, GlobalContext);
					// When Stringutils.etw gives 0 or less for the result from wuu, the string
					// from wuv for the same state byte is copied into text and returned in its
					// place.
					isEmpty = globals.Stringutils.etw(result, GlobalContext) <= 0;
					if ( isEmpty )
					{
						stateText.__MOVE(globals.Alarmmanager.wuv(stateByte, GlobalContext));
						text.FromString(stateText.GetString(), GlobalContext);
						result = text.chars;
					}
				}
				else if ( column == 12 )
				{
					if ( ( collection = stub as IAlarmCollection ) != null )
					{
						// Columns 12 and 13 are built the same way from the collection's title and
						// key; a stub that is not an IAlarmCollection gives null.
						collectionString = new __Predefined.__IecString(globals.Visuelembase.Ct.zt);
						collectionString.__MOVE(collection.GetTitle(GlobalContext));
						collectionText.Initialize(collectionString.value, 17L, GlobalContext);
						text.Copy(collectionText, GlobalContext);
						result = text.chars;
					}
				}
				else if ( column == 13 )
				{
					if ( ( collection = stub as IAlarmCollection ) != null )
					{
						collectionString = new __Predefined.__IecString(globals.Visuelembase.Ct.zt);
						collectionString.__MOVE(collection.GetKey(GlobalContext));
						collectionText.Initialize(collectionString.value, 17L, GlobalContext);
						text.Copy(collectionText, GlobalContext);
						result = text.chars;
					}
				}
				// LatchVar
				else if ( (201 <= column) && (column <= 210) )
				{
					if ( (latchStub = stub as IAlarmMetaObjectStubSupportsAdditionalLatchVariables) != null )
					{
						// Maps columns 201 to 210 onto latch indexes 1 to 10; column 203, for
						// example, reads latch variable 3. text is cleared before the value is
						// written.
						latchIndex = (short) (column - 200) ;
						value = latchStub.GetLatchVarValue(latchIndex, GlobalContext);
						text.FromString("", GlobalContext);
						result = globals.Alarmmanager.wjs(value, text, GlobalContext);
					}
					else if ( column == 201 )
					{
						// Without support for additional latch variables, only columns 201 and 202
						// have getters, so columns 203 to 210 return null.
						value = stub.GetLatchVar1Value(GlobalContext);
						result = globals.Alarmmanager.wjs(value, text, GlobalContext);
					}
					else if ( column == 202 )
					{
						value = stub.GetLatchVar2Value(GlobalContext);
						result = globals.Alarmmanager.wjs(value, text, GlobalContext);
					}
				}
				else if ( column != 0 )
				{
					// other texts
					CallData.DataType = globals.Visuelemsalarm.Sxq.uzy;
					// CallData.DataType is reset to uzy on every call, and uzy means no element
					// call is made; columns 8, 9 and 11 have fixed types, and any other column
					// takes a type only if TryGetSeverity finds one.
					if ( column == 8 )
					{
						CallData.DataType = globals.Visuelemsalarm.Sxq.vab;
					}
					else if ( column == 9 )
					{
						CallData.DataType = globals.Visuelemsalarm.Sxq.vac;
					}
					else if ( column == 11 )
					{
						CallData.DataType = globals.Visuelemsalarm.Sxq.vad;
					}
					else
					{
						ShortWrapper severityHolder = new ShortWrapper((short)0);
						bool hasSeverity = TryGetSeverity(column, severityHolder, GlobalContext);
						dataType = severityHolder.value;
						if ( hasSeverity )
						{
							CallData.DataType = dataType;
						}
					}
					if ( !( CallData.DataType == globals.Visuelemsalarm.Sxq.uzy ) )
					{
						CallData.AlarmMetaObjectStub = stub;
						CallData.CallType = globals.Visuelemsalarm.Sxq.uzj;
						// PstData is cleared before the call, so if the call sets nothing, null is
						// returned rather than the text of an earlier column.
						CallData.PstData = null;
						GetComplexCall(GlobalContext).ElementCall((IVisualElementIEC) this,
							Visualisation, (object) CallData, GlobalContext);
						result = CallData.PstData;
						ShortWrapper slotHolder = new ShortWrapper((short)0);
						bool hasSlot = TryGetRowIndex(slotHolder, GlobalContext);
						slot = slotHolder.value;
						if ( hasSlot )
						{
							// All three conditions are evaluated; the width limit is the vff value
							// that UpdateRowHeights stored for this slot, and a value of 0 or less
							// leaves the text unchanged.
							if ( !( (object)CallData.StringApproxMeasurer == globals.Visuelembase.E.yd )
								& ( SelectionState.Sound.vff[(int) slot] > 0)
								& IsAcknowledged(GlobalContext) )
							{
								ShortWrapper widthHolder = new ShortWrapper((short)0);
								ShortWrapper lengthHolder = new ShortWrapper((short)0);
								char[] measured = CallData.StringApproxMeasurer.MeasureStringApproximately(GetCharWidths(GlobalContext), CallData.PstData, globals.Visuelemsalarm.Vlo.vlq,
									font.FaceName.GetString(), font.Height, font.Style, SelectionState.Sound.vff[(int) slot], widthHolder, lengthHolder, GlobalContext);
								// When the measurer runs, its result replaces the text from the
								// element call.
								result = measured;
							}
						}
					}
				}
			}
			return result;
		}
	}
}
