/*
 * Redraws and lays out a scrolling list. It turns scroll values into a draw offset, sends events
 * on to rendering or navigation, and compares the current cell values with a cached array so that
 * only changed areas are redrawn. It also works out how many rows fit, fills paint buffers and
 * places the side and bottom strips inside Bounds. Most methods share state through Cursor. When
 * Cursor is present and FlagC is set, Cursor.Slots, Cursor.OffsetC and Cursor.CellLayouts are
 * used; otherwise ClipRect and ChildIndex stand in. ColumnCount2 serves as the row height that
 * several computations divide by. CreateChildElements fills the buffer index of each CellLayouts
 * slot that HandleClick later passes to its target.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using PELTELOR.ElreVia.IntegratedVisu;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
	using System;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public partial class ScrollListElement : StatefulVisualElement, IVisualElementIEC2, IElementLayoutHandler, IElementCheck, IItemHandler, IElementHost, IItemsAcceptor, ISubscriber, IAlarmScrollable, IVariableOwner
	{
		/// <summary>
		/// The X offset comes from the horizontal scroll value only when HasScrollbar is set, and
		/// the Y offset from the vertical scroll value only when HasChildUpdate is set. Both are
		/// narrowed from DINT to INT. An axis whose flag is off keeps whatever value the new point
		/// was constructed with.
		/// </summary>
		public virtual cmpvisuhandler.VisuPoint CreateRenderInfo (IGlobalContext GlobalContext) 
		{
			cmpvisuhandler.VisuPoint offset;

			offset = new cmpvisuhandler.VisuPoint(GlobalContext);
			
			if (HasScrollbar)
			{
				offset.X = __ConversionFunctions.DINT_TO_INT(Cursor.HorizontalScrollValue);
			}
			if (HasChildUpdate)
			{
				offset.Y = __ConversionFunctions.DINT_TO_INT(Cursor.VerticalScrollValue);
			}
			
			return offset;
		}

		public virtual bool ShouldRedraw (IGlobalContext GlobalContext) 
		{
			bool redraw;

			redraw = false;
			// The non-short-circuit & evaluates both Toggle flags. HasElements decides the result
			// only when Toggle is neither enabled nor focused; in every other case the method
			// returns false without calling it.
			if (!Toggle.IsEnabled & !Toggle.IsFocused)
			{
				redraw = HasElements(GlobalContext);
			}
			
			return redraw;
		}

		public virtual void CommitState (VisuRectangle source, bool clip, VisuRectangle clipRect, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			VisuRectangle rect;
			rect = new VisuRectangle(GlobalContext);

			// The deep copy means the intersection below never changes the caller's source
			// rectangle. The rectangle allocated just above is replaced here.
			rect = (VisuRectangle)source.__getDeepCopy(GlobalContext);
			
			if (clip)
			{
				rect = GlobContext.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
			}
			
			// The canvas region is invalidated before ApplyState(true) runs, so the state change
			// is applied after the area is marked for repaint.
			Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
			ApplyState(true, GlobalContext);
		}

		public virtual long ComputeHitMask (ClientData2 clientData, VisualElementState previousState, VisualElementState currentState, long eventId, long eventParam, short[] eventData, IVisualElementIEC sender, short arg1, short arg2, short arg3, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			long result;

			result = 0L;
			
			// The default result is LevelOne, kept to its low 32 bits like every result here.
			// StatusNine goes to RenderRange, StatusSixteen keeps the default, and any other event
			// id goes to HandleNavigation.
			result = GlobContext.Visuelembase.Constants.LevelOne & uint.MaxValue;
			if (eventId == GlobContext.Visuelembase.Constants.StatusNine)
			{
				result = (RenderRange(clientData, previousState, currentState, eventData, arg1, arg2, arg3, GlobalContext) & uint.MaxValue);
			}
			else if (eventId != GlobContext.Visuelembase.Constants.StatusSixteen)
			{
				result = (HandleNavigation(clientData, previousState, currentState, eventId, eventParam, arg1, arg2, arg3, GlobalContext) & uint.MaxValue);
			}
			
			return result;
		}

		/// <summary>
		/// Compares every visible cell with the cached values and redraws the changed ones in as
		/// few rectangles as it can. Adjacent changed columns of one row merge into a run, and
		/// consecutive rows in which every cell changed merge into one row run. Each merged
		/// rectangle keeps only the flags that all of its cells share.
		/// </summary>
		public virtual void MergeChangedRuns (IGlobalContext GlobalContext) 
		{
			short index;
			short column;
			long value;
			short runEnd;
			ElementBase7 cell;
			ElementBase7 run;
			ElementBase7 rowRun;
			short row;
			bool previousRowChanged;
			long[] values;

			row = 0;
			runEnd = 0;
			value = 0L;
			cell = new ElementBase7(GlobalContext);
			column = 0;
			run = new ElementBase7(GlobalContext);
			rowRun = new ElementBase7(GlobalContext);
			previousRowChanged = false;
			
			// The cached values form a flat array with GetVisibleCount entries per row. This loop
			// writes new values back into it, so each change is redrawn only once.
			values = GetClientData2(GlobalContext);
			
			row = 0;
			// Rows run from 0 up to and including GetSelectedIndex; a negative result skips the
			// loop entirely.
			for (
			;row <= GetSelectedIndex(GlobalContext);
			row = (short)(row + 1))
			{
				bool rowChanged;
				short changedCount;
				short unchangedCount;

				// A runEnd of -1 means no column run is open yet in this row.
				runEnd = -1;
				changedCount = 0;
				unchangedCount = 0;
				CanEditRow(row, GlobalContext);
				
				column = 0;
				for (
				;column <= GetVisibleCount(GlobalContext) - 1;
				column = (short)(column + 1))
				{
					value = (ReadCellValue(row, column, GlobalContext) & uint.MaxValue);
					// The index is row-major: with 3 visible columns, row 1 column 2 maps to 1*3+2
					// = 5.
					index = (short)(row * GetVisibleCount(GlobalContext) + column);
					
					if (value == values[(int)index])
					{
						unchangedCount = (short)(unchangedCount + 1);
					}
					else
					{
						changedCount = (short)(changedCount + 1);
						cell.Rectangle = CreateDrawContext(row, column, GlobalContext);
						cell.Flags = (GetRowFlags(row, column, GlobalContext) & uint.MaxValue);
						
						// A changed cell whose rectangle has both TopLeft.Y and BottomRight.Y at 0
						// is counted as changed but joins no run. Its cached value is still
						// updated.
						if (!(0 == cell.Rectangle.TopLeft.Y & 0 == cell.Rectangle.BottomRight.Y))
						{
							// Cells in row 0 have their left edge moved one pixel right, and cells
							// in column 0 have their top edge moved one pixel down, before the
							// bounds are cloned.
							if (row == 0)
							{
								cell.Rectangle.TopLeft.X = (short)(cell.Rectangle.TopLeft.X + 1);
							}
							if (column == 0)
							{
								cell.Rectangle.TopLeft.Y = (short)(cell.Rectangle.TopLeft.Y + 1);
							}
							
							cell.Rectangle = Data.GlobalData.ChartMath.CloneBounds(cell.Rectangle, GlobalContext);
							
							if (runEnd < 0)
							{
								run = (ElementBase7)cell.__getDeepCopy(GlobalContext);
								runEnd = column;
							}
							else
							{
								// A changed cell directly after the run's last column stretches
								// the run's BottomRight.Y down to this cell. Example: changes in
								// columns 0 and 1 become one rectangle.
								if (runEnd + 1 == column)
								{
									run.Rectangle.BottomRight.Y = cell.Rectangle.BottomRight.Y;
									run.Flags = (run.Flags & cell.Flags & uint.MaxValue);
									runEnd = column;
								}
								else
								{
									// A gap closes the open run. Example: changes in columns 0 and
									// 2 redraw column 0 here, then start a new run at column 2.
									RefreshRow(run, row, GlobalContext);
									run = (ElementBase7)cell.__getDeepCopy(GlobalContext);
									runEnd = column;
								}
							}
						}
						
						// Only changed cells are written back, masked to 32 bits to match the
						// masked value compared above.
						values[(int)index] = (value & uint.MaxValue);
					}
				}
				
				// A row counts as fully changed only if it has at least one changed cell and no
				// unchanged cell. Only such rows can merge with their neighbours.
				rowChanged = (changedCount > 0 & unchangedCount == 0);
				if (rowChanged)
				{
					if (previousRowChanged)
					{
						// When the previous row also changed fully, the row run grows to this
						// row's right edge and its flags are narrowed by AND. The column run of
						// this row is not redrawn on its own.
						rowRun.Rectangle.BottomRight.X = run.Rectangle.BottomRight.X;
						rowRun.Flags = (rowRun.Flags & run.Flags & uint.MaxValue);
					}
					else
					{
						rowRun = (ElementBase7)run.__getDeepCopy(GlobalContext);
					}
				}
				else
				{
					if (previousRowChanged)
					{
						// A partially changed row first flushes the row run that ended on the
						// previous row. Then it flushes its own open column run, if it has one.
						RefreshRow(rowRun, (short)(row - 1), GlobalContext);
					}
					
					if (0 <= runEnd)
					{
						RefreshRow(run, row, GlobalContext);
					}
				}
				
				previousRowChanged = rowChanged;
			}
			
			// After the loop, row is one past the last row processed, so row - 1 attributes the
			// final row run to the last row.
			if (previousRowChanged)
			{
				RefreshRow(rowRun, (short)(row - 1), GlobalContext);
			}
		}

		public virtual bool ValidateCell (short row, ElementLook look, IGlobalContext GlobalContext) 
		{
			bool valid;

			look = (ElementLook)look.__getDeepCopy(GlobalContext);
			valid = false;
			
			return valid;
		}

		public virtual bool IsReadOnly (short column, IGlobalContext GlobalContext) 
		{
			bool readOnly;

			readOnly = false;
			
			return readOnly;
		}

		public virtual long GetAuxValue (IGlobalContext GlobalContext) 
		{
			long result;
			long value;

			result = 0L;
			value = 0L;
			
			result = (value & uint.MaxValue);
			
			return result;
		}

		public virtual short GetLeadingOffset (IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			short result;
			short offset;

			result = 0;
			offset = 0;
			
			// Without a Cursor object the leading offset is 0.
			offset = (Cursor != GlobContext.Visuelembase.Constants2.NullObject ? Cursor.PointA.X : offset);
			result = offset;
			
			return result;
		}

		public virtual bool IsHovered (short row, IGlobalContext GlobalContext) 
		{
			bool hovered;

			hovered = false;
			
			return hovered;
		}

		public virtual short GetVisibleCount (IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			short result;
			short count;

			result = 0;
			count = 0;
			
			// This count is the number of columns per row in MergeChangedRuns and the row stride
			// of its cached array.
			if (Cursor != GlobContext.Visuelembase.Constants2.NullObject && Cursor.FlagC)
			{
				count = Cursor.OffsetC;
			}
			else
			{
				count = ChildIndex;
			}
			result = count;
			
			return result;
		}

		public virtual void ResetLayout (IGlobalContext GlobalContext) 
		{
		}

		public virtual bool SetPendingValue (ChildSlots slots, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			bool result;

			slots = (ChildSlots)slots.__getDeepCopy(GlobalContext);
			result = false;
			
			// The copy goes to the same place CloneDefaultBounds reads from under the same
			// condition, so a later read returns these slots. The method returns false in both
			// cases.
			if (Cursor != GlobContext.Visuelembase.Constants2.NullObject && Cursor.FlagC)
			{
				Cursor.Slots = (ChildSlots)slots.__getDeepCopy(GlobalContext);
			}
			else
			{
				ClipRect = (ChildSlots)slots.__getDeepCopy(GlobalContext);
			}
			
			return result;
		}

		public virtual void LayoutInto (IRenderHandler handler, IGlobalContext GlobalContext) 
		{
			// The inner bounds, including the border flag set to true, are passed to the handler
			// with false as its second argument.
			handler.HandleRender(GetInnerBounds(true, GlobalContext), false, GlobalContext);
		}

		public virtual long HandleClick (RenderTarget target, short slot, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			long result;
			VisuRectangle frame;
			VisuRectangle itemFrame;

			result = 0L;
			frame = new VisuRectangle(GlobalContext);
			itemFrame = new VisuRectangle(GlobalContext);

			// The return value is always the low 32 bits of LastUpdateTicks, whichever branch
			// runs.
			result = (LastUpdateTicks & uint.MaxValue);
			
			// This path needs a target, a Cursor and Cursor.FlagC. The slot indexes
			// Cursor.CellLayouts, whose Index values CreateChildElements allocates for slots 0 to
			// 3. The second call to the target runs only when FlagD is also set.
			if (!(target == GlobContext.Visuelembase.Constants2.NullObject) & !(Cursor == GlobContext.Visuelembase.Constants2.NullObject) && Cursor.FlagC)
			{
				ResetSelection(target, GlobalContext);
				target.byh(Cursor.CellLayouts[(int)slot].Index, GlobalContext);
				Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
				
				if (Cursor.FlagD)
				{
					target.byi(Cursor.ValueC, slot, Cursor.CellLayouts[(int)slot].Index, Cursor.CellLayouts[(int)slot].FlagA, Cursor.CellLayouts[(int)slot].FlagB, Cursor.CellLayouts[(int)slot].Position.X, Cursor.CellLayouts[(int)slot].Position.Y, GlobalContext);
				}
			}
			else if (slot == 0 | slot == 1 | slot == 2 | slot == 3)
			{
				if (BorderStyle == 8)
				{
					Data.GlobalData.ChartMath.CloneSummary(CachedRectangle, GlobalContext);
				}
				
				// Slot 0 uses the inner bounds and slots 1 to 3 use the content bounds. The
				// bottom-right corner is then pulled in by one pixel on each axis.
				frame = (slot ==  0 ? GetInnerBounds(true, GlobalContext) : GetContentBounds(true, GlobalContext));
				frame.BottomRight.X = (short)(frame.BottomRight.X - 1);
				frame.BottomRight.Y = (short)(frame.BottomRight.Y - 1);
				
				if (HasElements(GlobalContext))
				{
					itemFrame = GetItemFrame(GetSelectedIndex(GlobalContext), GlobalContext);
					// The right edge is clamped to one pixel left of the selected item's frame.
					// Example: frame right 199 and item right 150 give min(199, 149) = 149.
					frame.BottomRight.X = Math.Min(frame.BottomRight.X, (short)(itemFrame.BottomRight.X - 1));
				}
				
				if (BorderStyle == 8)
				{
					// Border style 8 also moves the frame's top down by one pixel.
					frame.TopLeft.Y = (short)(frame.TopLeft.Y + 1);
				}
				
				target.ps(frame, GlobalContext);
				Data.GlobalData.ChartMath.bzh(GlobalContext);
			}
			
			return result;
		}

		public virtual short GetMinimumX (IGlobalContext GlobalContext) 
		{
			short minimum;
			short value;

			minimum = 0;
			value = 0;
			
			minimum = value;
			
			return minimum;
		}

		public virtual short GetLabelOffset (IGlobalContext GlobalContext) 
		{
			short offset;
			short value;

			offset = 0;
			value = 0;
			
			value = (short)((offset = 0));
			
			return offset;
		}

		public virtual ButtonElement GetChildView (IGlobalContext GlobalContext) 
		{
			ButtonElement view;
			view = null;
			
			return view;
		}

		public virtual long ReadCellValue (short row, short column, IGlobalContext GlobalContext) 
		{
			long value;

			value = 0L;
			
			return value;
		}

		public virtual bool TrySelectByValue (long eventId, cmpvisuhandler.VisuPoint position, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			bool result;
			bool found;
			short count;
			short index;
			ButtonElement layout;
			ChildSlots bounds;
			short top;
			short bottom;

			result = false;
			found = false;
			count = 0;
			index = 0;
			layout = null;
			bounds = new ChildSlots(GlobalContext);
			top = 0;
			bottom = 0;
			
			position = (cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
			
			// Only a MouseDown while HasSelection is true can select. Any other event returns
			// false at once.
			if (HasSelection(GlobalContext) & eventId == GlobContext.Cmpvisuhandler.EventKind.MouseDown)
			{
				layout = GetLayout(GetFirstVisibleColumn(GlobalContext), GlobalContext);
				bounds = (ChildSlots)layout.Bounds.__getDeepCopy(GlobalContext);
				top = bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].Y;
				bottom = bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y;
				
				// The click must lie vertically inside the first visible column's layout, with
				// both the top and bottom corner Y included.
				if (top <= position.Y & position.Y <= bottom)
				{
					index = GetFirstVisibleColumn(GlobalContext);
					count = GetItemCount2(GlobalContext);
					
					// The scan goes from the first visible column up to GetItemCount2 - 1 and
					// stops at the first CheckCellHit. That hit becomes Cursor.CountB, scrolls to
					// it and resets the row offset to UnsetValueA.
					while (!found && index < count)
					{
						if (CheckCellHit(index, position.X, GlobalContext))
						{
							found = true;
							Cursor.CountB = index;
							UpdateScrollPosition(true, index, GlobalContext);
							SetRowOffset(false, GlobContext.Visuelemswincontrols.VisuConstants.UnsetValueA, GlobalContext);
						}
						else
						{
							index = (short)(index + 1);
						}
					}
				}
			}
			
			result = found;
			
			return result;
		}

		public virtual bool IsFocusable (short row, IGlobalContext GlobalContext) 
		{
			bool focusable;

			focusable = false;
			
			return focusable;
		}

		public virtual bool IsValidIndex (short index, IGlobalContext GlobalContext) 
		{
			bool valid;

			valid = false;
			
			return valid;
		}

		public virtual bool CanScrollTo (short row, IGlobalContext GlobalContext) 
		{
			bool canScroll;

			canScroll = false;
			
			return canScroll;
		}

		public virtual bool HasPendingChanges2 (IGlobalContext GlobalContext) 
		{
			bool result;
			bool pending;

			result = false;
			pending = false;
			
			result = pending;
			
			return result;
		}

		public virtual void ScrollToSelection (IGlobalContext GlobalContext) 
		{
			// Nothing happens while LastState.ValueF equals Cursor.CountA. Otherwise the old entry
			// (if LastState.FlagB) and the new entry (if Cursor.FlagB) are updated relative to the
			// first visible row. Example: first visible row 10, old 12 and new 15 update entries 2
			// and 5.
			if (!(LastState.ValueF == Cursor.CountA))
			{
				if (LastState.FlagB)
				{
					UpdatePageEntry((short)(LastState.ValueF - GetFirstVisibleRow(GlobalContext)), GlobalContext);
				}
				
				if (Cursor.FlagB)
				{
					UpdatePageEntry((short)(Cursor.CountA - GetFirstVisibleRow(GlobalContext)), GlobalContext);
				}
			}
		}

		public virtual long GetCellFlags (short row, IGlobalContext GlobalContext) 
		{
			long flags;

			flags = 0L;
			
			return flags;
		}

		public virtual short GetRowCount (IGlobalContext GlobalContext) 
		{
			short count;

			count = 0;
			
			return count;
		}

		public virtual short CalculateVisibleRows (bool measureOnly, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			short result;
			short height;
			short rowCount;
			short itemCount;

			result = 0;
			height = 0;
			rowCount = 0;
			itemCount = 0;
			
			// A ColumnCount2 of 0 is replaced by 1 before it is used as a divisor below. This
			// changes the field itself, not just a local copy.
			if (ColumnCount2 == 0)
			{
				ColumnCount2 = 1;
			}
			
			height = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].Y);
			
			// With a selection, one row height is taken from the available height.
			if (HasSelection(GlobalContext))
			{
				height = (short)(height - ColumnCount2);
			}
			
			// Only a full calculation subtracts LastSelectedIndex for the scrollbar; measureOnly
			// leaves the height unchanged.
			if (HasScrollbar & !measureOnly)
			{
				height = (short)(height - LastSelectedIndex);
			}
			
			// Example: a height of 100 plus an origin of 5 with rows of 20 gives 105/20 = 5 full
			// rows. The remainder of 5 sets HasHeader and raises rowCount to 6 for the partial
			// row.
			rowCount = (short)((height + GetPageOriginY(GlobalContext)) / ColumnCount2);
			HasHeader = !((height + GetPageOriginY(GlobalContext)) % ColumnCount2 == 0);
			result = rowCount;
			
			if (HasHeader)
			{
				rowCount = (short)(rowCount + 1);
			}
			
			// The item count is 0 when there are no elements, so both results below become 0.
			itemCount = (HasElements(GlobalContext) ? GetItemSpacing(0, GlobalContext) : (short)0);
			
			// In measure mode the method returns min(rowCount including the partial row, items).
			// Otherwise it stores that minimum in VisibleRowCount and returns the count of full
			// rows only. Example from above with 4 items: measure returns 4; the full calculation
			// stores 4 and returns 5.
			if (measureOnly)
			{
				result = Math.Min(rowCount, itemCount);
				return result;
			}
			else
			{
				VisibleRowCount = Math.Min(rowCount, itemCount);
			}
			
			return result;
		}

		public virtual cmpvisuhandler.VisuPoint CreateFrameBounds (bool includeBorder, IGlobalContext GlobalContext) 
		{
			cmpvisuhandler.VisuPoint frame;
			
			frame = new cmpvisuhandler.VisuPoint(GlobalContext);

			// Border styles 8, 9 and 10 keep the point as constructed; every other style gets 1 on
			// both axes.
			if (!(BorderStyle == 8 | BorderStyle == 9 | BorderStyle == 10))
			{
				frame.X = 1;
				frame.Y = 1;
			}
			
			return frame;
		}

		public virtual ChildSlots CloneDefaultBounds (IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			ChildSlots result;
			ChildSlots source;

			result = new ChildSlots(GlobalContext);
			source = new ChildSlots(GlobalContext);
			
			// The source is copied and then copied again, so the caller never holds a reference to
			// Cursor.Slots or ClipRect.
			source = (Cursor != GlobContext.Visuelembase.Constants2.NullObject && Cursor.FlagC ? (ChildSlots)Cursor.Slots.__getDeepCopy(GlobalContext) : (ChildSlots)ClipRect.__getDeepCopy(GlobalContext));
			
			result = (ChildSlots)source.__getDeepCopy(GlobalContext);
			
			return result;
		}

		public virtual void InitializeTemp (IGlobalContext GlobalContext) 
		{
		}

		public virtual cmpvisuhandler.VisuPoint ComputeItemBounds (bool transform, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuPoint size;
			ChildSlots bounds;

			size = new cmpvisuhandler.VisuPoint(GlobalContext);
			bounds = new ChildSlots(GlobalContext);
			bounds = (ChildSlots)ClipRect.__getDeepCopy(GlobalContext);
			// The clip region is cut to the scroll offset in width and to one row (ColumnCount2)
			// in height, measured from its top-left corner.
			bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopRight].X = (short)(bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].X + GetScrollOffset(GlobalContext));
			bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].X = (short)(bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].X + GetScrollOffset(GlobalContext));
			bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
			bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
			
			if (transform)
			{
				ChildSlots transformed;
				transformed = bounds;
				// transformed is the same object as bounds, so whatever EnumerateElements changes
				// in it is reflected in the size computed below.
				Data.GlobalData.ChartMath.EnumerateElements(transformed, GlobalContext);
			}
			
			// Width and height count both end pixels, so X values of 10 and 50 give 41.
			size.X = (short)(bounds.Items[2].X - bounds.Items[0].X + 1);
			size.Y = (short)(bounds.Items[2].Y - bounds.Items[0].Y + 1);
			
			return size;
		}

		public virtual IElementView GetView (IGlobalContext GlobalContext) 
		{
			IElementView view;
			view = null;
			
			return view;
		}

		public virtual bool IsAllVisible (long mask, IGlobalContext GlobalContext) 
		{
			bool visible;

			visible = false;
			
			return visible;
		}

		public virtual void ReplaceBounds (short row, ChildSlots bounds, IGlobalContext GlobalContext) 
		{
			bounds = (ChildSlots)bounds.__getDeepCopy(GlobalContext);
		}

		public virtual void UpdateTextLayout (short row, short column, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			IScalarAccessor accessor;
			VisuRectangle itemBounds;

			accessor = null;
			itemBounds = new VisuRectangle(GlobalContext);
			
			itemBounds = GetItemBounds(row, GlobalContext);
			
			if (!(SelectionState == GlobContext.Visuelembase.Constants2.NullObject))
			{
				// Accessor index column + 1 is used, so column 0 maps to the second accessor.
				accessor = SelectionState.Accessors[column + 1];
				accessor.SetMask(128L, GlobalContext);
				// Division binds tighter than subtraction, so only GetSourceX is divided by
				// REAL_TO_INT(1 + 2*Gain). Example: a Gain of 0.5 gives a divisor of 2, and a
				// source X of 40 shifts the anchor by 20.
				accessor.SetAnchor((short)(itemBounds.TopLeft.X + Cursor.PointC.X - ItemSlotOne.GetSourceX(GlobalContext) / __ConversionFunctions.REAL_TO_INT((float)(1d + 2d * GlobContext.Visuelembase.Commands.Gain))), GlobalContext);
				accessor.SetStart(itemBounds.TopLeft.Y, GlobalContext);
				accessor.SetDeltaTo((short)(itemBounds.BottomRight.X + Cursor.PointC.X - ItemSlotOne.GetSourceX(GlobalContext) / __ConversionFunctions.REAL_TO_INT((float)(1d + 2d * GlobContext.Visuelembase.Commands.Gain))), GlobalContext);
				accessor.SetEnd(itemBounds.BottomRight.Y, GlobalContext);
			}
		}

		public virtual bool HasLabel (short row, IGlobalContext GlobalContext) 
		{
			bool hasLabel;

			hasLabel = false;
			
			return hasLabel;
		}

		public virtual short GetScrollExtent (short itemCount, IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			short extent;
			VisuRectangle frame;
			short hiddenRows;
			short remainder;

			extent = 0;
			frame = new VisuRectangle(GlobalContext);
			hiddenRows = 0;
			remainder = 0;

			frame = GlobContext.Visuelembase.RegionToRect(CloneDefaultBounds(GlobalContext), GlobalContext);
			// Counts the rows below the view: item count minus the scroll position minus the
			// number of full rows that fit. Example: 50 items, scroll 10, a span of 195, an origin
			// of 5 and rows of 20 give 50 - (10 + 200/20) = 30.
			hiddenRows = __ConversionFunctions.DINT_TO_INT(GetItemSpacing(0, GlobalContext) - (Cursor.VerticalScrollValue + (GetPageOriginY(GlobalContext) + frame.BottomRight.Y - frame.TopLeft.Y) / ColumnCount2));
			
			if (HasSelection(GlobalContext))
			{
				hiddenRows = (short)(hiddenRows + 1);
			}
			
			remainder = (short)((GetPageOriginY(GlobalContext) + frame.BottomRight.Y - frame.TopLeft.Y) % ColumnCount2);
			// The result in pixels is hidden rows times row height, less the part already shown in
			// a partial row, and never below 0. With the numbers above, 30*20 - 0 = 600.
			extent = Math.Max((short)0, (short)(hiddenRows * ColumnCount2 - remainder));
			
			return extent;
		}

		public virtual void CreateChildElements (IGlobalContext GlobalContext) 
		{
			// Slot 0 always gets a paint buffer. Slot 1 needs a selection, slot 2 a scroll bar,
			// and slot 3 both. Each buffer takes its size from that slot's layout.
			Cursor.CellLayouts[0].Index = Data.Timer.Allocate(GlobalContext);
			Data.PaintBuffer.CreateBuffer(Cursor.CellLayouts[0].Index, Cursor.CellLayouts[0].size.X, Cursor.CellLayouts[0].size.Y, 1L, GlobalContext);
			
			if (HasSelection(GlobalContext))
			{
				Cursor.CellLayouts[1].Index = Data.Timer.Allocate(GlobalContext);
				Data.PaintBuffer.CreateBuffer(Cursor.CellLayouts[1].Index, Cursor.CellLayouts[1].size.X, Cursor.CellLayouts[1].size.Y, 1L, GlobalContext);
			}
			
			if (HasScrollBar(GlobalContext))
			{
				Cursor.CellLayouts[2].Index = Data.Timer.Allocate(GlobalContext);
				Data.PaintBuffer.CreateBuffer(Cursor.CellLayouts[2].Index, Cursor.CellLayouts[2].size.X, Cursor.CellLayouts[2].size.Y, 1L, GlobalContext);
			}
			
			if (HasSelection(GlobalContext) & HasScrollBar(GlobalContext))
			{
				Cursor.CellLayouts[3].Index = Data.Timer.Allocate(GlobalContext);
				Data.PaintBuffer.CreateBuffer(Cursor.CellLayouts[3].Index, Cursor.CellLayouts[3].size.X, Cursor.CellLayouts[3].size.Y, 1L, GlobalContext);
			}
		}

		public virtual ChildSlots NewBoundsCopy (short column, IGlobalContext GlobalContext) 
		{
			ChildSlots bounds;
			bounds = new ChildSlots(GlobalContext);
			
			return bounds;
		}

		public virtual void UpdateBorderFrames (IGlobalContext GlobalContext) 
		{
			__GlobalContext GlobContext = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuPoint topLeft;
			cmpvisuhandler.VisuPoint bottomRight;
			short frameInset;
			short sizeInset;
			short borderAdjust;

			topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			frameInset = 0;
			sizeInset = 0;
			borderAdjust = 0;
			
			// Border style 8 shifts the strips by one pixel through borderAdjust. frameInset and
			// sizeInset stay 0 throughout this method.
			borderAdjust = (short)(BorderStyle == 8 ? 1 : 0);
			
			if (HasScrollbar & HasChildUpdate)
			{
				// With both flags set, Backdrop becomes the square in the bottom-right corner of
				// Bounds, LastSelectedIndex + 1 pixels on a side. For style 8 it reaches the
				// corner itself instead of stopping one pixel short.
				Backdrop = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
				topLeft.X = (short)(Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopRight].X - LastSelectedIndex - 1);
				topLeft.Y = (short)(Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y - LastSelectedIndex - 1);
				bottomRight.X = (short)(Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].X - 1);
				bottomRight.Y = (short)(Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].Y - 1);
				
				if (BorderStyle == 8)
				{
					bottomRight.X = (short)(Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].X - frameInset);
					bottomRight.Y = Backdrop.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].Y;
				}
				
				GlobContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Backdrop, GlobalContext);
			}
			
			if (HasChildUpdate | IsSorting)
			{
				// ContentElement is the strip along the right edge: LastSelectedIndex wide and
				// starting just below the top. Extra1 holds its horizontal span and Extra2 its
				// vertical span.
				ContentElement.Position.Y = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopRight].Y + 1 - borderAdjust);
				ContentElement.Position.Extra2 = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopLeft].Y - 3 + borderAdjust);
				ContentElement.Position.X = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerTopRight].X - LastSelectedIndex - 1);
				ContentElement.Position.Extra1 = (short)(LastSelectedIndex - sizeInset);
				
				// With HasScrollbar set, the right strip is shortened so that it stops above the
				// bottom strip.
				if (HasScrollbar)
				{
					ContentElement.Position.Extra2 = (short)(ContentElement.Position.Extra2 - LastSelectedIndex);
				}
				
				// The position is set first and then marked modified before Initialize runs with
				// the new values.
				ContentElement.SetModified(true, GlobalContext);
				ContentElement.Initialize(Visualisation, GlobalContext);
			}
			
			if (HasScrollbar | IsSorting)
			{
				if (BorderStyle == 8)
				{
					// For style 8, X is +2 - 1 and the span is -3 + 1, which gives the same
					// offsets as the else branch.
					EndColumn.Position.X = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].X + 2 - borderAdjust);
					EndColumn.Position.Extra1 = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].X - Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].X - 3 + borderAdjust);
				}
				else
				{
					EndColumn.Position.X = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].X + 1);
					EndColumn.Position.Extra1 = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomRight].X - Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].X - 2);
				}
				
				EndColumn.Position.Y = (short)(Bounds.Items[(int)GlobContext.Visuelembase.Constants2.CornerBottomLeft].Y - LastSelectedIndex - 1);
				EndColumn.Position.Extra2 = (short)(LastSelectedIndex - sizeInset);
				
				// With a right strip present, the bottom strip's span is reduced so the two do not
				// overlap. Example: a span of 198 with LastSelectedIndex 16 gives 182, or 181 for
				// style 8.
				if (HasChildUpdate)
				{
					if (BorderStyle == 8)
					{
						EndColumn.Position.Extra1 = (short)(EndColumn.Position.Extra1 - LastSelectedIndex - 1);
					}
					else
					{
						EndColumn.Position.Extra1 = (short)(EndColumn.Position.Extra1 - LastSelectedIndex);
					}
				}
				
				EndColumn.SetModified(true, GlobalContext);
				EndColumn.Initialize(Visualisation, GlobalContext);
			}
		}
	}
}
