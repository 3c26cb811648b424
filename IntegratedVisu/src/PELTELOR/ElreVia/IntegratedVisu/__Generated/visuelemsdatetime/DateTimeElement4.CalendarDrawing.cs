/*
 * Draws a month calendar as a 6×7 grid of day cells and handles focus, hit testing, date setting
 * and month stepping for it. DrawCalendar walks the 42 cells of a DateEntry and places each one
 * with SetCellBounds, using a style from BuildCellState. It then draws today's cell and the
 * selected cell (entry.Offset) last, on top of the grid. SetDate fills entry 0 through
 * FillCalendar and sets the Offset that DrawCalendar later highlights. AddMonths moves the month
 * within the years 1970 to DisplayYear, and that upper bound is set by UpdateMaxYear or
 * SetMaxYear. GetNextCell gives the keyboard focus order over blocks of 46 cells, where each block
 * holds 4 header positions followed by the 42 grid cells.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public partial class DateTimeElement4 : __Generated.visuelembase.PositionedVisualElement, VisuGenerated.IVisualElementIEC, __Generated.visuelembase.IElementLayoutHandler, __Generated.visuelembase.IElementLayout, __Generated.visuelembase.IShortProvider
	{
		/// <summary>
		/// Cell index i = row*7+column runs from 0 to 41. Cells with entry.Hour &lt;= i &lt;=
		/// entry.Hour+entry.Day-1 are the month's days, and each gets the zero-based label
		/// i-entry.Hour. The method always returns false.
		/// </summary>
		public virtual bool DrawCalendar(__Generated.visuelemsdatetime.DateEntry entry, __Generated.visuelembase.ShapePoint origin, IGlobalContext GlobalContext)
		{
			bool result = false;
			short row = 0;
			short column = 0;
			__Generated.visuelemsdatetime.DateTimeControl dayState = new __Generated.visuelemsdatetime.DateTimeControl(GlobalContext);
			__Generated.visuelemsdatetime.DateTimeControl selectedState = new __Generated.visuelemsdatetime.DateTimeControl(GlobalContext);
			__Generated.visuelemsdatetime.DateTimeControl otherMonthState = new __Generated.visuelemsdatetime.DateTimeControl(GlobalContext);
			__Generated.visuelemsdatetime.DateTimeControl todayState = new __Generated.visuelemsdatetime.DateTimeControl(GlobalContext);
			__Generated.visuelembase.ChildSlots cellRect = new __Generated.visuelembase.ChildSlots(GlobalContext);
			short offsetX = 0;
			short offsetY = 0;
			bool isLastColumn = false;
			bool isLastRow = false;
			short remaining = 0;
			dayState = BuildCellState(0, GlobalContext);
			// Any negative Offset is normalized to -1, so the check at the end treats it as "no
			// selected cell" and selectedState is only built when it is needed.
			if (entry.Offset > -1)
			{
				selectedState = BuildCellState(2, GlobalContext);
			}
			else
			{
				entry.Offset = (short)(-1);
			}
			// The style for cells outside the month is only built when Minute or Second is
			// nonzero. Those are the only cases in which the loop draws such cells.
			if (!(entry.Minute == (sbyte)(0)) | !(entry.Second == (sbyte)(0)))
			{
				otherMonthState = BuildCellState(1, GlobalContext);
			}
			// The offsets shift the cached CellGrid positions, which are stored relative to
			// Bounds.Items[0], to the requested drawing origin. Every SetCellBounds call below
			// uses these offsets.
			offsetX = (short)(origin.X - Bounds.Items[(short)(0)].X);
			offsetY = (short)(origin.Y - Bounds.Items[(short)(0)].Y);
			row = (short)(0);
			// The two loops visit 6 rows × 7 columns, the full 42-cell grid that GetCellShape also
			// clamps to.
			for (; !(row > 5); row++)
			{
				column = (short)(0);
				for (; !(column > 6); column++)
				{
					isLastColumn = false;
					isLastRow = false;
					if (column == 6)
					{
						isLastColumn = true;
					}
					if (row == 5)
					{
						isLastRow = true;
					}
					// Example: with Hour=3 and Day=30, cells 3..32 are day cells labelled 0..29.
					// Cells 0..2 come before the month and cells 33..41 come after it.
					if (row * 7 + column >= entry.Hour & entry.Day + entry.Hour - 1 >= row * 7 + column)
					{
						// The selected cell is skipped here so that it is drawn once, with
						// selectedState, after the loop.
						if (!(row * 7 + column == entry.Offset))
						{
							SetCellBounds(cellRect, CellGrid[(int)(row)][(int)(column)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
							SetDayLabel(__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(row * 7 + column - entry.Hour)), dayState, cellRect, GlobalContext);
						}
					}
					else
					{
						// Cells outside the month are only filled when the day field is set to
						// repeating. Otherwise they stay empty.
						if (Style.Layout.DayField.IsRepeating)
						{
							if (!(entry.Minute == (sbyte)(0)) & row * 7 + column < entry.Hour)
							{
								SetCellBounds(cellRect, CellGrid[(int)(row)][(int)(column)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
								// Leading cells are labelled i+(Minute-Hour). With Hour=3, cell 0
								// gets Minute-3 and cell 2 gets Minute-1.
								SetDayLabel(__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(row * 7 + column + (entry.Minute - entry.Hour))), otherMonthState, cellRect, GlobalContext);
							}
							if (!(entry.Second == (sbyte)(0)) & entry.Day + entry.Hour - 1 < row * 7 + column)
							{
								SetCellBounds(cellRect, CellGrid[(int)(row)][(int)(column)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
								// Trailing cells restart at 0. With Hour=3 and Day=30, cell 33
								// gets label 0 and cell 41 gets label 8.
								SetDayLabel(__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(row * 7 + column - (entry.Day + entry.Hour))), otherMonthState, cellRect, GlobalContext);
							}
						}
					}
				}
			}
			// Today's cell is only drawn when DateValue falls in the same year and month as the
			// entry. Its grid index is Days+Hour-1, because Days counts from 1.
			if (DateValue.Year == entry.Year & DateValue.Month == entry.Month)
			{
				todayState = BuildCellState(5, GlobalContext);
				isLastColumn = false;
				isLastRow = false;
				// The checked conversion throws OverflowException if DateValue.Days does not fit
				// in an int.
				if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 6)
				{
					isLastColumn = true;
				}
				// The cell is flagged as last row only near the end of the month. The flag is then
				// chosen from the column and the days remaining: column 1 needs fewer than 7,
				// column 2 fewer than 6, and so on down to column 6 needing fewer than 2, while
				// column 0 needs fewer than 8. Example: Day=31, Hour=3, Days=28 gives index 30,
				// column 2 and remaining 3, which is below 6, so the flag is set.
				if ((int)DateValue.Days > entry.Day - 7)
				{
					remaining = (short)(checked(entry.Day - (int)DateValue.Days));
					if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 1)
					{
						if (remaining < 7)
						{
							isLastRow = true;
						}
					}
					else
					{
						if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 2)
						{
							if (remaining < 6)
							{
								isLastRow = true;
							}
						}
						else
						{
							if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 3)
							{
								if (remaining < 5)
								{
									isLastRow = true;
								}
							}
							else
							{
								if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 4)
								{
									if (remaining < 4)
									{
										isLastRow = true;
									}
								}
								else
								{
									if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 5)
									{
										if (remaining < 3)
										{
											isLastRow = true;
										}
									}
									else
									{
										if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 6)
										{
											if (remaining < 2)
											{
												isLastRow = true;
											}
										}
										else
										{
											if ((checked((int)DateValue.Days) + entry.Hour - 1) % 7 == 0 & remaining < 8)
											{
												isLastRow = true;
											}
										}
									}
								}
							}
						}
					}
				}
				// The row is index/7 and the column is index%7. With Days=28 and Hour=3, index 30
				// maps to CellGrid[4][2].
				SetCellBounds(cellRect, CellGrid[(int)((checked((int)DateValue.Days) + entry.Hour - 1) / 7)][(int)((checked((int)DateValue.Days) + entry.Hour - 1) % 7)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
				// The bounds are always computed, but the label is only drawn for a positive Days,
				// which then gives the zero-based label Days-1.
				if (DateValue.Days > 0)
				{
					SetDayLabel(__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((int)DateValue.Days - 1)), todayState, cellRect, GlobalContext);
				}
			}
			// The selected cell is drawn last so its style covers the grid cell. Offset is a grid
			// index, so its row is Offset/7 and its column is Offset%7.
			if (!(entry.Offset == -1))
			{
				isLastColumn = false;
				isLastRow = false;
				if (entry.Offset % 7 == 6)
				{
					isLastColumn = true;
				}
				// Here remaining is Day+Hour-Offset, the number of cells from the selected one to
				// the end of the month, counting itself. The column thresholds are the same as for
				// today's cell.
				if ((int)entry.Offset > entry.Day - 7)
				{
					remaining = (short)(entry.Day + entry.Hour - (int)entry.Offset);
					if (entry.Offset % 7 == 1)
					{
						if (remaining < 7)
						{
							isLastRow = true;
						}
					}
					else
					{
						if (entry.Offset % 7 == 2)
						{
							if (remaining < 6)
							{
								isLastRow = true;
							}
						}
						else
						{
							if (entry.Offset % 7 == 3)
							{
								if (remaining < 5)
								{
									isLastRow = true;
								}
							}
							else
							{
								if (entry.Offset % 7 == 4)
								{
									if (remaining < 4)
									{
										isLastRow = true;
									}
								}
								else
								{
									if (entry.Offset % 7 == 5)
									{
										if (remaining < 3)
										{
											isLastRow = true;
										}
									}
									else
									{
										if (entry.Offset % 7 == 6)
										{
											if (remaining < 2)
											{
												isLastRow = true;
											}
										}
										else
										{
											if (entry.Offset % 7 == 0 & remaining < 8)
											{
												isLastRow = true;
											}
										}
									}
								}
							}
						}
					}
				}
				SetCellBounds(cellRect, CellGrid[(int)(entry.Offset / 7)][(int)(entry.Offset % 7)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
				// The label is Offset-Hour, the selected day counted from 0. With Hour=3 and
				// Offset=17, the label is 14.
				SetDayLabel(__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(entry.Offset - entry.Hour)), selectedState, cellRect, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Returns a deep copy of the shape of one grid cell drawn at the origin of Cells[slot].
		/// The result is a separate object from the local shape.
		/// </summary>
		public virtual __Generated.visuelembase.ShapePoint GetCellShape(short cellIndex, short slot, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			__Generated.visuelembase.ShapePoint result = new __Generated.visuelembase.ShapePoint(GlobalContext);
			short row = 0;
			short column = 0;
			__Generated.visuelembase.ChildSlots cellRect = new __Generated.visuelembase.ChildSlots(GlobalContext);
			__Generated.visuelembase.ShapePoint shape = new __Generated.visuelembase.ShapePoint(GlobalContext);
			bool isLastColumn = false;
			bool isLastRow = false;
			short offsetX = 0;
			short offsetY = 0;
			// The cell index is clamped to 0..41, so an out-of-range index addresses the first or
			// last grid cell instead of indexing CellGrid out of bounds.
			if (cellIndex < 0)
			{
				cellIndex = (short)(0);
			}
			if (cellIndex > 41)
			{
				cellIndex = (short)(41);
			}
			offsetX = (short)(Cells[(int)(slot)].X - Bounds.Items[(short)(0)].X);
			offsetY = (short)(Cells[(int)(slot)].Y - Bounds.Items[(short)(0)].Y);
			// Example: cellIndex 20 gives row 2 and column 6, so the cell is flagged as last
			// column and its width is the leftover width from SetCellBounds.
			row = (short)(cellIndex / 7);
			column = (short)(cellIndex % 7);
			isLastColumn = false;
			if (column == 6)
			{
				isLastColumn = true;
			}
			isLastRow = false;
			if (row == 5)
			{
				isLastRow = true;
			}
			SetCellBounds(cellRect, CellGrid[(int)(row)][(int)(column)], offsetX, offsetY, isLastColumn, isLastRow, GlobalContext);
			context.Visuelemsdatetime.RectangleToShape(cellRect, shape, GlobalContext);
			result = ((__Generated.visuelembase.ShapePoint)(shape.__getDeepCopy(GlobalContext)));
			
			return result;
		}
		/// <summary>
		/// Returns 1 if the point lies in the region from GetCellBounds, 2 if it lies in the region
		/// from GetTrailingCellBounds, and 0 otherwise. The first region is tested first, so a
		/// point inside both regions gives 1.
		/// </summary>
		public virtual short HitTestCell(short slot, __Generated.visuelembase.ShapePoint origin, __Generated.cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The parameters are rebound to deep copies, so the rest of the method works on its
			// own objects.
			origin = (__Generated.visuelembase.ShapePoint)origin.__getDeepCopy(GlobalContext);
			point = (__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
			short result = 0;
			__Generated.visuelembase.ShapePoint shape = new __Generated.visuelembase.ShapePoint(GlobalContext);
			__Generated.visuelembase.ChildSlots rect = new __Generated.visuelembase.ChildSlots(GlobalContext);
			shape = GetCellBounds(slot, origin, GlobalContext);
			context.Visuelembase.ShapeToRectangle(shape, rect, GlobalContext);
			if (context.Visuelembase.IsPointInRegion(point, rect, GlobalContext))
			{
				result = (short)(1);
				
				return result;
			}
			shape = GetTrailingCellBounds(slot, origin, GlobalContext);
			context.Visuelembase.ShapeToRectangle(shape, rect, GlobalContext);
			if (context.Visuelembase.IsPointInRegion(point, rect, GlobalContext))
			{
				result = (short)(2);
				
				return result;
			}
			result = (short)(0);
			
			return result;
		}
		/// <summary>
		/// Adds count to date.Year, not to the day, and resets Day to 1. The sum is masked to 16
		/// bits, so it wraps at 65536. The method always returns false.
		/// </summary>
		public virtual bool AddDays(short count, __Generated.systimertc.SystemTimeDateValues date, IGlobalContext GlobalContext)
		{
			bool result = false;
			date.Year = date.Year + __Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(count) & 65535;
			date.Day = 1;
			return result;
		}
		/// <summary>
		/// Maps a kind code to a cell style: 0 uses Seconds, 1 DayField, 2 Minutes, 3 SpinField and
		/// 5 Hours. Kind 4 only copies the element font, and any other kind returns a fresh
		/// DateTimeControl left unchanged. DrawCalendar uses 0 for month days, 1 for cells outside
		/// the month, 2 for the selected cell and 5 for today.
		/// </summary>
		public virtual __Generated.visuelemsdatetime.DateTimeControl BuildCellState(short kind, IGlobalContext GlobalContext)
		{
			__Generated.visuelemsdatetime.DateTimeControl state = new __Generated.visuelemsdatetime.DateTimeControl(GlobalContext);
			if (kind == 1)
			{
				// Colors are masked to 32 bits, and the font settings are deep-copied so the
				// returned state does not share the style's FontSettings object.
				state.Animation.SecondaryColor = Style.Layout.DayField.Ticks & 4294967295L;
				state.Animation.PrimaryColor = Style.Layout.DayField.Counter & 4294967295L;
				state.Base = ((__Generated.visuelembase.FontSettings)(Style.Layout.DayField.Base.__getDeepCopy(GlobalContext)));
				state.Alignment = Style.Layout.DayField.MinValue;
				state.Text.Version = Style.Layout.DayField.Increment;
				// The flags are turned into codes: ValueA is 0 when active and 1 otherwise, and
				// ValueB is 0 when locked and 5 otherwise. The same mapping is repeated for every
				// style branch below.
				if (Style.Layout.DayField.IsActive)
				{
					state.Text.ValueA = 0L;
				}
				else
				{
					state.Text.ValueA = 1L;
				}
				if (Style.Layout.DayField.IsLocked)
				{
					state.Text.ValueB = 0L;
				}
				else
				{
					state.Text.ValueB = 5L;
				}
			}
			else
			{
				if (kind == 0)
				{
					state.Animation.SecondaryColor = Style.Layout.Seconds.Ticks & 4294967295L;
					state.Animation.PrimaryColor = Style.Layout.Seconds.Counter & 4294967295L;
					state.Base = ((__Generated.visuelembase.FontSettings)(Style.Layout.Seconds.Base.__getDeepCopy(GlobalContext)));
					state.Alignment = Style.Layout.Seconds.MinValue;
					state.Text.Version = Style.Layout.Seconds.Increment;
					if (Style.Layout.Seconds.IsActive)
					{
						state.Text.ValueA = 0L;
					}
					else
					{
						state.Text.ValueA = 1L;
					}
					if (Style.Layout.Seconds.IsLocked)
					{
						state.Text.ValueB = 0L;
					}
					else
					{
						state.Text.ValueB = 5L;
					}
				}
				else
				{
					if (kind == 2)
					{
						state.Animation.SecondaryColor = Style.Layout.Minutes.Ticks & 4294967295L;
						state.Animation.PrimaryColor = Style.Layout.Minutes.Counter & 4294967295L;
						state.Base = ((__Generated.visuelembase.FontSettings)(Style.Layout.Minutes.Base.__getDeepCopy(GlobalContext)));
						state.Alignment = Style.Layout.Minutes.MinValue;
						state.Text.Version = Style.Layout.Minutes.Increment;
						if (Style.Layout.Minutes.IsActive)
						{
							state.Text.ValueA = 0L;
						}
						else
						{
							state.Text.ValueA = 1L;
						}
						if (Style.Layout.Minutes.IsLocked)
						{
							state.Text.ValueB = 0L;
						}
						else
						{
							state.Text.ValueB = 5L;
						}
					}
					else
					{
						// Kind 4 sets only Base, so the colors, alignment and text codes keep
						// their defaults.
						if (kind == 4)
						{
							state.Base = ((__Generated.visuelembase.FontSettings)(Style.Element.Base.__getDeepCopy(GlobalContext)));
						}
						else
						{
							if (kind == 3)
							{
								state.Animation.SecondaryColor = Style.Layout.SpinField.Ticks & 4294967295L;
								state.Animation.PrimaryColor = Style.Layout.SpinField.Counter & 4294967295L;
								state.Base = ((__Generated.visuelembase.FontSettings)(Style.Layout.SpinField.Base.__getDeepCopy(GlobalContext)));
								state.Alignment = Style.Layout.SpinField.MinValue;
								state.Text.Version = Style.Layout.SpinField.Increment;
								if (Style.Layout.SpinField.IsActive)
								{
									state.Text.ValueA = 0L;
								}
								else
								{
									state.Text.ValueA = 1L;
								}
								if (Style.Layout.SpinField.IsLocked)
								{
									state.Text.ValueB = 0L;
								}
								else
								{
									state.Text.ValueB = 5L;
								}
							}
							else
							{
								if (kind == 5)
								{
									state.Animation.SecondaryColor = Style.Layout.Hours.Ticks & 4294967295L;
									state.Animation.PrimaryColor = Style.Layout.Hours.Counter & 4294967295L;
									state.Base = ((__Generated.visuelembase.FontSettings)(Style.Layout.Hours.Base.__getDeepCopy(GlobalContext)));
									state.Alignment = Style.Layout.Hours.MinValue;
									state.Text.Version = Style.Layout.Hours.Increment;
									if (Style.Layout.Hours.IsActive)
									{
										state.Text.ValueA = 0L;
									}
									else
									{
										state.Text.ValueA = 1L;
									}
									if (Style.Layout.Hours.IsLocked)
									{
										state.Text.ValueB = 0L;
									}
									else
									{
										state.Text.ValueB = 5L;
									}
								}
							}
						}
					}
				}
			}
			return state;
		}
		/// <summary>
		/// Resets DisplayYear, the upper year limit that AddMonths checks, to 2105. It switches to
		/// 2553 only when a TimeSource is bound, commands are running and the resolved type equals
		/// ScalarCodeThirtyThree.
		/// </summary>
		public virtual void UpdateMaxYear(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short valueType = 0;
			DisplayYear = 2105;
			if (!((object)TimeSource == context.Visuelembase.Constants2.NullObject))
			{
				if (context.Visuelembase.Commands.IsRunning)
				{
					// When commands are not running, valueType stays 0, so the default limit is
					// kept.
					valueType = TimeSource.ResolveType(GlobalContext);
				}

				if (valueType == context.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					DisplayYear = 2553;
				}
			}
		}
		/// <summary>
		/// Writes the four corners of one cell into rect: 0 top-left, 1 top-right, 2 bottom-right,
		/// 3 bottom-left. The top-left corner is origin plus the offsets. The method always returns
		/// false.
		/// </summary>
		public virtual bool SetCellBounds(__Generated.visuelembase.ChildSlots rect, __Generated.cmpvisuhandler.VisuPoint origin, short offsetX, short offsetY, bool isLastColumn, bool isLastRow, IGlobalContext GlobalContext)
		{
			origin = (__Generated.cmpvisuhandler.VisuPoint)origin.__getDeepCopy(GlobalContext);
			bool result = false;
			short width = 0;
			short height = 0;
			// When Calendar.Row is 0, seven columns of CellWidth are used, and the last column
			// takes what is left of CellWidth2 after six cells minus 4. Example: CellWidth2=300
			// and CellWidth=40 give 300-240-4=56.
			if (Calendar.Row == (sbyte)(0))
			{
				width = CellWidth;
				height = CellHeight;
				if (isLastColumn)
				{
					width = CellWidth2;
					width = (short)(width - 6 * CellWidth - 2 - 1 - 1);
				}
				// Last-row cells are one pixel shorter, for both layouts.
				if (isLastRow)
				{
					height--;
				}
			}
			else
			{
				// Any other Row value uses the body steps. The last column is the element's width,
				// Bounds[1].X-Bounds[0].X, minus three steps and 4, so this layout has four
				// columns.
				width = BodyColumnStep;
				height = BodyRowStep;
				if (isLastColumn)
				{
					width = (short)(Bounds.Items[(short)(1)].X - Bounds.Items[(short)(0)].X);
					width = (short)(width - 3 * BodyColumnStep - 2 - 1 - 1);
				}
				if (isLastRow)
				{
					height--;
				}
			}
			// Corner 0 is a deep copy of origin, so moving it by the offsets does not change the
			// CellGrid point passed in.
			rect.Items[(short)(0)] = (__Generated.cmpvisuhandler.VisuPoint)origin.__getDeepCopy(GlobalContext);
			rect.Items[(short)(0)].X = (short)(rect.Items[(short)(0)].X + offsetX);
			rect.Items[(short)(0)].Y = (short)(rect.Items[(short)(0)].Y + offsetY);
			rect.Items[(short)(1)].X = (short)(rect.Items[(short)(0)].X + width);
			rect.Items[(short)(1)].Y = rect.Items[(short)(0)].Y;
			rect.Items[(short)(2)].X = rect.Items[(short)(1)].X;
			rect.Items[(short)(2)].Y = (short)(rect.Items[(short)(1)].Y + height);
			rect.Items[(short)(3)].X = rect.Items[(short)(0)].X;
			rect.Items[(short)(3)].Y = rect.Items[(short)(2)].Y;
			

			return result;
		}
		/// <summary>
		/// Returns the short name for day 1..7 (1 maps to ShortDayMon and 7 to ShortDaySun). Any
		/// other value appends no name.
		/// </summary>
		public virtual __Generated.__Predefined.__IecString GetDayName(short day, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			__Generated.__Predefined.__IecString result = new __Generated.__Predefined.__IecString();
			short length = 0;
			__Generated.__Predefined.__IecString text = new __Generated.__Predefined.__IecString();
			int textLength = 0;
			if (day == (short)(1))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDayMon, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(2))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDayTue, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(3))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDayWed, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(4))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDayThu, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(5))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDayFri, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(6))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDaySat, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			else if (day == (short)(7))
			{
				ShortWrapper lengthWrapper = new ShortWrapper(length);
				Updater.AppendString(__GlobalContext.ShortDaySun, text.value, 0, lengthWrapper, GlobalContext);
				length = lengthWrapper.value;
			}
			textLength = context.Visuelembase.GetStringLength(text.value, GlobalContext);
			// Names longer than two characters are trimmed by DeleteChars, starting at position
			// textLength-2 with a count of 3.
			if (textLength > 2)
			{
				context.Stringutils.DeleteChars(text.value, __Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(textLength - 2), 3, GlobalContext);
			}
			result.__MOVE(text);
			
			return result;
		}
		/// <summary>
		/// Adds months to date.Month and carries at most one year in either direction. On success
		/// Day is reset to 1. The method always returns false.
		/// </summary>
		public virtual bool AddMonths(short months, __Generated.systimertc.SystemTimeDateValues date, IGlobalContext GlobalContext)
		{
			bool result = false;
			short month = 0;
			month = (short)(__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(date.Month) + months);
			// Going back past January is only allowed while Year-1 is above 1970. Otherwise the
			// method returns early and leaves date untouched, including Day. Example: Month 1,
			// months -1, Year 1980 gives Month 12 and Year 1979.
			if (month < 1)
			{
				if (date.Year - 1 > 1970)
				{
					date.Month = __Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(month + 12)) & 65535;
					date.Year = date.Year - 1 & 65535;
				}
				else
				{
					
					return result;
				}
			}
			else
			{
				// Going forward past December needs Year+1 below DisplayYear. Example: Month 12,
				// months +1 gives Month 1 and Year+1. At the limit, the date is left unchanged.
				if (month > 12)
				{
					if (date.Year + 1 < DisplayYear)
					{
						date.Month = __Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(month - 12)) & 65535;
						date.Year = date.Year + 1 & 65535;
					}
					else
					{
						
						return result;
					}
				}
				else
				{
					date.Month = __Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(month) & 65535;
				}
			}
			date.Day = 1;
			

			return result;
		}
		/// <summary>
		/// Sets the calendar to a date. It stores the nanoseconds since 1970-01-01 in
		/// Calendar.Elapsed, fills entry 0 from that time and then marks the day as the selected
		/// cell. The method returns true.
		/// </summary>
		public virtual bool SetDate(int year, int month, int day, IGlobalContext GlobalContext)
		{
			bool result = false;
			__Generated.systimertc.SystemTimeDateValues date = new __Generated.systimertc.SystemTimeDateValues(GlobalContext);
			long timestamp = 0L;
			date.Year = year & 65535;
			date.Month = month & 65535;
			date.Day = day & 65535;
			result = true;
			// System.DateTime throws ArgumentOutOfRangeException for an invalid year, month or
			// day, so no state is changed in that case.
			System.DateTime dateTime = new System.DateTime(year, month, day, 0, 0, 0);
			System.TimeSpan span = dateTime - new System.DateTime(1970, 1, 1);
			timestamp = (long)span.TotalSeconds;
			// Whole seconds are scaled to nanoseconds. ApplyTime divides by the same factor for
			// the type code 18.
			timestamp *= 1000000000L;
			Calendar.Elapsed = timestamp;
			FillCalendar(0, timestamp, GlobalContext);
			// Offset must be computed after FillCalendar because it reads entry 0's Hour. Example:
			// Hour=3 and day=15 give Offset 17, which is row 2, column 3, the cell DrawCalendar
			// then draws with the selected style.
			Calendar.Entries[(short)(0)].Offset = (short)(Calendar.Entries[(short)(0)].Hour + __Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(day) - 1);
			

			return result;
		}
		/// <summary>
		/// Overrides the base to do nothing.
		/// </summary>
		public override void Deactivate(IGlobalContext GlobalContext)
		{
			return;
		}
		/// <summary>
		/// Returns the focus index after cell, or -1 when there is none. With Calendar.Row 0, cells
		/// are grouped into blocks of 46 per entry. Positions 0..2 of a block come first, position
		/// 3 follows, and positions 4..45 map to grid cells 0..41.
		/// </summary>
		public virtual short GetNextCell(short cell, IGlobalContext GlobalContext)
		{
			short result = 0;
			short block = 0;
			if (Calendar.Row == (sbyte)(0))
			{
				// With a single entry, every cell belongs to block 0, whatever its index.
				if (CellCount == 1)
				{
					block = (short)(0);
				}
				else
				{
					block = (short)(cell / 46);
				}
				// The `&` binds tighter than `|`, and the second test covers the first, so
				// positions 0..2 of any block always step to the next cell.
				if (block == 0 & cell < 3 | (short)(cell % 46) >= 0 & (short)3 > (short)(cell % 46))
				{
					result = (short)(cell + 1);
				}
				else
				{
					if (Style.Layout.DayField.IsRepeating)
					{
						// In repeating mode with one block, focus visits every position up to 45
						// and then ends.
						if (CellCount == 1)
						{
							if (cell < 45)
							{
								result = (short)(cell + 1);
							}
							else
							{
								result = (short)(-1);
							}
						}
						else
						{
							// From position 3, block 0 steps to the next cell, while later blocks
							// jump past their leading cells straight to the first day.
							if (cell == 3 | (short)3 == (short)(cell % 46))
							{
								if (block == 0)
								{
									result = (short)(cell + 1);
								}
								else
								{
									result = (short)(cell + Calendar.Entries[(int)(block)].Hour + 1);
								}
							}
							else
							{
								if (block == CellCount - 1)
								{
									if ((short)(cell % 46) < 45)
									{
										result = (short)(cell + 1);
									}
									else
									{
										result = (short)(-1);
									}
								}
								else
								{
									// Day cells end at position 3+Hour+Day-1. Example: Hour=2 and
									// Day=30 give the last day at position 34, so position 34
									// moves to the start of the next block, 46*(block+1).
									if ((short)(cell % 46) < 3 + Calendar.Entries[(int)(block)].Hour + Calendar.Entries[(int)(block)].Day)
									{
										result = (short)(cell + 1);
									}
									else
									{
										result = (short)(46 * (block + 1));
									}
								}
							}
						}
					}
					else
					{
						// In non-repeating mode, leading cells are always skipped. Example: Hour=2
						// gives 3 → 6, which is grid cell 2, the first day.
						if (cell == 3 | (short)3 == (short)(cell % 46))
						{
							result = (short)(cell + Calendar.Entries[(int)(block)].Hour + 1);
						}
						else
						{
							if ((short)(cell % 46) < 3 + Calendar.Entries[(int)(block)].Hour + Calendar.Entries[(int)(block)].Day)
							{
								result = (short)(cell + 1);
							}
							else
							{
								if (block == CellCount - 1)
								{
									result = (short)(-1);
								}
								else
								{
									result = (short)(46 * (block + 1));
								}
							}
						}
					}
				}
			}
			else
			{
				// Row 1 cycles through cells 0..14, Row 2 through 0..13. Any other Row value
				// returns 0.
				if (Calendar.Row == (sbyte)(1))
				{
					if (cell < 14)
					{
						result = (short)(cell + 1);
					}
					else
					{
						result = (short)(-1);
					}
				}
				else
				{
					if (Calendar.Row == (sbyte)(2))
					{
						if (cell < 13)
						{
							result = (short)(cell + 1);
						}
						else
						{
							result = (short)(-1);
						}
					}
				}
			}
			
			return result;
		}
		/// <summary>
		/// Converts a time to a date and copies it into Data through TimeSource. It always returns
		/// 0.
		/// </summary>
		public virtual long ApplyTime(long time, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0L;
			short valueType = 0;
			if (context.Visuelembase.Commands.IsRunning)
			{
				valueType = TimeSource.ResolveType(GlobalContext);
			}
			else
			{
				// Without running commands, type 18 is assumed, so the value is always scaled in
				// that case.
				valueType = (short)(18);
			}
			if (valueType == 18)
			{
				// Nanoseconds are reduced to seconds before the conversion to a date. This is the
				// inverse of the scaling in SetDate.
				time /= 1000000000L;
			}
			TimeSource.TryCopyTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LWORD_TO_DATE(time), Data, 0, GlobalContext);
			return result;
		}
		public virtual bool DrawNavButtons(short slot, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			__Generated.visuelembase.ShapePoint shape = new __Generated.visuelembase.ShapePoint(GlobalContext);
			short direction = 0;
			__Generated.visuelembase.ChildSlots rect = new __Generated.visuelembase.ChildSlots(GlobalContext);
			__Generated.visuelembase.FilledColorScheme colors = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			bool pressed = false;
			bool flag = false;
			// KeyCode 8 delegates to DrawNavigationArrows. Other key codes draw the two buttons
			// here, left with direction 2 and right with direction 3, reusing the same colors and
			// rect objects. Both are fully reassigned before each draw.
			if (KeyCode == 8)
			{
				DrawNavigationArrows(slot, GlobalContext);
			}
			else
			{
				// A button is drawn pressed when its arrow flag is set and either this slot has
				// focus or Row is not 0. Pressed buttons take their color from Position.Y, the
				// others from Position.X.
				if (Calendar.LeftArrowPressed & (slot == Calendar.Focus | !(Calendar.Row == (sbyte)(0))))
				{
					colors.SecondaryColor = Style.Element.Position.Y & 4294967295L;
					colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
					pressed = true;
				}
				else
				{
					colors.SecondaryColor = Style.Element.Position.X & 4294967295L;
					colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
					pressed = false;
				}
				// With KeyCode 10, the primary color becomes the secondary color adjusted by 80 in
				// AdjustBrightness.
				if (KeyCode == 10)
				{
					colors.PrimaryColor = context.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 4294967295L;
				}
				direction = (short)(2);
				shape = GetSlotBounds(true, slot, GlobalContext);
				context.Visuelembase.ShapeToRectangle(shape, rect, GlobalContext);
				context.Visuelembase.Commands.Drawer.DrawByStateLevel(rect, pressed, colors, direction, Data, flag, GlobalContext);
				if (Calendar.RightArrowPressed & (slot == Calendar.Focus | !(Calendar.Row == (sbyte)(0))))
				{
					colors.SecondaryColor = Style.Element.Position.Y & 4294967295L;
					colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
					pressed = true;
				}
				else
				{
					colors.SecondaryColor = Style.Element.Position.X & 4294967295L;
					colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
					pressed = false;
				}
				if (KeyCode == 10)
				{
					colors.PrimaryColor = context.Visuelembase.AdjustBrightness(colors.SecondaryColor, 80, GlobalContext) & 4294967295L;
				}
				direction = (short)(3);
				shape = GetSlotBounds(false, slot, GlobalContext);
				context.Visuelembase.ShapeToRectangle(shape, rect, GlobalContext);
				context.Visuelembase.Commands.Drawer.DrawByStateLevel(rect, pressed, colors, direction, Data, flag, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Sets DisplayYear, the exclusive upper bound on the year that AddMonths checks, masked to
		/// 16 bits. It always returns false.
		/// </summary>
		public virtual bool SetMaxYear(int year, IGlobalContext GlobalContext)
		{
			bool result = false;
			DisplayYear = year & 65535;
			return result;
		}
		/// <summary>
		/// Clears StaticStateSet and always returns false.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			bool result = false;
			StaticStateSet = false;
			return result;
		}
	}
}
