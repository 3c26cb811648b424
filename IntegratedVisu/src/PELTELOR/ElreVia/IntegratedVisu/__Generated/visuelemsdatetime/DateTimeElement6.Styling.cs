/*
 * Drives a date/time picker element in a visualisation: it resolves its colours and fonts, draws
 * its frame, fills the text of its segment cells, routes pointer events to a footer while its
 * dropdown is open, and marks screen areas for redraw. Shared state sits in State: the low byte
 * State.Index holds flag bits, State.Delay is passed to segment formatting, State.TimerState holds
 * the date shown, and State.Value and State.Handler remember the last counter and rectangle used
 * for redraws. SetClientData must run first because it stores Data, which Render, IsRefVisible and
 * GetUpdateRects all use. ApplyStyle fills Style and Parameters, and Render and GetUpdateRects
 * read them later.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public partial class DateTimeElement6 : PositionedVisualElement, IVisibilityHandler, IElementLayoutHandler, IDialogLayoutHandler, IModelProvider, IShortProvider, IElementLayout, IReadyState, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
		/// <summary>
		/// Element 0 takes its values from style keys, with a built-in default for each key; any
		/// other ElementId copies them from HoverStyle. Then Pinned, AccentColor and the Parameters
		/// tick fields are set from the result, so the Style block must finish before the Mode
		/// switch below.
		/// </summary>
		public virtual void ApplyStyle(IGlobalContext GlobalContext)
		{
			__GlobalContext	__global = (__GlobalContext) GlobalContext;

			FontSettings font = new FontSettings(GlobalContext);
			CounterSample sample = new CounterSample(GlobalContext);
			LongWrapper value_conv = new LongWrapper();
			// One scratch wrapper is reused by every style lookup in this method.
			value_conv.value = 0L;

			long elemBackColor;
			long selectedBackColor;
			long selectedFrameColor;
			IVisuStructFont selectedFont;
			long cellBackColor;
			long cellFrameColor;
			IVisuStructFont cellFont;
			long arrowColor;
			long arrowPressedColor;

			if (ElementId == 0) { 
				elemBackColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-ElemRect-BackColor", 0xFFD4D0C8u, value_conv, GlobalContext);
				selectedBackColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-SelectedCell-BackColor", 0xFFD4D0C8u, value_conv, GlobalContext);
				selectedFrameColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-SelectedCell-FrameColor", 0xFFD4D0C8u, value_conv, GlobalContext);
				selectedFont = __global.Visuelembase.Commands.Style.GetFontWithColor(__global.Visuelembase.StyleKeys.FontStandard.GetString(), (IVisuStructFont) font, "Element-DateTimePicker-SelectedCell-FontColor", 0xFF000000u, value_conv, GlobalContext);
				cellBackColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Cell-BackColor", 0xFFFFFFFFu, value_conv, GlobalContext);
				cellFrameColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Cell-FrameColor", 0xFFFFFFFFu, value_conv, GlobalContext);
				cellFont = __global.Visuelembase.Commands.Style.GetFontWithColor(__global.Visuelembase.StyleKeys.FontStandard.GetString(), (IVisuStructFont) font, "Element-DateTimePicker-Cell-FontColor", 0xFF000000u, value_conv, GlobalContext);
				arrowColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Arrow-ArrowColor", 0xFF000000u, value_conv, GlobalContext);
				arrowPressedColor = __global.Visuelembase.Commands.Style.GetColor("Element-DateTimePicker-Arrow-ArrowPressedColor", 0xFF000000u, value_conv, GlobalContext);
				// Each "& 0xFFFFFFFF" keeps only the low 32 bits of the long colour value, so
				// every stored colour fits in an unsigned 32-bit range.
				Style.Value.Timestamp = elemBackColor & 0xFFFFFFFF;
				Style.Secondary.Timestamp = selectedBackColor & 0xFFFFFFFF;
				Style.Secondary.Offset = selectedFrameColor & 0xFFFFFFFF;
				Style.Secondary.Element = (FontSettings) selectedFont;
				Style.Primary.Timestamp = cellBackColor & 0xFFFFFFFF;
				Style.Primary.Offset = cellFrameColor & 0xFFFFFFFF;
				Style.Primary.Element = (FontSettings) cellFont;
				Style.Dropdown.StartTime = arrowColor & 0xFFFFFFFF;
				Style.Dropdown.EndTime = arrowPressedColor & 0xFFFFFFFF;
			} else { 
				Style.Value.Timestamp = HoverStyle.Value.Timestamp & 0xFFFFFFFF;
				Style.Secondary.Timestamp = HoverStyle.Secondary.Timestamp & 0xFFFFFFFF;
				Style.Secondary.Offset = HoverStyle.Secondary.Offset & 0xFFFFFFFF;
				// Fonts pass through __getDeepCopy here, while the numeric colours are plain value
				// assignments.
				Style.Secondary.Element = (FontSettings) HoverStyle.Secondary.Element.__getDeepCopy(GlobalContext);
				Style.Primary.Timestamp = HoverStyle.Primary.Timestamp & 0xFFFFFFFF;
				Style.Primary.Offset = HoverStyle.Primary.Offset & 0xFFFFFFFF;
				Style.Primary.Element = (FontSettings) HoverStyle.Primary.Element.__getDeepCopy(GlobalContext);
				Style.Dropdown.StartTime = HoverStyle.Dropdown.StartTime & 0xFFFFFFFF;
				Style.Dropdown.EndTime = HoverStyle.Dropdown.EndTime & 0xFFFFFFFF;
			}
			// The option is read as a DINT with default 0 and then converted to INT, and any
			// nonzero result sets Pinned. For example, an unset key gives 0, so Pinned is false.
			int optionValue = __global.Visuelembase.Commands.Style.GetDINT(__global.Visuelembase.StyleKeys.DropDownSingleBoxColor.GetString(), 0, value_conv, GlobalContext);
			Pinned = (__Predefined.__ConversionFunctions.DINT_TO_INT(optionValue) != 0);
			// AccentColor is read only in mode 10. The mode-10 branch below puts it into
			// DurationTicks, and Render uses it as the primary colour.
			if (Mode == 10) { 
				long accentColor = __global.Visuelembase.Commands.Style.GetColor(__global.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), 0xFF999999u, value_conv, GlobalContext);
				AccentColor = accentColor & 0xFFFFFFFF;
			}
			// StartTicks always comes from the element back colour. In mode 8 and mode 9 only
			// CurrentTicks is assigned, so DurationTicks keeps whatever value it held before.
			Parameters.StartTicks = Style.Value.Timestamp & 0xFFFFFFFF;
			if (Mode == 8) { 
				Parameters.CurrentTicks = Parameters.StartTicks & 0xFFFFFFFF;
			} else if (Mode == 9) { 
				// Mode 9 derives the current value from StartTicks through AdjustBrightness, with
				// 225 as the fixed second argument.
				Parameters.CurrentTicks = __global.Visuelembase.AdjustBrightness(Parameters.StartTicks, 225, GlobalContext) & 0xFFFFFFFF;
			} else if (Mode == 10) { 
				long currentColor = __global.Visuelembase.Commands.Style.GetColor(__global.Visuelembase.StyleKeys.ElementButtonColorBright.GetString(), 0xFFFFFFFFu, value_conv, GlobalContext);
				Parameters.CurrentTicks = currentColor & 0xFFFFFFFF;
				Parameters.DurationTicks = AccentColor & 0xFFFFFFFF;
			} else { 
				// Any mode other than 8, 9 or 10 passes StartTicks through CounterSample. Update
				// then fills ResultHigh and ResultLow, which become the current and duration
				// ticks.
				sample.BaseValue = Parameters.StartTicks & 0xFFFFFFFF;
				sample.Update(GlobalContext);
				Parameters.CurrentTicks = sample.ResultHigh & 0xFFFFFFFF;
				Parameters.DurationTicks = sample.ResultLow & 0xFFFFFFFF;
			}
		}

		/// <summary>
		/// Builds a look and a two-colour scheme from the cell style (Style.Primary) and hands them
		/// to DrawRegionEdges. The pressed argument is always false here.
		/// </summary>
		public virtual void Render(ChildSlots slots, short layer, IGlobalContext GlobalContext)
		{
			// From this point the method works on the value returned by __getDeepCopy, not on the
			// slots reference it was given.
			slots = (ChildSlots) slots.__getDeepCopy(GlobalContext);

			ElementLook look = new ElementLook(GlobalContext);
			FilledColorScheme colors = new FilledColorScheme(GlobalContext);
			DateTimeElement7 cellStyle;
			bool pressed = false;

			cellStyle = (DateTimeElement7) Style.Primary.__getDeepCopy(GlobalContext);
			colors.SecondaryColor = cellStyle.Timestamp & 0xFFFFFFFF;

			if (Mode == 10) { 
				colors.PrimaryColor = AccentColor & 0xFFFFFFFF;
			} else { 
				colors.PrimaryColor = Style.Value.Timestamp & 0xFFFFFFFF;
			}
			// ValueA is 0 for an active cell style and 1 otherwise. ValueB is 0 for a locked cell
			// style and 5 otherwise.
			if (cellStyle.IsActive) { 
				look.ValueA = 0;
			} else { 
				look.ValueA = 1;
			}
			if (cellStyle.IsLocked) { 
				look.ValueB = 0;
			} else { 
				look.ValueB = 5;
			}
			Data.GlobalData.ChartMath.DrawRegionEdges(slots, layer, look, colors, pressed, Data, Data.PaintBuffer, GlobalContext);
		}
		/// <summary>
		/// Stores the client data in Data and forwards it to the base class and to the footer. When
		/// a client handle is held and flag Bit2 is still clear, it also initialises the State
		/// fields once. It always returns false.
		/// </summary>
		public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext	__global = (__GlobalContext) GlobalContext;

			bool result = false;

			Data = (ClientData2) clientData;

			base.SetClientData((ClientData2) clientData, GlobalContext);
			Host.Footer.SetClientData((ClientData2) clientData, GlobalContext);

			if (ClientHandle != -1) { 
				// Bit2 is known to be clear inside this block, so the XOR sets it. This makes the
				// reset run once until something clears Bit2 again.
				if ((State.Index & __global.Visuelemsdatetime.DateTimeMasks.Bit2) == 0) { 
					State.Index = (short) ((State.Index ^ __global.Visuelemsdatetime.DateTimeMasks.Bit2) & 0xFF);
					State.SelectedItem = -1;
					State.IsReadOnly = false;
					State.Style = 0;
					// This Delay value is what RefreshCellTexts later passes to FormatSegmentText.
					State.Delay = 29;
					State.IsEnabled = false;
				}
			}
			return result;
		}
		/// <summary>
		/// Writes formatted text into each single-character cell, one segment after another. A
		/// separate segment counter advances only on such cells, so the n-th matching cell receives
		/// segment n. It always returns false.
		/// </summary>
		public virtual bool RefreshCellTexts(SystemTimeDateValues dateTime, int year, int month, IGlobalContext GlobalContext)
		{
			dateTime = (SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);

			bool result = false;
			short index = 0;
			short last = 0;
			short segmentIndex = 0;

			// When the dropdown is visible the last column is left out. For example, Column 5
			// loops over cells 0 to 3 instead of 0 to 4. When Column is 0 or 1, last is negative
			// and the loop does not run.
			if (Style.Dropdown.IsVisible) { 
				last = (short) (Column - 2);
			} else { 
				last = (short) (Column - 1);
			}
			for (index = 0; index <= last; index++) { 

				if (Cells[index].Length == 1) { 
					ShortWrapper segmentWidth = new ShortWrapper((short) 0);
					__Predefined.__IecString text;

					text = DataSource.FormatSegmentText(dateTime, year, month, State.Delay, __Predefined.__ConversionFunctions.INT_TO_SINT(segmentIndex), segmentWidth, GlobalContext);
					Cells[index].Text.__MOVE(text);
					// If the formatter returns an empty string, the cell shows QuestionMarkText
					// instead of staying blank.
					if (Cells[index].Text.Equals("")) { 
						Cells[index].Text.__MOVE(__GlobalContext.QuestionMarkText);
					}
					segmentIndex++;
				}
			}
			return result;
		}
		/// <summary>
		/// Maps the cell to its segment and decides by the segment code whether the cell text is a
		/// number. Codes in the second group are parsed as an unsigned value and cut to 16 bits, so
		/// text "12" gives 12. The first group and every other code give 0, and so does a cell with
		/// no segment (-1).
		/// </summary>
		public virtual int ParseCellValue(short cellIndex, IGlobalContext GlobalContext)
		{
			int result = 0;
			short segment = 0;

			segment = CountSelectedSegments(cellIndex, GlobalContext);
			if (segment == -1) { 
				return result;
			}
			if (DataSource.Segments[segment].code == 42 || DataSource.Segments[segment].code == 41 || DataSource.Segments[segment].code == 47 || DataSource.Segments[segment].code == 46 || DataSource.Segments[segment].code == 71 || DataSource.Segments[segment].code == 72) { 
				result = 0;
			} else if (DataSource.Segments[segment].code == 44 || DataSource.Segments[segment].code == 43 || DataSource.Segments[segment].code == 40 || DataSource.Segments[segment].code == 45 || DataSource.Segments[segment].code == 49 || DataSource.Segments[segment].code == 48 || DataSource.Segments[segment].code == 52 || DataSource.Segments[segment].code == 51 || DataSource.Segments[segment].code == 50 || DataSource.Segments[segment].code == 63 || DataSource.Segments[segment].code == 62 || DataSource.Segments[segment].code == 61 || DataSource.Segments[segment].code == 60 || DataSource.Segments[segment].code == 68 || DataSource.Segments[segment].code == 67 || DataSource.Segments[segment].code == 70 || DataSource.Segments[segment].code == 69 || DataSource.Segments[segment].code == 64 || DataSource.Segments[segment].code == 65 || DataSource.Segments[segment].code == 66) { 
				result = __Predefined.__ConversionFunctions.STRING_TO_UINT(Cells[cellIndex].Text) & 0xFFFF;
			}
			return result;
		}
		/// <summary>
		/// Sets or clears Bit1 of State.Index, the bit that IsDropdownOpen tests. The "&amp; 0xFF"
		/// keeps the flags in one byte. It always returns false.
		/// </summary>
		public virtual bool SetDropdownOpen(bool open, IGlobalContext GlobalContext)
		{
			__GlobalContext	__global = (__GlobalContext) GlobalContext;

			bool result = false;

			if (open) { 
				State.Index = (short) ((State.Index | __global.Visuelemsdatetime.DateTimeMasks.Bit1) & 0xFF);
			} else { 
				State.Index = (short) ((State.Index & ~__global.Visuelemsdatetime.DateTimeMasks.Bit1) & 0xFF);
			}
			return result;
		}
		/// <summary>
		/// The footer slots are released first, then the client handle, and the data source tokens
		/// are updated last. It always returns false.
		/// </summary>
		public virtual bool SetActive(bool active, IGlobalContext GlobalContext)
		{
			__GlobalContext	__global = (__GlobalContext) GlobalContext;

			bool result = false;

			// The client handle is released and then set back to -1, so a later SetClientData
			// finds it equal to -1 and skips its initialisation block.
			Host.Footer.ReleaseSlots(active, GlobalContext);
			if (ClientHandle != -1) { 
				__global.Visuelembase.Commands.Pump.Release(ClientHandle, GlobalContext);
				ClientHandle = -1;
			}
			DataSource.UpdateTokens(active, GlobalContext);
			return result;
		}
		/// <summary>
		/// Returns false for every event while the dropdown is closed. While it is open, the three
		/// listed kinds return true at once. Mouse events are tested against the footer rectangle,
		/// and a hit passes the event to the footer and may move the shown date.
		/// </summary>
		public virtual bool IsRefVisible(VisuEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext) GlobalContext;
			bool result = false;
			cmpvisuhandler.VisuPoint point;

			if (IsDropdownOpen(GlobalContext)) { 
				if (visuEvent.Source == __global.Cmpvisuhandler.EventKind.awh) { 
					result = true;
					return result;
				}

				if ((visuEvent.Source == __global.Cmpvisuhandler.EventKind.bvf) | (visuEvent.Source == __global.Cmpvisuhandler.EventKind.bvg)) { 
					result = true;
					return result;
				}

				if ((visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseDown) | (visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseUp) | (visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseMove)) { 
					// The event point is resolved through ChartMath before the hit test, so the
					// test against the footer position uses the resolved coordinates.
					point = __global.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
					point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
					if (__global.Visuelemsdatetime.IsPointInRect(point, Host.Footer.Position, GlobalContext)) { 
						// CurrentValue is refreshed before the footer handles the event, and it is
						// cut to 16 bits.
						CurrentValue = __Predefined.__ConversionFunctions.INT_TO_UINT(GetCurrentValue(GlobalContext)) & 0xFFFF;
						result = Host.Footer.HandleInput(visuEvent, GlobalContext);
						Data.InputData.IsEnabled = true;

						// For these four style values, a footer selection becomes the new date. A
						// Year of 0 counts as no selection, and a date equal to the one already
						// shown changes nothing.
						if (State.Style == 18 || State.Style == __global.Visuelembase.VariableNames.ScalarCodeThirtyThree || State.Style == 20 || State.Style == __global.Visuelembase.VariableNames.ScalarCodeThirtyFour) { 
							SystemTimeDateValues selected = Host.Footer.GetSelectedDateInfo(GlobalContext);
							if (selected.Year != 0) { 
								if (selected.Year != State.TimerState.Year || selected.Month != State.TimerState.Month || selected.Day != State.TimerState.Day) { 
									if (Host.Footer.IsActiveFlag(GlobalContext)) { 
										IsVisible(GlobalContext);
										// Column - 1 is the index of the last column.
										State.SelectedItem = (short) (Column - 1);
										FillDateTimeStruct(selected, GlobalContext);
										// TimerState is written before RefreshCellTexts and
										// UpdateDisplay because both read it.
										State.TimerState.Day = selected.Day & 0xFFFF;
										State.TimerState.DayOfWeek = selected.DayOfWeek & 0xFFFF;
										State.TimerState.DayOfYear = selected.DayOfYear & 0xFFFF;
										State.TimerState.Month = selected.Month & 0xFFFF;
										State.TimerState.Year = selected.Year & 0xFFFF;
										RefreshCellTexts(State.TimerState, State.Year, State.Month, GlobalContext);
										UpdateDisplay(State.TimerState, State.Year, State.Month, GlobalContext);
										if (IsReadOnly) { 
											RequestFocusRedraw(GlobalContext);
										}
									}
								}
							}
						} else if (visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseDown) { 
							if (Host.Footer.IsActiveFlag(GlobalContext)) { 
								IsVisible(GlobalContext);
								if (IsReadOnly) { 
									RequestFocusRedraw(GlobalContext);
								}
								State.SelectedItem = (short) (Column - 1);
							}
						}
					} else { 
						// A press outside the footer ends input handling and reports the event as
						// handled. A later release reports handled only once, by clearing IsDirty.
						if (visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseDown) { 
							IsVisible(GlobalContext);
							__global.Visuelembase.EndInputHandling(true, visuEvent, Data, this, GlobalContext);
							if (IsReadOnly) { 
								RequestFocusRedraw(GlobalContext);
							}
							State.SelectedItem = (short) (Column - 1);
							result = true;
						} else if (visuEvent.Source == __global.Cmpvisuhandler.EventKind.MouseUp) { 
							if (State.IsDirty) { 
								result = true;
								State.IsDirty = false;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The result defaults to LevelOne. For any action other than StatusNine and StatusSixteen,
		/// the result comes from HandleNavigation.
		/// </summary>
		public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState state, VisualElementState previousState, long action, long parameter, short[] values, IVisualElementIEC element, short x, short y, short flags, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext) GlobalContext;
			long result = 0;

			result = __global.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
			if (action != __global.Visuelembase.Constants.StatusNine && action != __global.Visuelembase.Constants.StatusSixteen) { 
				result = HandleNavigation(clientData, state, previousState, action, parameter, x, y, flags, GlobalContext) & 0xFFFFFFFF;
			}
			return result;
		}

		/// <summary>
		/// Returns the number of days in the month, using the Gregorian leap-year rule for
		/// February. A month outside 1 to 12 gives 0. For example, year 400 gives 29 for February,
		/// year 300 gives 28 (a multiple of 100 but not of 400), and year 8 gives 29.
		/// </summary>
		public virtual short GetDaysInMonth(int year, int month, IGlobalContext GlobalContext)
		{
			short days = 0;
			short yearValue = 0;

			if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12) { 
				days = 31;
			} else if (month == 4 || month == 6 || month == 9 || month == 11) { 
				days = 30;
			} else if (month == 2) { 
				yearValue = __Predefined.__ConversionFunctions.UINT_TO_INT(year);
				if (yearValue % 400 == 0 || (yearValue % 4 == 0 && yearValue % 100 != 0)) { 
					days = 29;
				} else { 
					days = 28;
				}
			}
			return days;
		}

		public virtual bool IsDropdownOpen(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext) GlobalContext;

			return (State.Index & __global.Visuelemsdatetime.DateTimeMasks.Bit1) != 0;
		}

		/// <summary>
		/// The surrounding rectangle goes into Handler, and Right and Bottom are both fixed at 1.
		/// </summary>
		public virtual ControlState CreateBoundingRect(IGlobalContext GlobalContext)
		{
			ControlState bounds = new ControlState(GlobalContext);

			bounds.Handler = (VisuRectangle) GetCompleteSurroundingRect(GlobalContext);
			bounds.Right = 1;
			bounds.Bottom = 1;
			return bounds;
		}

		/// <summary>
		/// Moves the two state arrays into the Styles part of Data.InputData with
		/// __ArrayCopy.__MOVE. It always returns false.
		/// </summary>
		public virtual bool CopyStateArrays(IGlobalContext GlobalContext)
		{
			bool result = false;

			__Predefined.__ArrayCopy.__MOVE(State.Items, Data.InputData.Styles.ClientIds, GlobalContext);
			__Predefined.__ArrayCopy.__MOVE(State.ItemStates, Data.InputData.Styles.DialogSlots, GlobalContext);
			return result;
		}

		/// <summary>
		/// Only a dialog result of 1 enables the state. Any other result leaves IsEnabled as it
		/// was.
		/// </summary>
		public virtual void LayoutDialog(IVisualisationDialogIEC dialog, ClientData2 clientData, IGlobalContext GlobalContext)
		{
			short dialogResult = 0;

			dialogResult = dialog.GetResult(GlobalContext);
			if (dialogResult == 1) { 
				State.IsEnabled = true;
			}
		}

		/// <summary>
		/// Invalidates the element's screen area only when an update is required and the update
		/// counter differs from the value stored in State.Value. It always returns false.
		/// </summary>
		public override bool GetUpdateRects(short cause, IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext) GlobalContext;
			bool result = false;
			ChildSlots slots = new ChildSlots(GlobalContext);
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			VisuRectangle clipRect = new VisuRectangle(GlobalContext);
			bool hasClip = false;
			long counter = 0;
			VisuRectangle footerRect = new VisuRectangle(GlobalContext);
			bool hasTransform = false;
			ZoomableElement savedTransform = new ZoomableElement(GlobalContext);

			if (__global.Visuelembase.IsUpdateRequired(cause, __global.Visuelembase.Commands.Counter, GlobalContext)) { 
				counter = GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
				if (counter != State.Value) { 
					// A clip rectangle is used only when DrawElementHandle reports one. In that
					// case the element rectangle is cut down to the intersection before
					// invalidation.
					if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) { 
						hasClip = true;
					}
					__global.Visuelembase.ShapeToRectangle(Position, slots, GlobalContext);
					rect = __global.Visuelembase.RegionToRect(slots, GlobalContext);
					// The element rectangle is built from the position shape, adjusted by
					// DeflateRect with -2 as its last two arguments, and then transformed.
					__global.Visuelembase.DeflateRect(rect, 0, 0, -2, -2, GlobalContext);
					Data.GlobalData.ChartMath.TransformRect(rect, GlobalContext);
					if (hasClip) { 
						rect = __global.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
					}
					Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
					if (Style.Dropdown.IsVisible) { 
						footerRect = (VisuRectangle) Host.Footer.GetSurroundingRect(GlobalContext);
						// While the footer rectangle is transformed, the transform from
						// State.Element is installed and the earlier context is put back
						// afterwards. If the matrix had no transform, savedTransform is still the
						// newly created object, and that is what gets restored.
						hasTransform = State.Element.HasTransform(GlobalContext);
						if (hasTransform) { 
							if (Data.GlobalData.ChartMath.Matrix.HasTransform(GlobalContext)) { 
								savedTransform = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
							}
							Data.GlobalData.ChartMath.CloneSummary(State.Element, GlobalContext);
						}
						Data.GlobalData.ChartMath.TransformRect(footerRect, GlobalContext);
						Data.GlobalData.Canvas.Invalidate(footerRect, GlobalContext);
						if (hasTransform) { 
							Data.GlobalData.ChartMath.CloneSummary(savedTransform, GlobalContext);
						}
					}
					// The counter is stored only after invalidation, so the next call with the
					// same counter skips all of this work.
					State.Value = counter & 0xFFFFFFFF;

					// If the rectangle has moved or changed size, the old one is invalidated too,
					// so the area the element left is redrawn. The new rectangle is then kept for
					// the next comparison.
					if (!__global.Visuelembase.RectsEqual(State.Handler, rect, GlobalContext)) { 
						Data.GlobalData.Canvas.Invalidate(State.Handler, GlobalContext);
					}
					State.Handler = (VisuRectangle) rect.__getDeepCopy(GlobalContext);
				}
				// This copy runs whenever an update is required, even when the counter has not
				// changed.
				__global.Visuelemsdatetime.DateTimeReference2 = __global.Visuelemsdatetime.DateTimeReference1;
				return result;
			}
			return result;
		}
	}
}
