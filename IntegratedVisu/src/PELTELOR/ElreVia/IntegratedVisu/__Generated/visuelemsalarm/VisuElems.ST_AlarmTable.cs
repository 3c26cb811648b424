/*
 * Part of an alarm table element: it sizes and pages the table from its data source, paints the
 * table during a paint pass, invalidates parts of its area after layout changes, and folds its
 * state into a checksum. The members share state on the instance, above all CallData (row counts,
 * read limits, display options, error code, data type), SelectionState, Rows and Data, whose paint
 * buffer and chart helpers do the drawing. Methods such as UpdateAlarmValue and UpdateChecksum
 * fill CallData fields from the data source, falling back to local values when the source lacks
 * the needed interface. PaintContent is the paint entry point and calls most of the row, scroll
 * bar and message painters, and ApplyLayoutChange and RefreshLinks compute areas to invalidate.
 * Several members have empty bodies or return a fixed default in this part of the class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using System;
    
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
    
    public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable
    {
        /// <summary>
        /// Sets CallData.RowCount, then derives CallData.RowsToSkip from it, so the order of the
        /// two steps matters. When the data source is an IAlarmTableView, RowCount is the view's
        /// GetRowOffset applied to GetRowHeight2; otherwise it is GetRowHeight2 unchanged.
        /// </summary>
        public virtual void UpdateAlarmValue(IGlobalContext GlobalContext)
        {
            IAlarmTableView tableView = null;
            // The as cast yields null when GetTableData returns an object that is not an
            // IAlarmTableView, which selects the fallback branch below.
            tableView = GetTableData(GlobalContext) as IAlarmTableView;
            if(tableView != null)
            {
                CallData.RowCount = tableView.GetRowOffset(GetRowHeight2(GlobalContext), GlobalContext);
            }
            else
            {
                CallData.RowCount = GetRowHeight2(GlobalContext);
            }
            // Only the upper limit of a 16-bit value is checked: a RowCount of 40000 gives
            // RowsToSkip 0, while 120 gives 120.
            if(CallData.RowCount > 32767)
            {
                CallData.RowsToSkip = 0;
            }
            else
            {
                CallData.RowsToSkip = __ConversionFunctions.DINT_TO_INT(CallData.RowCount);
            }
        }
        
        /// <summary>
        /// This body ignores both bounds and returns 0 for any input.
        /// </summary>
        public virtual short GetRowRange(int nStart, int nEnd, IGlobalContext GlobalContext)
        {
            short TC_AlarmTable = 0;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Returns SelectionState.SelectedIndex. SelectionState is read without the NullObject
        /// check that SetRowValue and GetRowHeight use, so it must be set before this is called.
        /// </summary>
        public virtual short GetFirstRow(IGlobalContext GlobalContext)
        {
            short TC_AlarmTable = 0;
            short nSelectedIndex = 0;
            nSelectedIndex = SelectionState.SelectedIndex;
            TC_AlarmTable = nSelectedIndex;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Draws the image named by CallData.DisplayOptions.ImageId into a cell. This happens only
        /// when the nColumn overload of GetRowState returns 0, DisplayOptions is set and ImageId is
        /// not empty. The nColumn overload of GetFirstRow picks the horizontal placement: 1 centres
        /// a strip of width GetFirstVisibleRow, 2 puts that strip at the right edge, and 0 keeps
        /// the whole adjusted cell.
        /// </summary>
        public virtual void RefreshBounds(short nColumn, ChildSlots stCellRect, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            // Flag word for the draw call; bbd and, for transparent images, FourLong are OR'd in
            // further down, and each result is masked with 4294967295L to stay within an unsigned
            // 32-bit range.
            long dobi_udiPenLineStyle = (stGlobalContext.Visuelembase.Constants2.TwoLong | stGlobalContext.Visuelembase.Constants2.Mask4096);
            ElementLayer dobi_stPenStyle = new ElementLayer(GlobalContext);
            ChildSlots stRect = new ChildSlots(GlobalContext);
            short nCenterX = 0;
            short nEdgeX = 0;
            bool bRet = false;
            if(GetRowState(nColumn, GlobalContext) == 0)
            {
                if(CallData.DisplayOptions != stGlobalContext.Visuelembase.Constants2.NullObject)
                {
                    if(! CallData.DisplayOptions.ImageId.Equals(""))
                    {
                        // Works on a deep copy so the caller's stCellRect keeps its corners while
                        // the copy is narrowed.
                        stRect = (ChildSlots)stCellRect.__getDeepCopy( GlobalContext );
                        stGlobalContext.Visuelembase.DeflateRegion(stRect, 1, 1, 0, 0, GlobalContext);
                        if(GetFirstRow(nColumn, GlobalContext) == 1)
                        {
                            // Centre X is the left edge plus half the width: with left 10 and
                            // right 110, the centre is 60.
                            nCenterX = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X + ((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X - stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X) / 2))));
                            // The left edge is clamped so it never moves left of the cell. With
                            // centre 60 and strip width 40 it becomes max(40, 10) = 40, and the
                            // right edge below becomes min(80, 110) = 80.
                            nEdgeX = Math.Max((short)(nCenterX - GetFirstVisibleRow(GlobalContext) / 2),                             stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
                            // Top and bottom corners are both updated so the rectangle keeps
                            // vertical sides.
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X = nEdgeX;
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = nEdgeX;
                            nEdgeX = Math.Min((short)(nCenterX + GetFirstVisibleRow(GlobalContext) / 2),                             stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X);
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X = nEdgeX;
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].X = nEdgeX;
                        }
                        else if(GetFirstRow(nColumn, GlobalContext) == 0)
                        {
                        }
                        else if(GetFirstRow(nColumn, GlobalContext) == 2)
                        {
                            // Right alignment puts the left edge one strip width before the right
                            // edge; unlike the centred case there is no clamp against the cell's
                            // left edge.
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X - GetFirstVisibleRow(GlobalContext))));
                            stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X;
                        }
                        dobi_udiPenLineStyle = ( dobi_udiPenLineStyle | stGlobalContext.Visuelembase.Constants2.bbd ) & 4294967295L;
                        if(CallData.DisplayOptions.Transparent == true)
                        {
                            dobi_udiPenLineStyle = ( dobi_udiPenLineStyle | stGlobalContext.Visuelembase.Constants2.FourLong ) & 4294967295L;
                        }
                        // Hands the namespace, the image id, the adjusted rectangle, the flag
                        // word, the pen style and the transparent colour to ChartMath.ry, which
                        // works with Data and Data.PaintBuffer; bRet is passed by value and stays
                        // false here.
                        Data.GlobalData.ChartMath.ry( new __IecString( Visualisation.GetNamespace((IGlobalContext)GlobalContext) ), new __IecString( CallData.DisplayOptions.ImageId ),                         stRect,                         dobi_udiPenLineStyle,                         dobi_stPenStyle, 0, CallData.DisplayOptions.TransparentColor, bRet, Data, Data.PaintBuffer, GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// This body returns 0 for any column.
        /// </summary>
        public virtual short GetColumnWidth(short nColumn, IGlobalContext GlobalContext)
        {
            short TC_AlarmTable = 0;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Paints the table for pass nb and returns false from every path. UpdateRowState fills
        /// five flags through wrappers, and painting runs only when the element is enabled, paints
        /// in this pass and UpdateRowState returned true. bViewZoomed is never set, so it never
        /// blocks painting.
        /// </summary>
        public override bool PaintContent(long nb, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            bool TC_AlarmTable = false;
            VisuRectangle stAreaTmp = new VisuRectangle(GlobalContext);
            ChildSlots stAbsRect = new ChildSlots(GlobalContext);
            RenderTarget CtrlBuff = null;
            // Text shown by ShowMessage when CallData.CallError.ErrorCode equals the value checked
            // further down.
            __IecString sDiskErrorText = new __IecString("Some kind of disk I/O error occurred. Check disk space.");
            bool bViewZoomed = false;
            bool bMode = false;
            bool bDrawState = false;
            bool bScrollBy1 = false;
            bool bScrollUpBy1 = false;
            bool bScrollDownBy1 = false;
            bool bEventsHovered = false;
            // Stays 0 in this method, so each nb | udiScrollBarMask below passes nb unchanged.
            long udiScrollBarMask = 0;
            BoolWrapper dobi_BMode = new BoolWrapper(false);
            BoolWrapper dobi_BDrawState = new BoolWrapper(false);
            BoolWrapper dobi_BScrollBy1 = new BoolWrapper(false);
            BoolWrapper dobi_BScrollUpBy1 = new BoolWrapper(false);
            BoolWrapper dobi_BScrollDownBy1 = new BoolWrapper(false);
            // The BoolWrapper objects act as out parameters; their values are copied into plain
            // locals right after the call.
            bool dobi_Result_1 = UpdateRowState(nb, dobi_BMode, dobi_BDrawState, dobi_BScrollBy1, dobi_BScrollUpBy1, dobi_BScrollDownBy1, GlobalContext);
            bMode = dobi_BMode.value;
            bDrawState = dobi_BDrawState.value;
            bScrollBy1 = dobi_BScrollBy1.value;
            bScrollUpBy1 = dobi_BScrollUpBy1.value;
            bScrollDownBy1 = dobi_BScrollDownBy1.value;
            if(IsEnabled && stGlobalContext.Visuelembase.PaintsInThisPass(nb, StaticStateSet, GlobalContext) && !bViewZoomed && dobi_Result_1 == true)
            {
                CtrlBuff = Data.PaintBuffer;
                // Uses the non-short-circuit &, which gives the same result as && for two bools.
                // When active in mode, only the region edges are drawn and the method returns at
                // once, skipping highlight borders, rows and scroll bars.
                if(IsActive & bMode)
                {
                    stAbsRect = Data.GlobalData.ChartMath.GetRegionOffset(CloneCurrentState( GlobalContext ), GlobalContext);
                    Data.GlobalData.ChartMath.DrawRegionEdges(stAbsRect, 0, BorderProvider.GetShadowElementCopy( GlobalContext ), BorderProvider.GetDescriptionElementCopy( GlobalContext ), true, Data, CtrlBuff, GlobalContext);
                    return TC_AlarmTable;
                }
                if(bMode == true)
                {
                    // Highlight borders are drawn with false before the content and with true
                    // after it, both only when bMode is set.
                    DrawHighlightBorders(false, GlobalContext);
                }
                // When Commands.IsRunning, CtrlBuff.of is called with the element's absolute area
                // before the rows are painted, and CtrlBuff.ps with the same area after them.
                if(stGlobalContext.Visuelembase.Commands.IsRunning)
                {
                    stAbsRect = Data.GlobalData.ChartMath.GetRegionOffset(CloneCurrentState( GlobalContext ), GlobalContext);
                    // Deep copies keep stAreaTmp's corner points separate from those in stAbsRect.
                    stAreaTmp.BottomRight = ((cmpvisuhandler.VisuPoint)stAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext));
                    stAreaTmp.TopLeft = ((cmpvisuhandler.VisuPoint)stAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
                    stAreaTmp.BottomRight.X = stAreaTmp.BottomRight.X;
                    stAreaTmp.BottomRight.Y = stAreaTmp.BottomRight.Y;
                    CtrlBuff.of( stAreaTmp, GlobalContext );
                }
                if(IsScrolling( GlobalContext ))
                {
                    // The value from ChartMath.bil is kept and passed back to ChartMath.bim after
                    // the rows are painted; bim(true) is called in between only when CanNavigate
                    // is true.
                    bEventsHovered = Data.GlobalData.ChartMath.bil( GlobalContext );
                    if(CanNavigate( GlobalContext ))
                    {
                        Data.GlobalData.ChartMath.bim( true, GlobalContext );
                    }
                    // Alarm rows are painted when any of bMode, bDrawState or bScrollBy1 is set,
                    // while PaintRows and RefreshAlarmRows need bMode.
                    if((bMode == true || bDrawState == true || bScrollBy1 == true))
                    {
                        PaintAlarmRows(nb | udiScrollBarMask, GlobalContext);
                    }
                    if(bMode)
                    {
                        PaintRows(nb | udiScrollBarMask, GlobalContext);
                        RefreshAlarmRows(nb | udiScrollBarMask, GlobalContext);
                    }
                    // HasPendingAck in this class returns false, so scroll bars are painted here
                    // only when an override returns true and selection is enabled.
                    if(HasPendingAck( GlobalContext ) && IsSelectionEnabled( GlobalContext ))
                    {
                        Rows.PaintScrollBars(nb | udiScrollBarMask,                         Data,                         Handler,                         SeventhDescriptor,                         BottomLink,                         FifthDescriptor,                         bScrollDownBy1,                         bScrollUpBy1, GlobalContext);
                    }
                    // This error code check runs on each scrolling paint, so the message is
                    // redrawn for as long as the code stays set.
                    if(30440 == CallData.CallError.ErrorCode)
                    {
                        ShowMessage(sDiskErrorText, GlobalContext);
                    }
                    Data.GlobalData.ChartMath.bim( bEventsHovered, GlobalContext );
                }
                if(stGlobalContext.Visuelembase.Commands.IsRunning )
                {
                    CtrlBuff.ps( stAreaTmp, GlobalContext );
                }
                if(bMode == true)
                {
                    DrawHighlightBorders(true, GlobalContext);
                }
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Each call returns a newly constructed ZoomableElement, so callers never share an
        /// instance.
        /// </summary>
        public virtual ZoomableElement CreateSnapshot(IGlobalContext GlobalContext)
        {
            ZoomableElement TC_AlarmTable = new ZoomableElement(GlobalContext);
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// This body returns false for any column.
        /// </summary>
        public virtual bool IsRowVisible(short nColumn, IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// The value goes to nlw when ListControl.IsDragging is set, and to Zoom otherwise; nothing is
        /// written when SelectionState equals E.yd.
        /// </summary>
        public virtual bool SetRowValue(short nValue, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            bool TC_AlarmTable = false;
            // Nothing is written when SelectionState is NullObject; either way the method returns
            // false.
            if(SelectionState != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                if(SelectionState.ListControl.IsDragging)
                {
                    SelectionState.ListControl.Height = nValue;
                }
                else
                {
                    SelectionState.Zoom = nValue;
                }
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Empty body: a change of owner has no effect here.
        /// </summary>
        public virtual void OnOwnerChanged(RenderTarget target, short nValue, IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// True only when the data source is an IAlarmScroller with at least one row and the
        /// selected index (GetFirstRow) lies within the visible window. Both ends are inclusive, so
        /// with first visible row 10 and 5 visible rows, indices 10 through 15 count as visible.
        /// </summary>
        public virtual bool HasVisibleRows(IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            int nRowCount = 0;
            IAlarmScroller scroller = null;
            scroller = GetTableData(GlobalContext) as IAlarmScroller;
            if(scroller != null)
            {
                nRowCount = scroller.GetRowCount(GlobalContext);
                if(nRowCount > 0)
                {
                    TC_AlarmTable = (Rows.__getFirstVisibleRow2(GlobalContext) <= GetFirstRow(GlobalContext) & GetFirstRow(GlobalContext) <= (Rows.__getFirstVisibleRow2(GlobalContext) + Rows.__getCountVisibleRows(GlobalContext)));
                }
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// This body returns false for any column.
        /// </summary>
        public virtual bool CanSelectRow(short nColumn, IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// This body returns 0.
        /// </summary>
        public virtual int GetVisibleRows(IGlobalContext GlobalContext)
        {
            int TC_AlarmTable = 0;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Returns null here, yet ComputeAlarmBounds reads a corner from this result, so that path
        /// needs a body that returns a ChildSlots.
        /// </summary>
        public virtual ChildSlots CreateRowBounds(short nRow, short nColumn, short nMode, IGlobalContext GlobalContext)
        {
            ChildSlots TC_AlarmTable = null;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Invalidates the table's body area and then calls NotifyRowChanged. Starting from a copy
        /// of Bounds, the bottom edge moves up by GetAlarmCount when the column scroll bar is
        /// shown, and the top edge moves down by GetLastRow when IsFiltered. For example, bounds
        /// 0..200 with count 20 and last row 25 give 25..180, which is then offset and converted to
        /// a rectangle.
        /// </summary>
        public virtual void ApplyLayoutChange(IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            ChildSlots stRect = new ChildSlots(GlobalContext);
            VisuRectangle stArea = new VisuRectangle(GlobalContext);
            stRect = ((ChildSlots)Bounds.__getDeepCopy( GlobalContext ));
            if(Rows.IsColumnScrollBarVisible( GlobalContext ))
            {
                // Bottom-left and bottom-right Y are set together so the region stays a rectangle.
                stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - GetAlarmCount( GlobalContext ))));
                stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
            }
            if(IsFiltered( GlobalContext ))
            {
                stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + GetLastRow( GlobalContext ))));
                stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].Y = stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
            }
            stArea = stGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(stRect, GlobalContext), GlobalContext);
            GetBaseElement( GlobalContext ).Invalidate(stArea, GlobalContext );
            NotifyRowChanged( GlobalContext );
        }
        
        /// <summary>
        /// Returns SelectionState.ListControl.Header.X, or 0 when SelectionState is NullObject.
        /// </summary>
        public virtual short GetRowHeight(IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            short nResult = 0;
            short indexOffs = 0;
            if(SelectionState != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                indexOffs = SelectionState.ListControl.Header.X;
            }
            nResult = indexOffs;
            return nResult;
        }
        
        /// <summary>
        /// Invalidates only the column scroll bar's area, converted the same way as in
        /// ApplyLayoutChange: offset by GetRegionOffset, then turned into a rectangle.
        /// </summary>
        public virtual void RefreshLinks(IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            ChildSlots stRect = new ChildSlots(GlobalContext);
            VisuRectangle stArea = new VisuRectangle(GlobalContext);
            stRect = ((ChildSlots)Rows.GetColumnScrollBar( GlobalContext ).Bounds.__getDeepCopy( GlobalContext ));
            stArea = stGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(stRect, GlobalContext), GlobalContext);
            GetBaseElement( GlobalContext ).Invalidate(stArea, GlobalContext );
        }
        
        /// <summary>
        /// Draws sMessage in magenta across the lower half of the element's bounds, using a copy of
        /// Bounds so the element's own rectangle keeps its corners.
        /// </summary>
        public virtual void ShowMessage(__IecString sMessage, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            FontSettings stPresetButtonText = new FontSettings(GlobalContext);
            ChildSlots stEditAbsRect = new ChildSlots(GlobalContext);
            short nOldWidth = 0;
            bool bSelected = false;
            if(!"".Equals(sMessage))
            {
                stPresetButtonText.Color = stGlobalContext.Visuelembase.Constants2.ColorArgbMagenta & 4294967295L;
                stEditAbsRect = ((ChildSlots)Bounds.__getDeepCopy( GlobalContext ));
                // Despite its name, this holds the height: bottom Y minus top Y.
                nOldWidth = ((short)((stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y)));
                // The top edge moves down by half the height; bounds 0..100 give a text area of
                // 50..100.
                stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + (nOldWidth / 2))));
                stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].Y = stEditAbsRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
                Data.GlobalData.ChartMath.DrawCharText(stEditAbsRect,                 stPresetButtonText,                 sMessage.value,                 false,                 1,                 bSelected,                 Data,                 Data.PaintBuffer, GlobalContext);
            }
        }
        
        /// <summary>
        /// Empty body: entering has no effect here.
        /// </summary>
        public virtual void OnEnter(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns a fresh __IecString whose content is moved from another newly constructed one,
        /// so each call gives a separate instance.
        /// </summary>
        public virtual __IecString GetCaption3(IGlobalContext GlobalContext)
        {
            __IecString TC_AlarmTable = new __IecString();
            __IecString sEmpty = new __IecString();
            TC_AlarmTable.__MOVE(sEmpty);
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Passes bValue, GetEmptyText and GetCaption2 to alarmMetaObject through
        /// IAlarmCollection.Update. The call is skipped when the empty text equals NullObject or
        /// the object is not an IAlarmCollection.
        /// </summary>
        public virtual void NotifyMetaObject(IAlarmMetaObjectStub3 alarmMetaObject, bool bValue, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            IAlarmCollection stIAlarmMetaObjectStub = null;
            __IecString sEmptyText = null;
            __IecString sCaption = null;
            sEmptyText = GetEmptyText( GlobalContext );
            sCaption = GetCaption2( GlobalContext );
            if(sEmptyText != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                stIAlarmMetaObjectStub = alarmMetaObject as IAlarmCollection;
                if(stIAlarmMetaObjectStub != null)
                {
                    stIAlarmMetaObjectStub.Update(bValue, sEmptyText, sCaption, GlobalContext );
                }
            }
        }
        
        /// <summary>
        /// Sets CallData.MaxRowsToRead. With an IAlarmTableView source it is the view's GetRowIndex
        /// for the visible row count; results above 32767 become 0 before narrowing. Without such a
        /// source it is the visible row count itself.
        /// </summary>
        public virtual void UpdateChecksum(IGlobalContext GlobalContext)
        {
            short nVisibleRows = 0;
            IAlarmTableView tableView = null;
            int nRowIndex = 0;
            nVisibleRows = Rows.__getCountVisibleRowsForChecksum(GlobalContext);
            tableView = GetTableData(GlobalContext) as IAlarmTableView;
            if(tableView != null)
            {
                nRowIndex = tableView.GetRowIndex(nVisibleRows, GlobalContext);
                if(nRowIndex > 32767)
                {
                    nRowIndex = 0;
                }
                CallData.MaxRowsToRead = __ConversionFunctions.DINT_TO_INT(nRowIndex);
            }
            else
            {
                CallData.MaxRowsToRead = nVisibleRows;
            }
        }
        
        /// <summary>
        /// Replaces any earlier observer; only one is kept, and PaintContent passes it to
        /// PaintScrollBars.
        /// </summary>
        public virtual void Subscribe(IObserver observer, IGlobalContext GlobalContext)
        {
            Handler = observer;
        }
        
        /// <summary>
        /// This body returns false.
        /// </summary>
        public virtual bool HasPendingAck(IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            bool bDummyRet = false;
            TC_AlarmTable = bDummyRet;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Returns the percentage of stRect's height that lies between nTop and nBottom. It returns
        /// 0 when stRect is NullObject, when the height is 0, or when none of the three cases below
        /// matches. The cases are tried in order: fully inside gives 100.
        /// </summary>
        public virtual short CalculatePercentVisible(short nTop, short nBottom, ChildSlots stRect, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            short TC_AlarmTable = 0;
            short iOldLength = 0;
            short iNewLength = 0;
            if(stRect != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                iOldLength = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y)));
                if(0 != iOldLength)
                {
                    if(nTop <= stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y && stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y <= nBottom)
                    {
                        iNewLength = iOldLength;
                    }
                    else if(((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y < nBottom) && (nBottom < stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y)))
                    {
                        iNewLength = ((short)((nBottom - stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y)));
                    }
                    else if(((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y < nTop) && (stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y <= nBottom)))
                    {
                        iNewLength = ((short)((stRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - nTop)));
                    }
                    TC_AlarmTable = __ConversionFunctions.REAL_TO_INT( (float)(100f * iNewLength / iOldLength) );
                }
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Maps CallData.DataType to a row index written into nIndex. vaa gives 0, and a value in
        /// the range vae..vaf gives 1 plus its distance from vae, so vae+2 gives 3. Any other type
        /// leaves -1 and returns false.
        /// </summary>
        public virtual bool TryGetRowIndex(ShortWrapper nIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            bool TC_AlarmTable = false;
            nIndex.value = -1;
            if(stGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaa == CallData.DataType)
            {
                nIndex.value = 0;
                TC_AlarmTable = true;
            }
            else if((stGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae <= CallData.DataType && CallData.DataType <= stGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaf))
            {
                nIndex.value = ((short)((1 + (CallData.DataType - stGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae))));
                TC_AlarmTable = true;
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Builds a 32-bit checksum by passing a running value through VisuFctAddChecksum. The
        /// values folded in are IsEditable, the call error code, the alarm state transition
        /// counter, then SelectionState's flags when it is set, and finally IsActive. Each result
        /// is masked with 4294967295L.
        /// </summary>
        public virtual long ComputeChecksum4(IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            long TC_AlarmTable = 0;
            TC_AlarmTable = 0;
            // Each call takes the previous result, so a change in any folded value alters the
            // input of every later fold.
            TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.BOOL_TO_UDINT( IsEditable( GlobalContext ) ), GlobalContext)) & 4294967295L;
            TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, CallData.CallError.ErrorCode, GlobalContext)) & 4294967295L;
            TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.DINT_TO_UDINT( CallData.AlarmStateTransitionCounter ), GlobalContext)) & 4294967295L;
            if(SelectionState != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.BOOL_TO_UDINT( SelectionState.IsLatched ), GlobalContext)) & 4294967295L;
                TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.BOOL_TO_UDINT( SelectionState.IsActive ), GlobalContext)) & 4294967295L;
                TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.BOOL_TO_UDINT( SelectionState.Layout.IsEnabled ), GlobalContext)) & 4294967295L;
                // Layout.ScrollY is added only while Layout.vdr is set, so changes to nlm alone cause
                // no redraw when vdr is off.
                if(SelectionState.Layout.IsEnabled)
                {
                    TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.DINT_TO_UDINT( SelectionState.Layout.ScrollY ), GlobalContext)) & 4294967295L;
                }
            }
            TC_AlarmTable = (stGlobalContext.Visuelembase.VisuFctAddChecksum(TC_AlarmTable, __ConversionFunctions.BOOL_TO_UDINT( IsActive ), GlobalContext)) & 4294967295L;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Calls Refresh only when the data source is an IAlarmTableView; otherwise nothing
        /// happens.
        /// </summary>
        public virtual void RefreshCheckedRows(IGlobalContext GlobalContext)
        {
            IAlarmTableView tableView = null;
            tableView = GetTableData(GlobalContext) as IAlarmTableView;
            if(tableView != null)
            {
                tableView.Refresh(GlobalContext);
            }
        }
        
        /// <summary>
        /// Sets ClientDataCount to the number of rows needed to cover the element's height,
        /// rounding up, minus one when IsFiltered, and allocates Behavior.Values with that length.
        /// It returns 0. For example, height 100 with row height 30 gives 3 with remainder 10, so
        /// 4, or 3 when filtered.
        /// </summary>
        public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            int iRetValue = 0;
            short nPageSize = 0;
            nPageSize = ((short)((Bounds.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y)));
            // GetFirstVisibleRow must be non-zero here, and the final count must not be negative
            // for the array allocation.
            ClientDataCount = ((short)((nPageSize / GetFirstVisibleRow( GlobalContext ))));
            if(((nPageSize % GetFirstVisibleRow(GlobalContext))) != 0)
            {
                ClientDataCount += ((short)((1)));
            }
            if(IsFiltered( GlobalContext ))
            {
                ClientDataCount -= ((short)((1)));
            }
            Behavior.Values = new long[ClientDataCount];
            return iRetValue;
        }
        
        /// <summary>
        /// Empty body: leaving has no effect here.
        /// </summary>
        public virtual void OnLeave(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// The copy replaces only the local parameter, so the caller's point is unchanged; the
        /// method returns false.
        /// </summary>
        public virtual bool TryCopyElement(cmpvisuhandler.VisuPoint stPoint, IGlobalContext GlobalContext)
        {
            stPoint = ((cmpvisuhandler.VisuPoint)stPoint.__getDeepCopy( GlobalContext ));
            bool TC_AlarmTable = false;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Splits a linear index into column and row, each made relative to the current scroll
        /// position. GetSelectedRow gives the entries per page and must be non-zero. With 4 per
        /// page, nIndex 10, Rows.GetSelectedRow 1 and first visible row 2, the column is 10 % 4 - 1
        /// = 1 and the row is 10 / 4 - 2 = 0.
        /// </summary>
        public virtual void SplitRowPosition(short nIndex, ShortWrapper nColumn, ShortWrapper nRow, IGlobalContext GlobalContext)
        {
            short lNumEntriesPerPage;
            lNumEntriesPerPage = GetSelectedRow( GlobalContext );
            nColumn.value = ((short)((nIndex % lNumEntriesPerPage - Rows.GetSelectedRow( GlobalContext ))));
            nRow.value = ((short)((nIndex / lNumEntriesPerPage - Rows.__getFirstVisibleRow( GlobalContext ))));
        }
        
        /// <summary>
        /// Returns the negation of IsEditable.
        /// </summary>
        public virtual bool IsNotHidden(IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            TC_AlarmTable = ! (IsEditable( GlobalContext ));
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Returns SelectionState as it is, which can be NullObject.
        /// </summary>
        public virtual AlarmListElement GetRowState(IGlobalContext GlobalContext)
        {
            AlarmListElement TC_AlarmTable = null;
            TC_AlarmTable = SelectionState;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Computes a width and height pair for a row. It starts from a copy of BaseBounds, sets
        /// the right edge to left plus GetSortOrder and the bottom to top plus GetFirstVisibleRow.
        /// It then replaces the right edge with the left X of CreateRowBounds(0, selected row, 2)
        /// plus GetRowHeight, so the GetSortOrder width does not reach the result.
        /// </summary>
        public virtual cmpvisuhandler.VisuPoint ComputeAlarmBounds(bool bAbsolute, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuPoint TC_AlarmTable = new cmpvisuhandler.VisuPoint(GlobalContext);
            ChildSlots stEntireRow = new ChildSlots(GlobalContext);
            ChildSlots stDummyRect = null;
            stEntireRow = ((ChildSlots)BaseBounds.__getDeepCopy( GlobalContext ));
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X = ((short)((stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X + GetSortOrder( GlobalContext ))));
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].X = ((short)((stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X + GetSortOrder( GlobalContext ))));
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + GetFirstVisibleRow( GlobalContext ))));
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + GetFirstVisibleRow( GlobalContext ))));
            stDummyRect = CreateRowBounds(0, Rows.GetSelectedRow( GlobalContext ), 2, GlobalContext);
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopRight].X = ((short)((stDummyRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X + GetRowHeight( GlobalContext ))));
            stEntireRow.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerBottomRight].X = ((short)((stDummyRect.Items[(int)stGlobalContext.Visuelembase.Constants2.CornerTopLeft].X + GetRowHeight( GlobalContext ))));
            // Only for absolute results is the rectangle passed to ChartMath.EnumerateElements
            // before the size is taken.
            if(bAbsolute)
            {
                Data.GlobalData.ChartMath.EnumerateElements( stEntireRow, GlobalContext );
            }
            // The size is the inclusive difference between items 2 and 0, so corners 10 and 19
            // give 10.
            TC_AlarmTable.X = ((short)((stEntireRow.Items[2].X - stEntireRow.Items[0].X + 1)));
            TC_AlarmTable.Y = ((short)((stEntireRow.Items[2].Y - stEntireRow.Items[0].Y + 1)));
            // When ActiveIndex is 10, the height is reduced by ForwardCount(3) minus 2; a
            // ForwardCount of 5 takes 3 off.
            if(ActiveIndex == 10)
            {
                TC_AlarmTable.Y = ((short)((TC_AlarmTable.Y - (Data.GlobalData.ChartMath.ForwardCount(3, GlobalContext) - 2))));
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// This body returns null.
        /// </summary>
        public virtual __IecString GetEmptyText(IGlobalContext GlobalContext)
        {
            __IecString TC_AlarmTable = null;
            __IecString sText = null;
            TC_AlarmTable = sText;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Returns how many lines fit at the end of the table. The default is GetVisibleOffset. The
        /// count is recomputed only when the data source is set and the first visible row is within
        /// one page of the end. bAtEnd is left as the caller passed it when there is no data
        /// source.
        /// </summary>
        public virtual short ComputeVisibleRowCount(BoolWrapper bAtEnd, IGlobalContext GlobalContext)
        {
            __GlobalContext stGlobalContext = (__GlobalContext)GlobalContext;
            short TC_AlarmTable = 0;
            IAlarmTableData lVis = null;
            short nRest = 0;
            short lINIndx = 0;
            short iCurRowHeight = 0;
            bool bTooTall = false;
            int i = 0;
            int iFirstVisible = 0;
            int lMaxRows = 0;
            int iLastPossible = 0;
            lVis = GetTableData(GlobalContext);
            TC_AlarmTable = GetVisibleOffset(GlobalContext);
            if(lVis != stGlobalContext.Visuelembase.Constants2.NullObject)
            {
                iFirstVisible = Rows.__getFirstVisibleRow2(GlobalContext);
                iLastPossible = Rows.GetVerticalOffset(GlobalContext);
                lMaxRows = lVis.GetDataCount(GlobalContext);
                // At the end when first visible >= row count - visible offset: with count 25 and
                // offset 10, a first row of 18 qualifies.
                bAtEnd.value = iFirstVisible >= lMaxRows - GetVisibleOffset(GlobalContext);
                // The last row summed is capped at the last data row, so with a vertical offset of
                // 30 and 25 rows it becomes 24.
                iLastPossible = Math.Min(iLastPossible, lMaxRows - 1);
                if(bAtEnd.value == true)
                {
                    bTooTall = false;
                    nRest = 0;
                    lINIndx = -1;
                    i = iFirstVisible;
                    // Sums the line counts of rows first..last; lINIndx counts from 0 relative to
                    // the first visible row. Any row with more than one line sets bTooTall.
                    while(!(i > iLastPossible))
                    {
                        lINIndx++;
                        iCurRowHeight = __ConversionFunctions.USINT_TO_INT( stGlobalContext.Visuelemsalarm.GetAlarmRowLineCount( lVis, lINIndx, Rows.__getFirstVisibleRow2( GlobalContext ), GlobalContext ) );
                        if(iCurRowHeight > 1)
                        {
                            bTooTall = true;
                        }
                        nRest = ((short)((nRest + iCurRowHeight)));
                        i++;
                    }
                    // With an incomplete bottom row, no multi-line rows and the summed rows
                    // reaching the end exactly, one line is dropped: first 18 plus 7 single-line
                    // rows equals 25, so the result is 6.
                    if((Rows.__getHasIncompleteRowAtBottom( GlobalContext ) && ! (bTooTall)))
                    {
                        if(lMaxRows > 0 && __ConversionFunctions.INT_TO_DINT( nRest ) + iFirstVisible == lMaxRows)
                        {
                            TC_AlarmTable = ((short)((nRest - 1)));
                        }
                    }
                    // This check runs after the previous one and can override it: in the example 7
                    // < 10, so the result becomes 7 again. nRest - 1 only survives when nRest is
                    // at least the visible offset.
                    if(nRest < GetVisibleOffset(GlobalContext))
                    {
                        TC_AlarmTable = nRest;
                    }
                }
            }
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Empty body: no counters are reset here.
        /// </summary>
        public virtual void ResetCounters(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns true for every pass value nb.
        /// </summary>
        public override bool ComputeVisibility(long nb, IGlobalContext GlobalContext)
        {
            bool TC_AlarmTable = false;
            TC_AlarmTable = true;
            return TC_AlarmTable;
        }
        
        /// <summary>
        /// Marks the draw batch dirty only when paging is enabled; otherwise nothing happens.
        /// </summary>
        public virtual void FlushAlarms(IGlobalContext GlobalContext)
        {
            if(IsPagingEnabled( GlobalContext ))
            {
                Data.GlobalData.DrawBatch.MarkDirty( GlobalContext );
            }
        }
        
        /// <summary>
        /// Empty body: loading needs no extra work here.
        /// </summary>
        public virtual void OnLoaded(IGlobalContext GlobalContext)
        {
        }
    }
    
}
