/*
 * Drives an alarm table element: it maps the visible row window (first visible row through
 * vertical offset) onto alarms fetched through the IAlarmScroller view of GetTableData, and
 * invalidates regions of the base element for rows that need repainting. Behavior.Values holds one
 * 32-bit checksum per visible slot, bounded by ClientDataCount: UpdateRowChecksums only stores
 * them, while RefreshAlarmStates compares and then stores them, so a baseline taken first makes
 * later refreshes report only newer changes. CallData is one shared call-parameter object that
 * Initialize and ComputeAlarmChecksum overwrite before each ElementCall through GetComplexCall.
 * SaveLayoutState writes SelectionState.RowState, and RebuildRowHighlights later reads its
 * Severity field back.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class 
		AlarmElement
		: 
		visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, visuelembase.ISubscriber, visuelembase.IElementLayoutHandler, IAlarmView, visuelembase.IElementArrayProvider, global::PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, visuelembase.IFlagSource, visuelembase.IAlarmScrollable
	{
		/// <summary>
		/// Slot index currentIndex starts at 0 and follows visuRow across the visible window; each
		/// slot is resolved with TryScrollTo/GetAlarmAt relative to the first visible row. A
		/// changed slot has its cells invalidated and its checksum saved. skipRedraw works both
		/// ways: if the caller passes it as true, no cells are invalidated; if it becomes true
		/// here, it stays true for every later slot and is seen by the caller.
		/// </summary>
		public virtual void RefreshAlarmStates( global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper skipRedraw,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			visuelembase.ChildSlots visuElmt;
			cmpvisuhandler.VisuRectangle ReturnStruct;
			int visuRow;
			short visuCol;
			short currentIndex;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 MetaObject;
			long cksum;
			bool changed;
			IAlarmTableData alarmdt;
			IAlarmScroller ah;
			bool isFocusedAndRow;
			alarmdt = GetTableData(GlobalContext);
			ah = alarmdt as IAlarmScroller;
			isFocusedAndRow = false;
			// The table data must also implement IAlarmScroller; if it does not, the method does
			// nothing at all.
			if (!((alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))&!((ah == OwnGlobalContext.Visuelembase.Constants2.NullObject)))
			{
				if (Behavior.Values != OwnGlobalContext.Visuelembase.Constants2.NullObject)
				{
					if (alarmdt.HasAlarms(GlobalContext))
					{
						currentIndex = (short)(0);
						// Example: first visible row 10 and vertical offset 14 give five passes,
						// with currentIndex 0 to 4. If the offset is below the first visible row,
						// the loop body never runs.
						visuRow = Rows.__getFirstVisibleRow2(GlobalContext);
						while (visuRow <= Rows.GetVerticalOffset(GlobalContext))
						{
							// if we have an alarm at the given position
							if (ah.TryScrollTo(currentIndex, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext))
							{
								MetaObject = ah.GetAlarmAt(currentIndex, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
								
								// TEST CHECKSUM
								cksum = ((long)(ComputeAlarmChecksum(MetaObject, GlobalContext)) & (long)(0xFFFFFFFF));
								
								// The 0xFFFFFFFF mask keeps the value comparable with the stored
								// checksums, which are masked the same way when saved. The &&
								// stops Behavior.Values from being indexed at or beyond
								// ClientDataCount, so slots past that count are never reported as
								// changed.
								changed = (currentIndex < ClientDataCount) && ((Behavior.Values[currentIndex]) != cksum);
								if (changed)
								{
									isFocusedAndRow = true;
									// Once IsAcknowledged is true for any changed slot, redrawing
									// is suppressed for the rest of this call.
									if (IsAcknowledged(GlobalContext))
									{
										skipRedraw.value = true;
									}
									if (skipRedraw.value == false)
									{
										// Walks columns from Rows.GetSelectedRow up to RowCount-1
										// and invalidates only cells that IsRowVisible accepts.
										// Each cell region is shifted by GetRegionOffset before it
										// becomes a rectangle.
										for (visuCol = Rows.GetSelectedRow(GlobalContext); visuCol <= ((short)((RowCount - (short)(1)))); visuCol++)
										{
											if (IsRowVisible(visuCol, GlobalContext))
											{
												visuElmt = CreateRowBounds(currentIndex, visuCol, (short)0, GlobalContext);
												ReturnStruct = OwnGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(visuElmt, GlobalContext), GlobalContext);
												GetBaseElement(GlobalContext).Invalidate(ReturnStruct, GlobalContext);
											}
										}
									}
								}
								
								// SAVE NEW CHECKSUM
								if ((currentIndex < ClientDataCount) && ((Behavior.Values[currentIndex]) != cksum))
								{
									// The repeated comparison means a checksum that is already
									// stored is not rewritten.
									Behavior.Values[currentIndex] = ((long)(cksum) & (long)(0xFFFFFFFF));
								}
							}
							// The index also advances when TryScrollTo fails, so each slot stays
							// tied to its row position in the window.
							currentIndex = (short)((currentIndex + (short) (1)));
							visuRow++;
						}
					}
					
					// Uses non-short-circuit &, so every operand is evaluated. The notification
					// fires only if at least one slot changed during this call.
					if (((((((!IsEditable(GlobalContext))) & (alarmdt.HasAlarms(GlobalContext)))) & (IsAcknowledged(GlobalContext)))) & (isFocusedAndRow))
					{
						// jump to line if something changes
						NotifyRowChanged(GlobalContext);
					}
				}
			}
		}
		
		/// <summary>
		/// Converts Position into a region, passes (0, 0, -1, -1) to DeflateRegion so that only the
		/// right and bottom edges are adjusted, and returns the resulting rectangle. The rectangle
		/// created on the first assignment is replaced by the one that RegionToRect returns.
		/// </summary>
		public override global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect( global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuRectangle Result;
			global::PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle Result2;
			visuelembase.ChildSlots VisuElmt;
			Result = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			VisuElmt = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			OwnGlobalContext.Visuelembase.ShapeToRectangle(Position, VisuElmt, GlobalContext);
			OwnGlobalContext.Visuelembase.DeflateRegion(VisuElmt, (short)0, (short)0, (short)(-1), (short)(-1), GlobalContext);
			Result = OwnGlobalContext.Visuelembase.RegionToRect(VisuElmt, GlobalContext);
			Result2 = Result;
			return Result2;
		}
		
		/// <summary>
		/// row defaults to offset itself. When paging is enabled, column widths for indexes 0 to
		/// GetSelectedRow-1 are summed until the sum passes offset. Example: widths 30, 40, 50 and
		/// offset 50 give i=0 with a sum of 30 (temp -20), then i=1 with a sum of 70 (temp 20), so
		/// row=1 and rowOffset=40-20=20. If no sum passes offset, row keeps the offset value and
		/// rowOffset is not written.
		/// </summary>
		public virtual void FindRowAtOffset(int offset,global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row,global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowOffset,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short i;
			short temp;
			short j;
			j = (short)(0);
			row.value = __Predefined.__ConversionFunctions.DINT_TO_INT(offset);
			if (IsPagingEnabled(GlobalContext))  
			{
				for (i = (short)(0); i <= (short)((GetSelectedRow(GlobalContext) - (short)(1))); i++) 
				{
					j = (short)(j + GetColumnWidth(i, GlobalContext));
					temp = __Predefined.__ConversionFunctions.DINT_TO_INT(j-offset);
					if (temp > (short)(0)) 
					{
						row.value = i;
						rowOffset.value = (short)( GetColumnWidth(i, GlobalContext)-temp);
						break;
						
					}
				}
				
			}
		}
		
		/// <summary>
		/// Returns Data.GlobalData.ahk unchanged.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetCaption2(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MakeTypeURI;
			MakeTypeURI = Data.GlobalData.ahk;
			return MakeTypeURI;
		}
		
		/// <summary>
		/// Trace: height 50, rowHeight 20 and single-line alarms leave 30, then 10, then -10 after
		/// three alarms; the next pass sets isFound, and i drops from 3 to 2, so the result is 2.
		/// An initial height of 0 or less gives -1, because i is decremented from 0.
		/// </summary>
		public virtual short GetRowsFittingHeight(short height,short rowHeight,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			short result;
			int i;
			bool isFound;
			IAlarmScroller ah;
			IAlarmTableData alarmdt;
			int rowCount;
			result = (short)(0);
			alarmdt = GetTableData(GlobalContext);
			ah = alarmdt as IAlarmScroller;
			i = 0;
			isFound = false;
			if (!((alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))&!((ah == OwnGlobalContext.Visuelembase.Constants2.NullObject)))
			{
				// The loop runs i up to rowCount inclusive, so it can ask for one line count past
				// the last row index.
				rowCount = ah.GetRowCount(GlobalContext);
				// Each alarm subtracts rowHeight times its line span, as reported by GetAlarmRowLineCount, from the
				// remaining height until the height runs out; i is then stepped back one so it
				// counts only alarms that fitted before the height ran out.
				while (((i <= rowCount) & !(isFound)))
				{
					if (height > (short)(0))
					{
						height = (short)((height - (rowHeight * __Predefined.__ConversionFunctions.USINT_TO_INT(OwnGlobalContext.Visuelemsalarm.GetAlarmRowLineCount(alarmdt, i, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext)))));
						i++;
						continue;
					}
					else
					{
						isFound = true;
						i--;
					}
				}
				
				// If the height never runs out within those passes, the result is 0, not the
				// number of alarms that fitted.
				if (isFound)
				{
					result = __Predefined.__ConversionFunctions.DINT_TO_INT(i);
				}
				else
				{
					result = (short)(0);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Runs only while commands are running and a complex call exists. For a non-editable
		/// element it has three phases: a redraw phase that notifies the focused alarm with false;
		/// a layout phase that notifies every at-least-half-visible row with true; and a
		/// pending-redraw phase that does the same for every row. If any phase touched an alarm,
		/// one uzr element call is sent afterwards.
		/// </summary>
		public virtual void ApplyAlarmSelection(bool applyFocus,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			int visuRow;
			int rowNum;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 MetaObject;
			short focusIndex;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance alarmInstance;
			bool changed;
			AlarmTableElementCallParam callParam;
			short top;
			short bottom;
			visuelembase.ChildSlots visuElmt;
			IAlarmScroller ah;
			IAlarmTableData alarmdt;
			bool isFocusedAndRow;
			int focusRow;
			changed = false;
			isFocusedAndRow = false;
			focusRow = 0;
			callParam = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam(GlobalContext);
			if (OwnGlobalContext.Visuelembase.Commands.IsRunning & (GetComplexCall(GlobalContext) != OwnGlobalContext.Visuelembase.Constants2.NullObject))
			{
				alarmdt = GetTableData(GlobalContext);
				ah = alarmdt as IAlarmScroller;
				if (!((alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))&!((ah == OwnGlobalContext.Visuelembase.Constants2.NullObject)))
				{
					if (!(IsEditable(GlobalContext)))
					{
						if (NeedsRedraw(GlobalContext))
						{
							// Reads as (first row is not -1 AND applyFocus) OR selection pending.
							// IsSelectionPending returns false in this class, so only the first
							// operand matters unless an override changes it.
							if ((((!(GetFirstRow(GlobalContext) == (short)(-1))) & (applyFocus))) | (IsSelectionPending(GlobalContext)))
							{
								if (IsSelectionPending(GlobalContext))
								{
									MetaObject = ah.GetAlarmAt(Rows.__getFirstVisibleRow2(GlobalContext),0,GlobalContext);
								}
								else
								{
									// Turns the absolute first row into a window-relative index;
									// for example, row 12 with first visible row 10 gives 2.
									focusIndex = __Predefined.__ConversionFunctions.DINT_TO_INT(GetFirstRow(GlobalContext) - Rows.__getFirstVisibleRow2(GlobalContext));
									MetaObject = ah.GetAlarmAt(focusIndex,Rows.__getFirstVisibleRow2(GlobalContext),GlobalContext);
								}
								NotifyMetaObject(MetaObject,false, GlobalContext);
								alarmInstance = MetaObject as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance;
								if (alarmInstance != null)
								{
									if (!(alarmInstance.GetLabel(GlobalContext).Equals("")))
									{
										alarmInstance.SetAcknowledged(false, GlobalContext);
									}
								}
								changed = true;
								// AdjustScrollPosition runs only after the focused alarm has been
								// notified and its acknowledgement cleared.
								AdjustScrollPosition(GlobalContext);
							}
						}
						
						if (NeedsLayout(GlobalContext))
						{
							// top and bottom bound the visible band that each row's visibility
							// percentage is measured against.
							top = Bounds.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
							bottom = Bounds.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
							if (IsFiltered(GlobalContext))
							{
								// When filtered, the band starts GetLastRow units lower.
								top = (short)(top + GetLastRow(GlobalContext));
							}
							if (Rows.IsColumnScrollBarVisible(GlobalContext) && IsSelectionEnabled(GlobalContext))
							{
								// When the column scroll bar is visible and selection is enabled,
								// the band ends GetAlarmCount units higher.
								bottom = (short)(bottom - GetAlarmCount(GlobalContext));
							}
							// Either value at -1 means there is no usable window, so the layout
							// pass is skipped but the pending-redraw check still runs.
							if (!(Rows.__getFirstVisibleRow2(GlobalContext) == -1) & !(Rows.GetVerticalOffset(GlobalContext) == -1))
							{
								rowNum = 0;
								visuRow = Rows.__getFirstVisibleRow2(GlobalContext);
								while (visuRow <= Rows.GetVerticalOffset(GlobalContext))
								{
									if (ah.TryScrollTo(rowNum, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext))
									{
										visuElmt = CreateRowBounds(__Predefined.__ConversionFunctions.DINT_TO_INT(rowNum),Rows.GetSelectedRow(GlobalContext),(short)0,GlobalContext);
										// Rows less than 50 percent inside top..bottom are skipped
										// entirely, with no notification or acknowledgement.
										if (!(CalculatePercentVisible(top, bottom, visuElmt, GlobalContext) < 50))
										{
											if (!(isFocusedAndRow))
											{
												isFocusedAndRow = true;
												// focusRow is absolute: with first visible row 10
												// and the first qualifying rowNum 1, it is 11. Only
												// the first qualifying row is recorded.
												focusRow = rowNum + Rows.__getFirstVisibleRow2(GlobalContext);
											}
											
											MetaObject = ah.GetAlarmAt(rowNum,Rows.__getFirstVisibleRow2(GlobalContext),GlobalContext);
											NotifyMetaObject(MetaObject,true, GlobalContext);
											
											alarmInstance = MetaObject as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance;
											if (alarmInstance != null)
											{
												if (!(alarmInstance.GetLabel(GlobalContext).Equals("")))
												{
													alarmInstance.SetAcknowledged(true, GlobalContext);
												}
											}
											changed = true;
										}
									}
									rowNum++;
									visuRow++;
								}
								
								// Called even when no row qualified; isFocusedAndRow then tells
								// ScrollRowsIntoView that focusRow is meaningless.
								ScrollRowsIntoView(isFocusedAndRow,focusRow, GlobalContext);
							}
						}
						
						if (HasPendingRedraw(GlobalContext))
						{
							// HasPendingRedraw returns false in this class, so this pass runs only
							// through an override. Alarms are fetched with base 0, which covers
							// the whole list, and focusRow ends as 0 if there is any row.
							for (rowNum = 0; rowNum <= ah.GetRowCount(GlobalContext) - 1; rowNum++)
							{
								MetaObject = ah.GetAlarmAt(rowNum,0,GlobalContext);
								NotifyMetaObject(MetaObject,true, GlobalContext);
								if (!(isFocusedAndRow))
								{
									isFocusedAndRow = true;
									focusRow = rowNum;
								}
								alarmInstance = MetaObject as global::PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance;
								if (alarmInstance != null)
								{
									if (!(alarmInstance.GetLabel(GlobalContext).Equals("")))
									{
										alarmInstance.SetAcknowledged(true, GlobalContext);
									}
								}
								changed = true;
							}
							
							ScrollRowsIntoView(isFocusedAndRow,focusRow, GlobalContext);
						}
						
						if (changed)
						{
							// A fresh AlarmTableElementCallParam is used, so the shared CallData
							// is left untouched.
							callParam.CallType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzr;
							GetComplexCall(GlobalContext).ElementCall(this, Visualisation, callParam, GlobalContext);
						}
					}
					// These three calls run whenever the data and scroller exist, even for an
					// editable element.
					OnDispose(GlobalContext);
					OnDetached(GlobalContext);
					CanDrag(GlobalContext);
				}
			}
		}
		
		/// <summary>
		/// Builds a CharBufferString from fixed arguments and passes it as both origin and target,
		/// and its chars as the buffer, to ReplaceAlarmPlaceholdersConverted, together with the
		/// caption and display text. The return value stays false whatever the replacement does.
		/// </summary>
		public virtual bool BuildAlarmText(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			bool Result;
			stringutils.CharBufferString origin;
			Result = false;
			origin = new stringutils.CharBufferString((int) (0), 29L, GlobalContext);
			
			OwnGlobalContext.Alarmmanager.ReplaceAlarmPlaceholdersConverted(
				origin,
				origin,
				null,
				origin.chars,
				"r",
				0,
				"",
				GetCaption3(GlobalContext),
				GetDisplayText(GlobalContext),
				GlobalContext);
			return Result;
		}
		
		/// <summary>
		/// Returns false in this class.
		/// </summary>
		public virtual bool CanEditAlarms(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool bHotspot;
			bHotspot = false;
			return bHotspot;
		}
		
		/// <summary>
		/// Returns the IsMultiTouchEnabled value only when IsMultitouchWithScrollbars is false;
		/// otherwise it returns false.
		/// </summary>
		public virtual bool CanReceiveInput(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			bool HasMultiLineText;
			bool HasMultiLineText_2;
			HasMultiLineText_2 = false;
			if (!(OwnGlobalContext.Visuelembase.IsMultitouchWithScrollbars(GlobalContext)))
			{
				HasMultiLineText_2 = OwnGlobalContext.Visuelembase.IsMultiTouchEnabled(GlobalContext);
			}
			HasMultiLineText = HasMultiLineText_2;
			return HasMultiLineText;
		}
		
		/// <summary>
		/// Walks the same window and slot mapping as RefreshAlarmStates, but only saves checksums,
		/// with no invalidation or notification. Behavior.Values is null-checked together with the
		/// data and scroller, and slots at or past ClientDataCount are left alone.
		/// </summary>
		public virtual void UpdateRowChecksums(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			int temp;
			short i;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 MetaObject;
			IAlarmTableData alarmdt;
			IAlarmScroller ah;
			long cksum;
			alarmdt = GetTableData(GlobalContext);
			ah = alarmdt as IAlarmScroller;
			if (!((alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))&!((ah == OwnGlobalContext.Visuelembase.Constants2.NullObject))&!((Behavior.Values == OwnGlobalContext.Visuelembase.Constants2.NullObject)))
			{
				if (alarmdt.HasAlarms(GlobalContext))
				{
					i = (short)(0);
					temp = Rows.__getFirstVisibleRow2(GlobalContext);
					// !(temp > offset) is the same as temp <= offset, so the window bounds match
					// RefreshAlarmStates.
					while (!(temp>Rows.GetVerticalOffset(GlobalContext)))
					{
						if (ah.TryScrollTo(i, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext))
						{
							MetaObject = ah.GetAlarmAt(i,Rows.__getFirstVisibleRow2(GlobalContext),GlobalContext);
							if (i<ClientDataCount)
							{
								// SAVE NEW CHECKSUM
								cksum = ((long)(ComputeAlarmChecksum(MetaObject, GlobalContext)) & (long)(0xFFFFFFFF));
								if ((Behavior.Values[i]) != cksum)
								{
									Behavior.Values[i] = ((long)(cksum) & (long)(0xFFFFFFFF));
								}
							}
						}
						i++;
						temp++;
					}
				}
			}
		}
		
		/// <summary>
		/// Stores the alarm stub and the uzj/uzz codes in the shared CallData, issues an element
		/// call, and then reads CallData.DisplayOptions. Its checksum is combined with the alarm's
		/// own checksum through VisuFctAddChecksum and masked to 32 bits. Because CallData is
		/// overwritten, any values that other methods left there are lost.
		/// </summary>
		public virtual long ComputeAlarmChecksum(global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 metaObject,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			long Result;
			long temp1;
			long Offset;
			CallData.AlarmMetaObjectStub = metaObject;
			CallData.CallType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzj;
			CallData.DataType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzz;
			GetComplexCall(GlobalContext).ElementCall(this, Visualisation, CallData, GlobalContext);
			
			Offset = (long)(ComputeChecksum(CallData.DisplayOptions,GlobalContext)) & (long)(0xFFFFFFFF);
			
			temp1 = ((long)(OwnGlobalContext.Visuelembase.VisuFctAddChecksum(metaObject.GetChecksum(GlobalContext),Offset, GlobalContext)) & (long)(0xFFFFFFFF));
			Result = temp1;
			return Result;
		}
		
		public virtual void ClearScratchState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			cmpvisuhandler.VisuRectangle VisuTotalRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
			cmpvisuhandler.VisuRectangle tRct = new cmpvisuhandler.VisuRectangle(GlobalContext);
			cmpvisuhandler.VisuPoint origin = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint offset = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint cellPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuRectangle cellRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
			visuelembase.ControlState controlState = new visuelembase.ControlState(GlobalContext);
		}
		
		/// <summary>
		/// Invalidates a full-width strip for each window slot that matches either the focused row
		/// (window-relative) or the row saved in SelectionState.RowState.Severity (relative to
		/// Rows.GetRowOffsetIndex). Other slots are not touched.
		/// </summary>
		public virtual void RebuildRowHighlights(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			visuelembase.ChildSlots extrada;
			visuelembase.ChildSlots extraValueEm;
			cmpvisuhandler.VisuRectangle pnt;
			short extracounter;
			int firstRow;
			int lastRow;
			int focusedRow;
			IAlarmTableData alarmdt;
			extraValueEm = new visuelembase.ChildSlots(GlobalContext);
			pnt = new cmpvisuhandler.VisuRectangle(GlobalContext);
			alarmdt = GetTableData(GlobalContext);
			if (!(alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))
			{
				// only if there are alarms available
				if (alarmdt.HasAlarms(GlobalContext))
				{
					// Example: GetFirstRow 12 with first visible row 10 gives focusedRow 2, so the
					// third slot matches.
					focusedRow = GetFirstRow(GlobalContext) - Rows.__getFirstVisibleRow2(GlobalContext);
					// invisible focused row
					lastRow = SelectionState.RowState.Severity - Rows.GetRowOffsetIndex(GlobalContext);
					extracounter = 0;
					// iterate through visible line from first to last
					firstRow = Rows.__getFirstVisibleRow2(GlobalContext);
					while (!(firstRow > Rows.GetVerticalOffset(GlobalContext)))
					{
						// select all invisible focused rows (should be 0 or 1 selected row) and visible selected rows
						if (focusedRow == extracounter | lastRow == extracounter)
						{
							// visible selected row and all invisible rows -> set row focus and selected the whole row
							extrada = CreateRowBounds(extracounter, (short)(0), (short)(0), GlobalContext);
							// The corner edits below are made to the object returned by
							// __getDeepCopy, not to extrada.
							extraValueEm = (visuelembase.ChildSlots)extrada.__getDeepCopy(GlobalContext);
							// Both right corners are widened to the element's own right edge, so
							// the strip spans the whole width rather than only column 0.
							extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopRight].X = Bounds.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopRight].X;
							extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerBottomRight].X = Bounds.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerBottomRight].X;
							if (Rows.IsRowScrollBarVisible(GlobalContext) && IsSelectionEnabled(GlobalContext))
							{
								// When the row scroll bar is visible and selection is enabled, the
								// strip is pulled in by GetAlarmCount.
								extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopRight].X = (short)(extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopRight].X - GetAlarmCount(GlobalContext));
								// The bottom-right X copies the new top-right X, so both right
								// corners stay aligned.
								extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerBottomRight].X = extraValueEm.Items[(int)OwnGlobalContext.Visuelembase.Constants2.CornerTopRight].X;
							}
							pnt = OwnGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(extraValueEm, GlobalContext), GlobalContext);
							GetBaseElement(GlobalContext).Invalidate(pnt, GlobalContext);
						}
						extracounter = (short)((extracounter + (short) (1)));
						firstRow++;
					}
					
				}
			}
		}
		
		/// <summary>
		/// Returns false in this class, which disables the pending-selection branch of
		/// ApplyAlarmSelection.
		/// </summary>
		public virtual bool IsSelectionPending(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Result;
			Result = false;
			return Result;
		}
		
		/// <summary>
		/// Tracks the alarm count in SelectionState.Revision and sets ModeCode to 2 when the count
		/// changes. When IsAcknowledged, it stores a computed row span on every multiline-capable
		/// alarm. It then sets SelectionState.Threshold either to the first visible row plus the
		/// summed line counts of the window, or to the alarm count.
		/// </summary>
		public virtual void UpdateRowSpans(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			IAlarmScroller alarmholder;
			IAlarmTableData alarmdb;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 MetaObject;
			global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsMultiline multilineObject;
			int j;  /*for-loop counter*/
			int k;
			short RowSpan;
			short yOffset;
			bool isScrollable;
			int temp;
			int temp2;
			int temp3;
			alarmdb = GetTableData(GlobalContext);
			alarmholder = alarmdb as IAlarmScroller;
			if (!(alarmdb == OwnGlobalContext.Visuelembase.Constants2.NullObject)&(alarmholder != OwnGlobalContext.Visuelembase.Constants2.NullObject))
			{
				if (alarmdb.HasAlarms(GlobalContext))
				{
					temp = alarmdb.GetDataCount(GlobalContext);
					if (!(SelectionState.Revision == temp))
					{
						SelectionState.Revision = temp;
						ModeCode = 2;
					}
					// True when the first visible row is at or past count minus GetVisibleOffset,
					// meaning the window reaches the end of the list.
					isScrollable = (Rows.__getFirstVisibleRow2(GlobalContext) >= ((int)((temp - GetVisibleOffset(GlobalContext)))));
					temp2 = Rows.__getFirstVisibleRow2(GlobalContext);
					temp3 = Rows.GetVerticalOffset(GlobalContext);
					// Example: 3 alarms with a visible offset of 5 clamp temp3 to 2.
					if (((temp > (short)(0)) & (temp <= ((int)(GetVisibleOffset(GlobalContext))))))
					{
						// last possible view index equals the number of messages in the list
						temp3 = temp - 1;
					}
					
					//address every multiline Cell...
					if (IsAcknowledged(GlobalContext))
					{
						// j only counts iterations; k runs from 0 to count-1 with base 0, so every
						// alarm in the list is addressed and not just the visible ones.
						k = -1;
						for (j = 0; j <= ((int)((temp - 1))); j++)
						{
							k++;
							if (alarmholder.TryScrollTo(k, 0, GlobalContext))
							{
								MetaObject = alarmholder.GetAlarmAt(k, 0, GlobalContext);
								RowSpan = CalculateRequiredHeight(MetaObject, GlobalContext);
								multilineObject = MetaObject as global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsMultiline;
								if (multilineObject != null)
								{
									// The span from CalculateRequiredHeight is converted with
									// INT_TO_USINT before it is stored.
									multilineObject.__setRowSpan(__Predefined.__ConversionFunctions.INT_TO_USINT(RowSpan ), GlobalContext);
								}
							}
						}
					}
					
					if (isScrollable)
					{
						yOffset = (short)(0);
						k = -1;
						// k restarts at 0, so line counts are read window-relative. Example: first
						// visible row 4 and line counts 1, 2, 1 give yOffset 4 and Threshold 8.
						for (j = temp2; j <= ((int)(temp3)); j++)
						{
							k++;
							RowSpan = __Predefined.__ConversionFunctions.USINT_TO_INT(OwnGlobalContext.Visuelemsalarm.GetAlarmRowLineCount(alarmdb, k, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext));
							yOffset = (short)((yOffset + (short) (RowSpan)));
						}
						SelectionState.Threshold = Rows.__getFirstVisibleRow2(GlobalContext) + (yOffset);
					}
					else
					{
						//always show last rows
						SelectionState.Threshold = temp;
					}
				}
			}
		}
		
		/// <summary>
		/// Pushes the element's first visible row into the table data when it implements
		/// IAlarmTableView; otherwise the call does nothing.
		/// </summary>
		public virtual void SyncFirstVisibleRow(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			IAlarmTableView ah;
			ah = GetTableData(GlobalContext) as IAlarmTableView;
			if (ah != null)
			{
				ah.__setFirstVisibleRow2(Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
			}
		}
		
		/// <summary>
		/// Visualisation must be assigned before the element calls, because each call passes it.
		/// While commands run and a complex call exists, three calls go out in order, njs, sxz and
		/// then uzu, with IsFlagB cleared just before the last, all reusing CallData. OnLoaded runs
		/// in every case, and the method returns false.
		/// </summary>
		public override bool Initialize(global::PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			bool Result;
			Result = false;
			Visualisation = visualisation;
			CompactRows(GlobalContext);
			AlarmClassId = (long)(17);
			if (OwnGlobalContext.Visuelembase.Commands.IsRunning & (GetComplexCall(GlobalContext) != OwnGlobalContext.Visuelembase.Constants2.NullObject))
			{
				CallData.CallType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.njs;
				GetComplexCall(GlobalContext).ElementCall(this, Visualisation, CallData, GlobalContext);
				CallData.CallType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.sxz;
				GetComplexCall(GlobalContext).ElementCall(this, Visualisation, CallData, GlobalContext);
				CallData.IsFlagB = false;
				CallData.CallType = OwnGlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzu;
				GetComplexCall(GlobalContext).ElementCall(this, Visualisation, CallData, GlobalContext);
			}
			if (OwnGlobalContext.Visuelembase.Commands.IsRunning )
			{
				// Resets the behavior, the first visible row and the first row selection to 0, but
				// only while commands are running.
				Behavior.Initialize(GlobalContext);
				SetFirstVisibleRow((short)(0), GlobalContext);
				Rows.SetFirstRowSelection((int)(0),  GlobalContext);
			}
			// A value of -1 is turned into 0; any other value is kept.
			if (ActiveRow == -1)
			{
				ActiveRow = 0;
			}
			// Elements are initialized only when both Position.Extra2 and Position.Extra1 are
			// non-zero.
			if (!((Position.Extra2 == (short)(0))) & !((Position.Extra1 == (short)(0))))
			{
				InitializeElements(GlobalContext);
			}
			OnLoaded(GlobalContext);
			return Result;
		}
		
		/// <summary>
		/// Returns 0 in this class, ignores every argument and does not write fits.
		/// </summary>
		public virtual short GetRowHeight(short rowIndex,
			visuelembase.ChildSlots slots,
			short columnIndex,
			short rowHeight,
			short lineCount,
			global::PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fits,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short Result;
			Result = (short)(0);
			return Result;
		}
		
		/// <summary>
		/// Returns false in this class, which disables the pending-redraw pass of
		/// ApplyAlarmSelection.
		/// </summary>
		public virtual bool HasPendingRedraw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Result;
			Result = false;
			return Result;
		}
		
		/// <summary>
		/// Returns the scroller's row count, or 0 when the table data does not implement
		/// IAlarmScroller.
		/// </summary>
		public virtual int GetAlarmState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int Result;
			IAlarmScroller alarmholder;
			Result = 0;
			alarmholder = GetTableData(GlobalContext) as IAlarmScroller;
			if (alarmholder != null)
			{
				Result = alarmholder.GetRowCount(GlobalContext);
			}
			return Result;
		}
		
		/// <summary>
		/// The default result is LevelOne. StatusNine goes to ResolveCellRect, StatusSixteen keeps
		/// the default, and every other event type goes to HandleNavigationKey. Each result is
		/// masked to 32 bits.
		/// </summary>
		public virtual long ComputeHitMask(visuelembase.ClientData2 clientData,
			visuelembase.VisualElementState state,
			visuelembase.VisualElementState previousState,
			long eventType,
			long eventParam,
			short[] touchArea,
			global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC source,
			short posX,
			short posY,
			short touchId,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			long Result;
			Result = (((long)(OwnGlobalContext.Visuelembase.Constants.LevelOne)) & 0xFFFFFFFF);
			if (eventType == OwnGlobalContext.Visuelembase.Constants.StatusNine)
			{
				Result = ((long)(ResolveCellRect(clientData, state, previousState, touchArea, posX, posY, touchId, GlobalContext)) & (long)(0xFFFFFFFF));
			}
			else
			{
				if (!(eventType == OwnGlobalContext.Visuelembase.Constants.StatusSixteen))
				{
					Result = ((long)(HandleNavigationKey(clientData, state, previousState, eventType, eventParam, posX, posY, touchId, GlobalContext)) & (long)(0xFFFFFFFF));
				}
			}
			return Result;
		}
		
		/// <summary>
		/// A negative column offset or row invalidates nothing. The column is offset from
		/// Rows.GetSelectedRow, and the cell rectangle is passed to InflateRect with 4 before it is
		/// invalidated.
		/// </summary>
		public virtual void SetRowFocus(short columnOffset,int row,global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			short column;
			visuelembase.ChildSlots slots;
			cmpvisuhandler.VisuRectangle Result;
			if (((columnOffset >= (short)(0)) & (row >= 0)))
			{
				column = (short)((columnOffset + Rows.GetSelectedRow(GlobalContext)));
				slots = CreateRowBounds(__Predefined.__ConversionFunctions.DINT_TO_INT(row), column, (short)(0), GlobalContext);
				Result = OwnGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext), GlobalContext);
				OwnGlobalContext.Visuelembase.InflateRect(Result, (short)( 4), GlobalContext);
				GetBaseElement(GlobalContext).Invalidate(Result, GlobalContext);
			}
		}
		
		/// <summary>
		/// Copies the scroll bar update counters, the selection, scroll, sort and focus values into
		/// SelectionState.RowState. It also changes live state: Rows.SetRowOffset receives the
		/// first visible row, and SelectionState.IsVisible is cleared at the end.
		/// </summary>
		public virtual void SaveLayoutState(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OwnGlobalContext = (__GlobalContext)GlobalContext;
			IAlarmTableData alarmdt;
			bool HasAlarms;
			HasAlarms = false;
			alarmdt = GetTableData(GlobalContext);
			SelectionState.RowState.Duration = ((long)(Rows.GetColumnScrollBar(GlobalContext).GetUpdateCounter(GlobalContext)) & (long)(0xFFFFFFFF));
			SelectionState.RowState.Timestamp = ((long)(Rows.GetRowScrollBar(GlobalContext).GetUpdateCounter(GlobalContext)) & (long)(0xFFFFFFFF));
			SelectionState.RowState.ColumnIndex = Rows.GetSelectedRow(GlobalContext);
			Rows.SetRowOffset(Rows.__getFirstVisibleRow2(GlobalContext),GlobalContext);
			SelectionState.RowState.StartRow = SelectionState.Layout.ScrollX;
			SelectionState.RowState.EndRow = SelectionState.Layout.ScrollY;
			SelectionState.RowState.IsHighlighted = SelectionState.ListControl.IsHovered;
			SelectionState.RowState.Kind = SelectionState.SortOrder;
			SelectionState.RowState.IsDirty = SelectionState.IsSorted;
			// Read back by RebuildRowHighlights as the row to highlight.
			SelectionState.RowState.Severity = GetFirstRow(GlobalContext);
			// Without table data, HasAlarms stays false and Version keeps its old value.
			if (!(alarmdt == OwnGlobalContext.Visuelembase.Constants2.NullObject))
			{
				HasAlarms = alarmdt.HasAlarms(GlobalContext);
				SelectionState.RowState.Version = alarmdt.GetDataCount(GlobalContext);
			}
			// Group is updated only when not editing and alarms exist; otherwise it keeps its
			// previous value.
			if ((SelectionState.IsEditing == false))
			{
				if (HasAlarms)
				{
					SelectionState.RowState.Group = SelectionState.FocusedRow;
					// Only provide Nothing Selected information if there are actually alarms available
				}
			}
			SelectionState.RowState.Margin = SelectionState.Padding;
			SelectionState.RowState.Align = SelectionState.TextAlign;
			SelectionState.RowState.Count = CallData.AlarmStateTransitionCounter;
			SelectionState.RowState.IsPending = IsEditable(GlobalContext);
			SelectionState.RowState.IsLocked = SelectionState.IsLatched;
			SelectionState.RowState.IsOpen = SelectionState.IsActive;
			// The call error code is copied into Behavior.Payload, masked to 32 bits.
			Behavior.Payload.ErrorCode = ((long)(CallData.CallError.ErrorCode) & (long)(0xFFFFFFFF));
			SelectionState.IsVisible = false;
		}
	}
}
