/*
 * Lays out one column of an alarm table and hands out the on-screen rectangles of its cells.
 * LayoutRows is the step that sets things up. From the column's left edge and width it sets
 * Bounds.Priority and Bounds.Level as the left and right x edges, clipping them at a maximum right
 * edge. It fills Bounds.Header with the header rectangle and fills Bounds.Elements with one
 * rectangle per row, each a copy of the header shifted down. GetRowElement later either returns
 * one of those stored rectangles or builds one in CellElement, for rows of variable height or
 * beyond the precomputed range. ClientData links the column to its list control, whose scroll and
 * drag state shifts the rectangles.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmTableColumn
	{
		/// <summary>
		/// Holds the computed geometry: Priority and Level are the left and right x edges, Header
		/// is the header rectangle, and Elements holds the per-row rectangles.
		/// </summary>
		public AlarmElementBlock Bounds;

		/// <summary>
		/// -1 is the value that means no client data is registered; both ReleaseClientData and
		/// Initialize branch on it.
		/// </summary>
		public int ClientDataHandle;

		/// <summary>
		/// Starts as null and is set only through SetClientData. LayoutRows, CreateScrolledElement
		/// and GetRowElement all dereference it.
		/// </summary>
		public AlarmListElement ClientData;

		/// <summary>
		/// Scratch rectangle that GetRowElement rebuilds and returns, so the caller sees it change
		/// on the next call.
		/// </summary>
		public ChildSlots CellElement;

		/// <summary>
		/// Column width in pixels, added to the left edge in LayoutRows; defaults to 20.
		/// </summary>
		public short Width2;

		public bool IsSelected;

		public short DataType2;

		public short TextAlignment2;

		public AlarmTableColumn(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.ResetState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			this.Bounds = new AlarmElementBlock((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			this.ClientDataHandle = -1;
			this.ClientData = null;
			this.CellElement = new ChildSlots((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			this.Width2 = (short) 20;
			this.IsSelected = false;
			this.DataType2 = (short) 0;
			this.TextAlignment2 = (short) 1;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			AlarmTableColumn _tmp_ddh = new AlarmTableColumn(GlobalContext);
			_tmp_ddh.__MOVE((object) this, (IGlobalContext) GlobalContext);
			return _tmp_ddh;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmTableColumn visu_element__alarm_table_column_actuals = (AlarmTableColumn) obj;
			this.Bounds = visu_element__alarm_table_column_actuals.Bounds;
			this.ClientDataHandle = visu_element__alarm_table_column_actuals.ClientDataHandle;
			this.ClientData = visu_element__alarm_table_column_actuals.ClientData;
			// Bounds and ClientData stay shared with the source, while CellElement gets its own
			// copy, so scratch changes in GetRowElement on the copy do not reach the source.
			this.CellElement = (ChildSlots) ((ChildSlots) visu_element__alarm_table_column_actuals.CellElement).__getDeepCopy(GlobalContext);
			this.Width2 = visu_element__alarm_table_column_actuals.Width2;
			this.IsSelected = visu_element__alarm_table_column_actuals.IsSelected;
			this.DataType2 = visu_element__alarm_table_column_actuals.DataType2;
			this.TextAlignment2 = visu_element__alarm_table_column_actuals.TextAlignment2;
		}

		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			return return_value;
		}

		public virtual bool ReleaseClientData(bool inCopyCode, IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// Nothing is released while copy code runs, and nothing is released when no handle is
			// held (-1).
			if(!(bool) inCopyCode)
			{
				if(!((int) this.ClientDataHandle == (int) -1))
				{
					// The second argument is true only when EventFlags.Priority is above 0.
					// Afterwards the handle is stored as 0.
					_GC.Visuelembase.Commands.Pump.SetItem((int) this.ClientDataHandle, (bool) ((int) 0 < (int) _GC.Visuelembase.EventFlags.Priority), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
					this.ClientDataHandle = (int) 0;
				}
			}
			return return_value;
		}

		public virtual short LayoutRows(bool showHeader, ChildSlots parentRect, short left, short rowHeight, short maxRight, BoolWrapper clipped, IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			short return_value = (short) 0;
			short __0ACT18 = (short) 0;
			short top = (short) 0;
			short row = (short) 0;
			short rowTop = (short) 0;
			short headerRows = (short) 0;
			short headerHeight = (short) 0;
			// Positions are local to the parent until the parent offset is added further down.
			this.Bounds.Priority = (short) left;
			this.Bounds.Level = (short) ((int) left + (int) this.Width2);
			// & does not short-circuit, so ClientData.ListControl is read even when the column
			// fits, and ClientData must be set before LayoutRows runs. For example, with left 100,
			// Width2 20 and maxRight 110 while not dragging, Level starts at 120 and clipped is
			// set.
			if((bool) ((int) this.Bounds.Level > (int) maxRight & !(bool) this.ClientData.ListControl.IsDragging))
			{
				clipped.value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TRUE;
				// The right edge is clamped to maxRight only while Commands.IsRunning is false;
				// otherwise the clipped column keeps its full width and only the flag is raised.
				if(!(bool) _GC.Visuelembase.Commands.IsRunning)
				{
					this.Bounds.Level = (short) maxRight;
				}
			}
			__0ACT18 = (short) this.Bounds.Level;
			// The return value is the local right edge before the parent offset, either 120 or 110
			// in the example, so the caller can start the next column there.
			return_value = (short) __0ACT18;
			// Both edges move by the parent's top-left X. With a parent X of 10, the example
			// becomes Priority 110 and Level 130, or 120 if clamped.
			this.Bounds.Priority = (short) ((int) this.Bounds.Priority + (int) parentRect.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X);
			this.Bounds.Level = (short) ((int) this.Bounds.Level + (int) parentRect.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X);
			// The header starts one pixel below the parent's top edge.
			top = (short) ((int) parentRect.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y + (int) (short) 1);
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X = (short) this.Bounds.Priority;
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].X = (short) this.Bounds.Priority;
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].X = (short) this.Bounds.Level;
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].X = (short) this.Bounds.Level;
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y = (short) top;
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].Y = (short) top;
			if((bool) showHeader)
			{
				// With no header its height stays 0, so the first data row starts right at top.
				headerHeight = (short) rowHeight;
			}
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].Y = (short) ((int) top + (int) headerHeight);
			this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].Y = (short) ((int) top + (int) headerHeight);
			if((bool) showHeader)
			{
				headerRows = (short) (short) 1;
			}
			row = (short) (short) 0;
			// The loop is inclusive of DefaultPriority, so Elements must have at least
			// DefaultPriority + 1 slots.
			while(!((int) row > (int) _GC.Visuelemsalarm.AlarmSortConstants.DefaultPriority))
			{
				// Each row starts as a separate copy of the header, which brings along its x
				// edges, so that changing one row does not move the others.
				this.Bounds.Elements[(int) row] = (ChildSlots) ((ChildSlots) this.Bounds.Header.__getDeepCopy(GlobalContext));
				// headerRows skips one row height when a header is shown. For example, with top
				// 51, rowHeight 20 and a header, row 0 spans 71 to 91 and row 1 spans 91 to 111;
				// without a header, row 0 spans 51 to 71.
				rowTop = (short) ((int) top + ((int) row + (int) headerRows) * (int) rowHeight);
				this.Bounds.Elements[(int) row].Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y = (short) rowTop;
				this.Bounds.Elements[(int) row].Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].Y = (short) rowTop;
				this.Bounds.Elements[(int) row].Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].Y = (short) ((int) rowTop + (int) rowHeight);
				this.Bounds.Elements[(int) row].Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].Y = (short) ((int) rowTop + (int) rowHeight);
				row++;
			}
			return return_value;
		}

		public virtual bool IsWithinBounds(short x, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// Both edges are inclusive: with Priority 110 and Level 130, x = 130 is inside and x =
			// 131 is not. The result is only meaningful after LayoutRows.
			return_value = (bool) ((int) this.Bounds.Priority <= (int) x & (int) x <= (int) this.Bounds.Level);
			return return_value;
		}

		public virtual bool GetCellVisibility(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			bool __0ACT19 = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// When Bounds is the context's NullObject the cell counts as not visible; otherwise
			// the result is Bounds.IsEnabled.
			if(!((object) this.Bounds == _GC.Visuelembase.Constants2.NullObject))
			{
				__0ACT19 = (bool) this.Bounds.IsEnabled;
			}
			return_value = (bool) __0ACT19;
			return return_value;
		}

		public virtual bool CanFocus(IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// Always FALSE; this column never takes focus.
			return return_value;
		}

		public virtual ChildSlots CreateScrolledElement(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			ChildSlots return_value = new ChildSlots(GlobalContext);
			ChildSlots rect = new ChildSlots(GlobalContext);
			short offsetX = (short) 0;
			// The two instances allocated above are replaced. Working on a copy of Header leaves
			// the stored header rectangle unchanged.
			rect = (ChildSlots) ((ChildSlots) this.Bounds.Header.__getDeepCopy(GlobalContext));
			offsetX = (short) this.ClientData.ListControl.Header.X;
			// All four corners move left by the list control's Header.X.
			rect.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X = (short) ((int) rect.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X - (int) offsetX);
			rect.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].X = (short) ((int) rect.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].X - (int) offsetX);
			rect.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].X = (short) ((int) rect.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].X - (int) offsetX);
			rect.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].X = (short) ((int) rect.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].X - (int) offsetX);
			if((bool) this.ClientData.ListControl.IsDragging)
			{
				_GC.Visuelembase.Br(rect, (short) (-((int) (short) this.ClientData.Layout.Mode)), (short) (short) 0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			}
			// The copy is copied once more before it is returned, so the caller gets a rectangle
			// that is independent of any state kept here.
			return_value = (ChildSlots) ((ChildSlots) rect.__getDeepCopy(GlobalContext));
			return return_value;
		}

		public virtual bool SetCellVisibility(bool visible, IGlobalContext GlobalContext)
		{
			bool return_value = (bool) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.FALSE;
			// Bounds must already exist; __init always allocates it.
			this.Bounds.IsEnabled = (bool) visible;
			return return_value;
		}

		public virtual void SetClientData(ClientData2 clientData, AlarmListElement listElement, IGlobalContext GlobalContext)
		{
			if(!((int) this.ClientDataHandle == (int) -1))
			{
			}
			// Only listElement is kept; the clientData argument and the handle test above have no
			// effect.
			this.ClientData = (AlarmListElement) listElement;
		}

		public virtual short GetRightEdge(IGlobalContext GlobalContext)
		{
			short return_value = (short) 0;
			short __0ACT20 = (short) 0;
			// This is the absolute right edge, parent offset included, as left by the last
			// LayoutRows call.
			__0ACT20 = (short) this.Bounds.Level;
			return_value = (short) __0ACT20;
			return return_value;
		}

		public virtual short GetLeftEdge(IGlobalContext GlobalContext)
		{
			short return_value = (short) 0;
			short __0ACT21 = (short) 0;
			__0ACT21 = (short) this.Bounds.Priority;
			return_value = (short) __0ACT21;
			return return_value;
		}

		public virtual void Finish(IGlobalContext GlobalContext)
		{
		}

		public virtual void Initialize(IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			if(!((int) this.ClientDataHandle == (int) -1))
			{
			}
			else
			{
				// A handle of -1 is replaced with 0, and an existing handle is left as it is.
				this.ClientDataHandle = (int) 0;
				if((int) this.ClientDataHandle == (int) -1)
				{
					_GC.Visuelembase.LogMessage(new __IecString(78, "Visu.VisuFbAlarmTableColumn.Initialize: Registering clientspecific data failed"), (short) _GC.Cmplog.EventFlags.FlagC, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
				}
			}
		}

		public virtual ChildSlots GetRowElement(short rowIndex, short rowHeight, bool variableHeight, IAlarmTableData tableData, int firstRow, short originX, short alignment, IGlobalContext GlobalContext)
		{
			__GlobalContext _GC = (__GlobalContext) GlobalContext;
			ChildSlots return_value = null;
			short row = (short) 0;
			short top = (short) 0;
			short height = (short) 0;
			short offset = (short) 0;
			short shift = (short) 0;
			short lineCount = (short) 0;
			if((bool) variableHeight)
			{
				// In variable-height mode the cell is rebuilt from a copy of the header on each
				// call, so its x edges come from the header.
				this.CellElement = (ChildSlots) ((ChildSlots) this.Bounds.Header.__getDeepCopy(GlobalContext));
				if((int) rowIndex > (int) (short) 0)
				{
					row = (short) (short) 0;
					while((int) row <= (int) (short) ((int) rowIndex - (int) (short) 1))
					{
						// Only the low 8 bits of the line count are kept before the count is
						// widened with USINT_TO_INT; a count of 300 becomes 44.
						lineCount = (short) ((int) _GC.Visuelemsalarm.GetAlarmRowLineCount((IAlarmTableData) tableData, (int) (short) row, (int) firstRow, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext) & 255);
						// The offset adds up the heights of every row before rowIndex. For
						// example, with rowHeight 20 and rows 0 and 1 having 1 and 2 lines, the
						// offset is 20 + 40 = 60.
						offset = (short) (int) ((int) offset + (int) (rowHeight * (short) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT((byte) lineCount)));
						row++;
					}
				}
				lineCount = (short) ((int) _GC.Visuelemsalarm.GetAlarmRowLineCount((IAlarmTableData) tableData, (int) (short) rowIndex, (int) firstRow, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext) & 255);
				// The cell's own height is its line count times rowHeight; 3 lines at 20 gives 60.
				height = (short) (rowHeight * (short) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT((byte) lineCount));
				// Rows start below the header's bottom edge. In the example, a header bottom of 71
				// puts row 2 at 131 before the list control's Y is added.
				top = (short) ((int) this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].Y + (int) offset);
				if(!((object) this.ClientData == _GC.Visuelembase.Constants2.NullObject))
				{
					shift = (short) this.ClientData.ListControl.Header.X;
				}
				// ClientData is dereferenced here whether or not the NullObject test above passed,
				// so it must be set.
				top = (short) (top + (short) this.ClientData.ListControl.Header.Y);
				if((bool) this.ClientData.ListControl.IsDragging)
				{
					// While dragging, the top is based on ListControl.HoverColumn rather than on
					// the header, and the offset of the rows above is still applied.
					top = (short) ((int) this.ClientData.ListControl.HoverColumn + (int) offset);
				}
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X = (short) ((int) this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X - (int) shift);
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].X = (short) ((int) this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].X - (int) shift);
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].X = (short) ((int) this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].X - (int) shift);
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].X = (short) ((int) this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].X - (int) shift);
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y = (short) top;
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].Y = (short) top;
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].Y = (short) ((int) top + (int) height);
				this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].Y = (short) ((int) top + (int) height);
				return_value = (ChildSlots) this.CellElement;
			}
			else
			{
				if(!((int) rowIndex > (int) _GC.Visuelemsalarm.AlarmSortConstants.DefaultPriority))
				{
					// Rows within the range laid out by LayoutRows get the stored rectangle
					// itself, not a copy, so any change the caller makes is written into the
					// layout.
					return_value = (ChildSlots) this.Bounds.Elements[(int) rowIndex];
				}
				else
				{
					this.CellElement = (ChildSlots) ((ChildSlots) this.Bounds.Header.__getDeepCopy(GlobalContext));
					// Beyond the precomputed range, the row is placed rowIndex + 1 row heights
					// below the header's top, assuming one header row. The list control's Y is
					// then subtracted, where the variable-height branch adds it. These rows keep
					// the header's x edges without the horizontal shift.
					top = (short) ((int) this.Bounds.Header.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y + (rowIndex + (short) 1) * (int) rowHeight);
					top = (short) ((int) top - (int) (short) this.ClientData.ListControl.Header.Y);
					this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].Y = (short) top;
					this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopRight].Y = (short) top;
					this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomLeft].Y = (short) ((int) top + (int) rowHeight);
					this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerBottomRight].Y = (short) ((int) top + (int) rowHeight);
					return_value = (ChildSlots) this.CellElement;
				}
			}
			// While dragging, the returned rectangle is passed to Br with a horizontal amount that
			// depends on alignment.
			if((bool) this.ClientData.ListControl.IsDragging)
			{
				if((int) alignment == (int) (short) 1)
				{
					// Alignments 1 and 0 give the same shift: the negated ClientData.Layout.Mode.
					shift = (short) (-((int) (short) this.ClientData.Layout.Mode));
				}
				else if((int) alignment == (int) (short) 2)
				{
					shift = (short) (short) 0;
				}
				else if((int) alignment == (int) (short) 3)
				{
					// Alignment 3 shifts the cell so that its left edge lands on originX.
					shift = (short) ((int) originX - (int) this.CellElement.Items[(int) _GC.Visuelembase.Constants2.CornerTopLeft].X);
				}
				else if((int) alignment == (int) (short) 0)
				{
					shift = (short) (-((int) (short) this.ClientData.Layout.Mode));
				}
				else
				{
				}
				_GC.Visuelembase.Br(return_value, (short) shift, (short) (short) 0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
			}
			return return_value;
		}

	}
}
