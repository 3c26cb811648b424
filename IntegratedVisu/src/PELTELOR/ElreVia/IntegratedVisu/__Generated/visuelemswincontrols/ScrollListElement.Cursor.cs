/*
 * Implements the drawing, cursor tracking, change detection and keyboard and paging navigation of
 * a scrolling list element. The element's state is kept in fields on the instance: Cursor holds
 * the row position (CountA, FlagB) and the column position (CountB, FlagA). LastState holds values
 * from an earlier pass, and ColumnLayout, Bounds and BaseState hold layout data. UpdateState first
 * refreshes the item layout, then calls UpdateCursor to recompute the cursor and scroll it into
 * view, then writes the cursor through ColumnLayout. Draw later uses both the current and the
 * LastState first-row values to repaint the cursor rows and the header separator. ApplyValue calls
 * FillChecksums to decide whether a repaint is needed, and ProcessScrolling, AdvanceNext and
 * MoveToPrevious move the first visible row or the cursor and report a result level.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  using System;

  public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
  {
    /// <summary>
    /// Refresh flag changed.
    /// </summary>
    public virtual void Draw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The cast to the concrete __GlobalContext gives access to the Visuelembase and
      // Visuelemswincontrols helpers. It throws InvalidCastException if another IGlobalContext
      // implementation is passed in.
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      // One draw descriptor is reused for every draw call below, so Rectangle and Flags are
      // overwritten before each DrawItem or DrawElement call that relies on them.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7(GlobalContext);
      short maxlinetolin = 0;
      short i = 0;
      short k = 0;

      // MergeChangedRuns runs before the spacing mode is read, so each of the following steps
      // works on merged state.
      MergeChangedRuns(GlobalContext);
      // GetElementSpacing picks the refresh mode. Mode 1 inserts rows for both cursor positions
      // and needs FlagA and FlagB. Modes 2 and 4 update page entries from the row cursor alone.
      // Mode 3 and any other value do nothing here.
      if (this.GetElementSpacing(GlobalContext)==(short) 1)
      {
        if (this.Cursor.FlagA & this.Cursor.FlagB)
        {
          // The cursor row is taken relative to LastState.ValueH and then to the current first
          // visible row, so both on-screen positions get handled. Example: CountA 7, ValueH 5 and
          // first visible row 6 give row indices 2 and 1.
          this.InsertRow((short) (this.Cursor.CountA-this.LastState.ValueH), (short) (this.Cursor.CountB-this.GetFirstVisibleColumn(GlobalContext)), GlobalContext);
          this.InsertRow((short) (this.Cursor.CountA-this.GetFirstVisibleRow(GlobalContext)), (short) (this.Cursor.CountB-this.GetFirstVisibleColumn(GlobalContext)), GlobalContext);
        }
      }
      else
      {
        if (!(this.GetElementSpacing(GlobalContext)==(short) 3))
        {
          if (this.GetElementSpacing(GlobalContext)==(short) 2 || this.GetElementSpacing(GlobalContext)==(short) 4)
          {
            if (this.Cursor.FlagB)
            {
              // Like the mode 1 case but only with the row index. With CountA 7, ValueH 5 and
              // current top 6, UpdatePageEntry receives 2 and then 1.
              this.UpdatePageEntry((short) (this.Cursor.CountA-this.LastState.ValueH), GlobalContext);
              this.UpdatePageEntry((short) (this.Cursor.CountA-this.GetFirstVisibleRow(GlobalContext)), GlobalContext);
            }
          }
        }
      }

      //Marker extension line to line
      t.Rectangle = this.CreateDrawContext((short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.LastState.ValueH), GlobalContext);
      // The mask keeps only the low 32 bits of the row flags before they go into the descriptor.
      t.Flags = this.GetRowFlags((short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.LastState.ValueH), GlobalContext) & 0xFFFFFFFF;
      // The row rectangle is inflated by Option4 and passed through ChartMath.CloneBounds before
      // DrawItem uses it. The same four steps are repeated for the row at the current first
      // visible row.
      temp.Visuelembase.InflateRect(t.Rectangle, temp.Visuelemswincontrols.VisuConstants.Option4, GlobalContext);
      t.Rectangle = this.Data.GlobalData.ChartMath.CloneBounds(t.Rectangle, GlobalContext);
      this.DrawItem(t, (short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.LastState.ValueH), GlobalContext);
      // This row is addressed relative to the current first visible row, while the previous block
      // used LastState.ValueH. The column is ColumnOffset plus the first visible column in both
      // cases.
      t.Rectangle = this.CreateDrawContext((short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.GetFirstVisibleRow(GlobalContext)), GlobalContext);
      t.Flags = this.GetRowFlags((short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.GetFirstVisibleRow(GlobalContext)), GlobalContext) & 0xFFFFFFFF;
      temp.Visuelembase.InflateRect(t.Rectangle, temp.Visuelemswincontrols.VisuConstants.Option4, GlobalContext);
      t.Rectangle = this.Data.GlobalData.ChartMath.CloneBounds(t.Rectangle, GlobalContext);
      this.DrawItem(t, (short) (this.ColumnOffset+this.GetFirstVisibleColumn(GlobalContext)), (short) (this.RowOffset-this.GetFirstVisibleRow(GlobalContext)), GlobalContext);
      //Marker Element charact
      t.Flags = 0L;
      //Line or filling color
      t.Rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) this.ContentElement.GetSurroundingRect(GlobalContext);
      // Flags are cleared just before this, so row flags from the item draws do not carry into the
      // frame drawn with Style0 around the content element's surrounding rectangle.
      t.Rectangle = this.Data.GlobalData.ChartMath.CloneBounds(t.Rectangle, GlobalContext);
      //Draw rectangle for control
      this.DrawElement(t, temp.Visuelemswincontrols.VisuConstants.Style0, GlobalContext);
      //Draw selection marker
      if (this.IsSelectable(GlobalContext))
      {
        // Only selectable elements replace the rectangle with the canvas. Otherwise the Style1
        // draw below reuses the frame rectangle still held in t.
        t.Rectangle = this.CreateCanvas(GlobalContext);
      }

      // This draw runs whether or not the element is selectable.
      this.DrawElement(t, temp.Visuelemswincontrols.VisuConstants.Style1, GlobalContext);
      //Draw item seperators
      if (this.HasHeader)
      {
        // The value from GetItemSpacing(0) is compared with the first visible row plus the page
        // size to detect when the last page is reached.
        maxlinetolin = this.GetItemSpacing(0, GlobalContext);
        // Because & binds tighter than |, this is an exclusive-or: the separator is drawn only
        // when exactly one of the current top and LastState.ValueH, each plus the page size,
        // equals maxlinetolin. Example: max 20, page 5, top 15 and ValueH 14 draw it, while top 15
        // and ValueH 15 do not.
        if (this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)==maxlinetolin & !(this.LastState.ValueH+this.GetPageIndex(GlobalContext)==maxlinetolin) | !(this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)==maxlinetolin) & this.LastState.ValueH+this.GetPageIndex(GlobalContext)==maxlinetolin)
        {
          // The separator area starts at the bottom edge of row (page size - 1) in column 0 and
          // reaches to the element's bottom-right corner from Bounds.
          t.Rectangle = this.CreateDrawContext((short) 0, (short) (this.GetPageIndex(GlobalContext)-1), GlobalContext);
          t.Rectangle.TopLeft.Y = t.Rectangle.BottomRight.Y;
          t.Rectangle.BottomRight.X = this.Bounds.Items[(int) temp.Visuelembase.Constants2.CornerBottomRight].X;
          t.Rectangle.BottomRight.Y = this.Bounds.Items[(int) temp.Visuelembase.Constants2.CornerBottomRight].Y;
          t.Rectangle = this.Data.GlobalData.ChartMath.CloneBounds(t.Rectangle, GlobalContext);
          this.DrawElement(t, temp.Visuelemswincontrols.VisuConstants.Style2, GlobalContext);
        }
      }
    }


    /// <summary>
    /// Set current element droped and event action.
    /// </summary>
    public virtual void UpdateState(bool scrollIntoView, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The item layout is refreshed first so that the first visible row and page size read below
      // are current.
      this.UpdateItemsLayout(GlobalContext);
      // Nothing is done when SetStaticState found no HelpElement, DataBinder or ClickBinding, or
      // when Toggle is enabled.
      if (!this.HasUnboundBindings)
      {
        if (!this.Toggle.IsEnabled)
        {
          if (scrollIntoView)
          {
            // Scrolling into view is requested only when the row cursor lies outside [top, top +
            // page). Example: with top 10 and page 5, CountA 15 or 9 gives true and 12 gives
            // false. The | operator evaluates both comparisons.
            if (this.Cursor.CountA>=this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext) | this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext))
            {
              this.UpdateCursor(true, GlobalContext);
            }
            else
            {
              this.UpdateCursor(false, GlobalContext);
            }
          }
          else
          {
            this.UpdateCursor(false, GlobalContext);
          }

          {
            // Each wrapper carries a cursor value into a ColumnLayout reader, and the possibly
            // changed value is written back. The order is CountB, CountA, FlagA, then FlagB, after
            // UpdateCursor has set them.
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper loc = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
            loc.value = this.Cursor.CountB;
            this.ColumnLayout.ReadShortValue(loc, GlobalContext);
            this.Cursor.CountB = loc.value;
          }

          {
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper loc = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
            loc.value = this.Cursor.CountA;
            this.ColumnLayout.ReadIndex(loc, GlobalContext);
            this.Cursor.CountA = loc.value;
          }

          {
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper loc = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
            loc.value = this.Cursor.FlagA;
            this.ColumnLayout.ReadFlag(loc, GlobalContext);
            this.Cursor.FlagA = loc.value;
          }

          {
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper loc = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
            loc.value = this.Cursor.FlagB;
            this.ColumnLayout.ReadActive(loc, GlobalContext);
            this.Cursor.FlagB = loc.value;
          }

          // This uses the one-argument IsDirty2 overload, not the IsDirty2(bool, …) shown below.
          // The layout mask is cut to 32 bits before UpdateLayout refreshes the list bar.
          this.ColumnLayout.IsEnabled = this.IsDirty2(GlobalContext);
          this.ColumnLayout.Priority = this.GetElementSpacing(GlobalContext);
          this.ColumnLayout.ForeColor = this.GetLayoutMask(GlobalContext) & 0xFFFFFFFF;
          //Refresh listbar
          this.UpdateLayout(GlobalContext);
        }
      }
    }


    /// <summary>
    /// Handle special keys.
    /// </summary>
    public virtual bool HasSubItems(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Returns false for every index; the index is not read.
      bool nyi = false;
      //not supported yet
      return nyi;
    }


    /// <summary>
    /// Is selection allowed
    /// </summary>
    public virtual bool IsAnyChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false, because losel keeps its initial false value.
      bool nyj = false;
      bool losel = false;
      nyj = losel;
      return nyj;
    }


    /// <summary>
    /// Returns the number of items that fit from a start item on.
    /// </summary>
    /// <param name="startIndex">First item to count</param>
    /// <param name="maxHeight">Available height</param>
    public virtual short CountFittingItems(short startIndex, short maxHeight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Walks items from startIndex up to GetItemCount2() - 1. Items for which CanScrollTo is
      // false are skipped without adding height. The count includes the item that makes the total
      // exceed maxHeight. Example: heights 20, 20, 20 with maxHeight 50 reach 60 on the third item
      // and return 3. A startIndex at or past the end returns 0.
      short nyk = 0;
      short locounter = 0;
      short loisheight = 0;
      short lowidth = 0;
      loisheight = this.GetItemCount2(GlobalContext);
      locounter = startIndex;
      // The loop condition is the same as locounter < item count.
      while (!(locounter>loisheight-1))
      {
        if (this.CanScrollTo(locounter, GlobalContext))
        {
          lowidth += this.GetItemHeight(locounter, GlobalContext);
          nyk++;
          // The check comes after the count is incremented, so a partly fitting last item is
          // counted.
          if (lowidth>maxHeight)
          {
            break;
          }
        }

        locounter++;
      }

      return nyk;
    }


    /// <summary>
    /// Is TAB allowed.
    /// </summary>
    public virtual bool NeedsRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false.
      bool nyl = false;
      bool phtab = false;
      nyl = phtab;
      return nyl;
    }


    /// <summary>
    /// Decides whether this element needs repainting. It compares a checksum of the visible cells
    /// and the element bounds with the values stored on the current element record in Data. It then
    /// stores the new values and moves Data on by one record. The result is true when IsPaintAll
    /// holds for ticks, the checksum differs, or RectsEqual returns false.
    /// </summary>
    public virtual bool ApplyValue(long ticks, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      bool cmc = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots lois = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 nib = null;
      long chksum = 0;
      PELTELOR.ElreVia.ConvertedIECCode.LongWrapper locksum = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
      locksum.value = chksum;
      // The checksum starts at 0 and collects only the rows FillChecksums treats as visible,
      // because visibleOnly is true.
      this.FillChecksums(true, locksum, GlobalContext);
      chksum = locksum.value;
      rect = temp.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
      // The record is read before AdvanceElementIndex at the end moves the index on, so each call
      // compares against the record at the current index.
      nib = temp.Visuelembase.GetCurrentElement(this.Data, GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fromc = nib.Bounds;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle toc = rect;
      bool crossed = temp.Visuelembase.RectsEqual(fromc, toc, GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fromc_2 = nib.Bounds;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle toc_2 = rect;
      bool crossed_2 = temp.Visuelembase.RectsEqual(fromc_2, toc_2, GlobalContext);
      // By De Morgan this is IsPaintAll || chksum != nib.Flags || !crossed_2. Example: no
      // paint-all, stored and new checksum both 123, and equal bounds give false. Any one
      // difference gives true.
      cmc = !(!temp.Visuelembase.IsPaintAll(ticks, GlobalContext) && chksum==nib.Flags) || !crossed_2;
      // The 32-bit checksum and the bounds (via __getDeepCopy) are stored on the record for the
      // next comparison.
      nib.Flags = chksum & 0xFFFFFFFF;
      nib.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
      temp.Visuelembase.AdvanceElementIndex(this.Data, (short) 1, GlobalContext);
      return cmc;
    }



    /// <summary>
    /// Check for scroll element.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement GetLayout(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns null, so callers must handle a null button.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement nym = null;
      return nym;
    }


    /// <summary>
    /// Calculates checksum over all table attributes and values.
    /// </summary>
    public virtual void FillChecksums(bool visibleOnly, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper checksum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      short idxrows = 0;
      short idxcols = 0;
      short idx = 0;
      short loend = 0;
      long[] npg = null;
      // The client data buffer is filled row by row at index row * GetVisibleCount() + column. It
      // must hold at least (loend + 1) * GetVisibleCount() entries, or array indexing throws
      // IndexOutOfRangeException.
      npg = this.GetClientData2(GlobalContext);
      // With visibleOnly the rows run from 0 to GetSelectedIndex(). Otherwise they run from 0 to
      // ColumnCount - 1. Both bounds are inclusive.
      if (visibleOnly)
      {
        loend = this.GetSelectedIndex(GlobalContext);
      }
      else
      {
        loend = (short) (this.ColumnCount-1);
      }

      idxrows = 0;
      while (!(idxrows>loend))
      {
        idxcols = 0;
        while (!(idxcols>this.GetVisibleCount(GlobalContext)-1))
        {
          // Example: with 4 visible columns, row 2, column 1 goes to slot 9. GetVisibleCount is
          // called again on each pass of the inner loop.
          idx = (short) (idxrows*this.GetVisibleCount(GlobalContext)+idxcols);
          // Each cell value is stored with only its low 32 bits.
          npg[(int) idx] = this.ReadCellValue(idxrows, idxcols, GlobalContext) & 0xFFFFFFFF;
          //checksum calculated for blinktest
          if (!(checksum== temp.Visuelembase.Constants2.NullObject))
          {
            // The buffer is filled even when no checksum wrapper is given. When one is given, each
            // stored value is folded in through VisuFctAddChecksum and kept to 32 bits.
            checksum.value = temp.Visuelembase.VisuFctAddChecksum(checksum.value, npg[(int) idx], GlobalContext) & 0xFFFFFFFF;
          }

          idxcols++;
        }

        idxrows++;
      }
    }


    /// <summary>
    /// Returns in form of a scrollable element is triggered.
    /// </summary>
    public virtual bool CanScrollDown(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false and ignores value.
      bool nyt = false;
      //Not implemented
      return nyt;
    }


    /// <summary>
    /// Take event from service and put into a buffer.
    /// </summary>
    public virtual void AdvanceNext(short itemCount, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      short limaxidx = 0;
      // The last usable row index on the page is one lower when a header takes a row. Example: 6
      // visible rows with a header gives 5.
      limaxidx = this.VisibleRowCount;
      if (this.HasHeader)
      {
        limaxidx--;
      }

      // There are three outcomes. When top + row is the last item, the result is LevelOne and row
      // stays. When row is at or past limaxidx - 1, top + 1 goes to SetItemHeight and the result
      // is LevelFive. Otherwise row is incremented and result.value is left as the caller set it.
      // Example: limaxidx 5 with row 4 scrolls, and row 3 becomes 4.
      if (this.GetFirstVisibleRow(GlobalContext)+row.value==itemCount-1)
      {
        result.value = temp.Visuelembase.Constants.LevelOne;
      }
      else
      {
        if (!(row.value<limaxidx-1))
        {
          this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+1), GlobalContext);
          result.value = temp.Visuelembase.Constants.LevelFive;
        }
        else
        {
          row.value = (short) (row.value+1);
        }
      }
    }


    /// <summary>
    /// Receice new control position
    /// </summary>
    /// <param name="x">Absolute x position</param>
    /// <param name="y">Absolute y position</param>
    public virtual void SetPosition(short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint velpos = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      //Somethig has change
      if (!(x==0) | !(y==0))
      {
        // Runs only when either offset is non-zero (both tests are evaluated). x goes to ScrollBy
        // and y to AdvanceByItems, then InitializeTemp runs, then both LastState values are reset
        // to their unset constants.
        this.ScrollBy(x, GlobalContext);
        this.AdvanceByItems(y, GlobalContext);
        this.InitializeTemp(GlobalContext);
        this.LastState.Method = temp.Visuelemswincontrols.VisuConstants.UnsetValueA;
        this.LastState.SecondValue = temp.Visuelemswincontrols.VisuConstants.UnsetValueB;
      }
    }


    /// <summary>
    /// Set element to static mode.
    /// </summary>
    public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      bool BaseCallRes = false;
      short idxrows = 0;
      bool valueconnected = false;
      short sellayer = 0;
      // HasUnboundBindings becomes true only when HelpElement, DataBinder and ClickBinding all
      // equal NullObject. UpdateState then skips its work.
      if (!(this.HelpElement== temp.Visuelembase.Constants2.NullObject) | !(this.DataBinder== temp.Visuelembase.Constants2.NullObject) | !(this.ClickBinding== temp.Visuelembase.Constants2.NullObject))
      {
        this.HasUnboundBindings = false;
      }
      else
      {
        this.HasUnboundBindings = true;
      }

      // The content element is switched to static state before the rows are processed.
      this.ContentElement.SetStaticState(GlobalContext);
      // Without a CallHandler, the selection layer comes from ComputeRowCount, which starts from a
      // wrapper holding 0 and also adjusts spacing and border when the element is selectable.
      valueconnected = !(this.CallHandler== temp.Visuelembase.Constants2.NullObject);
      if (!valueconnected)
      {
        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper loc = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
        this.ComputeRowCount(loc, GlobalContext);
        sellayer = loc.value;
      }

      if (this.HasElements(GlobalContext))
      {
        idxrows = 0;
        // For each row from 0 to ColumnCount - 1, CanSelectRow receives the connection state. Only
        // unconnected elements also get SetSelectionPending with ColumnCount2 and CanSelectRange
        // with the computed layer.
        while (!(idxrows>this.ColumnCount-1))
        {
          this.CanSelectRow(idxrows, valueconnected, GlobalContext);
          if (!valueconnected)
          {
            this.SetSelectionPending(idxrows, this.ColumnCount2, GlobalContext);
            this.CanSelectRange(idxrows, sellayer, GlobalContext);
          }

          idxrows++;
        }
      }

      // BaseCallRes is never assigned, so the method always returns false.
      return BaseCallRes;
    }


    /// <summary>
    /// Checks for static element.
    /// </summary>
    public virtual void OnStateChanged(short index, bool state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }


    /// <summary>
    /// Up key pressed.
    /// </summary>
    public virtual void MoveToPrevious(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      // GetFirstVisibleColumn serves as the top here. Row 0 at top 0 gives LevelOne. Row 0 with
      // top > 0 scrolls up one with SetTopIndex and gives LevelFive. A positive row moves up,
      // skipping items of zero height. A negative row changes nothing.
      if (row.value==0 & this.GetFirstVisibleColumn(GlobalContext)==0)
      {
        result.value = temp.Visuelembase.Constants.LevelOne;
      }
      else
      {
        if (row.value==0 & this.GetFirstVisibleColumn(GlobalContext)>0)
        {
          this.SetTopIndex((short) (this.GetFirstVisibleColumn(GlobalContext)-1), GlobalContext);
          result.value = temp.Visuelembase.Constants.LevelFive;
        }
        else
        {
          if (row.value>0)
          {
            row.value = (short) (row.value-1);
            // Items whose GetItemHeight is not positive are skipped upward while top + row is
            // above GetSelectedIndex2(). Otherwise the method returns LevelOne, leaving row on the
            // zero-height item. Example: top 0 and row 3 give 2. If item 2 has height 0 and
            // GetSelectedIndex2 is 0, row becomes 1, and an item 1 of height 20 ends with
            // LevelFive.
            while (!(this.GetItemHeight((short) (row.value+this.GetFirstVisibleColumn(GlobalContext)), GlobalContext)>0))
            {
              if (row.value+this.GetFirstVisibleColumn(GlobalContext)>this.GetSelectedIndex2(GlobalContext))
              {
                row.value = (short) (row.value-1);
              }
              else
              {
                result.value = temp.Visuelembase.Constants.LevelOne;
                return;
              }
            }

            result.value = temp.Visuelembase.Constants.LevelFive;
          }
        }
      }
    }


    /// <summary>
    /// Check for scroll to a specific item.
    /// </summary>
    public virtual bool IsEnabledAt(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false for any index.
      bool nyy = false;
      return nyy;
    }


    /// <summary>
    /// Not supported
    /// </summary>
    public virtual char[] GetRowText(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns null.
      char[] nyz = null;
      nyz = null;
      return nyz;
    }


    /// <summary>
    /// Check if a given point is inside a rectangle, e.g. for hit test.
    /// </summary>
    public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      // The cast throws InvalidCastException unless point is a VisuPoint.
      point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
      bool ContainsPoint = false;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots myRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      // The hit test uses the region ChartMath.GetRegionOffset derives from Bounds, not Bounds
      // itself.
      myRect = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
      ContainsPoint = temp.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point, myRect, GlobalContext);
      return ContainsPoint;
    }


    /// <summary>
    /// Checks if the element should be changed according to the checksum regarding for flat dynamic mode .
    /// </summary>
    public virtual bool CloneStates(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle current, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle previous, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // The result is always false whatever the styles hold.
      current = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) current.__getDeepCopy(GlobalContext);
      previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) previous.__getDeepCopy(GlobalContext);
      bool nza = false;
      return nza;
    }


    /// <summary>
    /// Restore dynamic table if needed after scrolling.
    /// </summary>
    public virtual void ResetCursor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // localfieldempty is always true, so LastState.ValueK is always set to -1 before both cursor
      // data words are cleared to 0.
      bool localfieldempty = true;
      if (localfieldempty)
      {
        this.LastState.ValueK = -1;
      }

      this.Cursor.DataA = 0L;
      this.Cursor.DataB = 0L;
    }


    /// <summary>
    /// DragSource is set only while it still equals NullObject, so later calls are ignored once an
    /// owner is stored. Passing NullObject leaves it open for the next call.
    /// </summary>
    public virtual void SetOwnerOnce(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsSink owner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      if (this.DragSource== temp.Visuelembase.Constants2.NullObject)
      {
        this.DragSource = owner;
      }
    }


    /// <summary>
    /// Check if element should change.
    /// </summary>
    public virtual bool IsRangeValid(short start, short end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      bool nzd = false;
      return nzd;
    }


    /// <summary>
    /// Calculates number of row which are shown.
    /// </summary>
    public virtual void ComputeRowCount(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      short rowbottom = 0;
      short lomaxselectidx = 0;
      // The cap of 10000 stays in force when there are no elements or GetItemCount2 is 0.
      // Otherwise the cap is GetItemSpacing(0).
      lomaxselectidx = 10000;
      if (this.HasElements(GlobalContext))
      {
        if (this.GetItemCount2(GlobalContext)>0)
        {
          lomaxselectidx = this.GetItemSpacing(0, GlobalContext);
        }
      }

      // Forcing ColumnCount2 to 1 prevents division by zero below, and the field keeps that value
      // afterwards.
      if (this.ColumnCount2==0)
      {
        this.ColumnCount2 = 1;
      }

      // Integer division gives whole rows. Example: Extra2 200 and ColumnCount2 20 give 10.
      // HasSelection lowers that to 9, and a cap of 6 gives 6.
      rowCount.value = (short) (this.BaseState.Extra2/this.ColumnCount2);
      if (this.HasSelection(GlobalContext))
      {
        rowCount.value = (short) (rowCount.value-1);
      }

      rowCount.value = System.Math.Min(rowCount.value, lomaxselectidx);
      //Only stored in visible elements
      if (this.IsSelectable(GlobalContext))
      {
        // Only selectable elements get these settings. SetItemSpacing is first given the row count
        // and then overwritten with 0 when there are no elements or no items, so the 0 wins.
        this.SetBorder(false, GlobalContext);
        this.CanScrollBack(this.ColumnCount2, GlobalContext);
        this.SetItemSpacing(rowCount.value, GlobalContext);
        if (!this.HasElements(GlobalContext))
        {
          this.SetItemSpacing(0, GlobalContext);
        }
        else
        {
          if (this.GetItemCount2(GlobalContext)==0)
          {
            this.SetItemSpacing(0, GlobalContext);
          }
        }
      }
    }


    /// <summary>
    /// Returns the used text from control.
    /// </summary>
    public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      char[] GetText = null;
      GetText = null;
      return GetText;
    }


    /// <summary>
    /// Stop AnimTimer.
    /// </summary>
    public virtual void OnReset2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }


    public virtual short GetOffsetStep(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns 0, so UpdateCursor's column cursor equals GetFlags() unchanged.
      short nzh = 0;
      return nzh;
    }


    public virtual bool CanSelectRow2(short index, bool select, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false.
      bool nzi = false;
      return nzi;
    }


    /// <summary>
    /// Sets reliable element in case of you leave it with keyboard.
    /// </summary>
    public virtual void UpdateCursor(bool scrollIntoView, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      short locurrent = 0;
      short rowbottom = 0;
      short logetthefirsttimer = 0;
      short loidx = 0;
      short tmpy = 0;
      short minimumselectview = 0;
      short inityselectionview = 0;
      short tmpselectpos = 0;
      //Selection marker setzen
      if (this.HasElements(GlobalContext)&this.GetItemCount2(GlobalContext)>0)
      {
        // All of this runs only when HasElements and GetItemCount2() > 0 (the & evaluates both).
        // The column cursor (CountB, FlagA) is handled under HasPendingChanges, and the row cursor
        // (CountA, FlagB) under IsFocusable.
        if (this.HasPendingChanges(GlobalContext))
        {
          locurrent = this.GetOffsetStep(0, GlobalContext);
          tmpselectpos = this.Cursor.CountB;
          this.Cursor.CountB = (short) (this.GetFlags(GlobalContext)-locurrent);
          // FlagA marks CountB as valid only within [0, GetItemCount2()).
          this.Cursor.FlagA = ((short) 0<=this.Cursor.CountB & this.Cursor.CountB<this.GetItemCount2(GlobalContext));
          // Scrolling happens only for a valid position that HasChanged2 reports as changed while
          // an action is pending.
          if (this.Cursor.FlagA&this.HasChanged2(tmpselectpos, this.Cursor.CountB, GlobalContext)&this.IsActionPending(GlobalContext))
          {
            //Select Row Up
            if (this.Cursor.CountB<this.GetFirstVisibleColumn(GlobalContext))
            {
              // This amounts to SetTopIndex(CountB). Example: top 8 and CountB 5 give a difference
              // of 3 and a new top of 5.
              inityselectionview = (short) (this.GetFirstVisibleColumn(GlobalContext)-this.Cursor.CountB);
              this.SetTopIndex((short) (this.GetFirstVisibleColumn(GlobalContext)-inityselectionview), GlobalContext);
            }
            else
            {
              do
              {
                // Sums item heights from the top up to the cursor to get the cursor's offset. The
                // available height is Extra1, minus LastSelectedIndex when GetClientBound and
                // IsEvenRow hold, and the scroll bar's zero offset is added to the sum. The top
                // moves down by one while the offset is not below the available height. Example:
                // Extra1 100, heights 30, top 0 and CountB 4 give 120, so top 1 gives 90 and the
                // loop stops.
                logetthefirsttimer = 0;
                loidx = this.GetFirstVisibleColumn(GlobalContext);
                while (loidx<this.Cursor.CountB)
                {
                  logetthefirsttimer += this.GetItemHeight(loidx, GlobalContext);
                  loidx++;
                }

                minimumselectview = this.BaseState.Extra1;
                if (this.GetClientBound(GlobalContext)&this.IsEvenRow(GlobalContext))
                {
                  minimumselectview -= this.LastSelectedIndex;
                }

                if (this.HasScrollBar(GlobalContext))
                {
                  logetthefirsttimer += this.GetZeroOffset(GlobalContext);
                }

                // The loop repeats until the offset is below the available height, which relies on
                // SetTopIndex(top + 1) raising GetFirstVisibleColumn.
                if (!(minimumselectview>logetthefirsttimer))
                {
                  this.SetTopIndex((short) (this.GetFirstVisibleColumn(GlobalContext)+1), GlobalContext);
                }
              } while (!(logetthefirsttimer<minimumselectview));
            }

            // The column path updates the scroll bars with (true, false), and the row path below
            // uses (false, true).
            this.UpdateScrollBars(true, false, GlobalContext);
          }
        }

        if (this.IsFocusable(GlobalContext))
        {
          tmpselectpos = this.Cursor.CountA;
          // The row cursor is GetTopOffset() - BaseRow. FlagB marks it valid within [0,
          // GetItemSpacing(0)).
          this.Cursor.CountA = (short) (this.GetTopOffset(GlobalContext)-this.BaseRow);
          this.Cursor.FlagB = ((short) 0<=this.Cursor.CountA & this.Cursor.CountA<this.GetItemSpacing(0, GlobalContext));
          if (this.Cursor.FlagB&this.HasChanged2(tmpselectpos, this.Cursor.CountA, GlobalContext))
          {
            if (this.IsActionPending(GlobalContext))
            {
              // A cursor at or below top + page becomes the last visible row. Example: top 10,
              // page 5 and CountA 17 give rowbottom 3 and a new top of 13, showing rows 13 to 17.
              // A cursor above the top becomes the new top.
              if (!(this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)))
              {
                rowbottom = (short) (this.Cursor.CountA-(this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)-1));
                this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+rowbottom), GlobalContext);
                this.UpdateScrollBars(false, true, GlobalContext);
              }
              else
              {
                if (this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext))
                {
                  rowbottom = (short) (this.GetFirstVisibleRow(GlobalContext)-this.Cursor.CountA);
                  this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)-rowbottom), GlobalContext);
                  this.UpdateScrollBars(false, true, GlobalContext);
                }
              }
            }
            else
            {
              // The same adjustment as above when no action is pending, but without updating the
              // scroll bars.
              if (!(this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)))
              {
                rowbottom = (short) (this.Cursor.CountA-(this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)-1));
                this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+rowbottom), GlobalContext);
              }
              else
              {
                if (this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext))
                {
                  rowbottom = (short) (this.GetFirstVisibleRow(GlobalContext)-this.Cursor.CountA);
                  this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)-rowbottom), GlobalContext);
                }
              }
            }
          }
          else
          {
            // An unchanged but valid cursor is still brought into view when scrollIntoView is
            // requested, with scroll bars updated.
            if (this.Cursor.FlagB & scrollIntoView)
            {
              if (!(this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)))
              {
                rowbottom = (short) (this.Cursor.CountA-(this.GetFirstVisibleRow(GlobalContext)+this.GetPageIndex(GlobalContext)-1));
                this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+rowbottom), GlobalContext);
                this.UpdateScrollBars(false, true, GlobalContext);
              }
              else
              {
                if (this.Cursor.CountA<this.GetFirstVisibleRow(GlobalContext))
                {
                  rowbottom = (short) (this.GetFirstVisibleRow(GlobalContext)-this.Cursor.CountA);
                  this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)-rowbottom), GlobalContext);
                  this.UpdateScrollBars(false, true, GlobalContext);
                }
              }
            }
            else
            {
              // An invalid, non-zero cursor beyond Cursor.nme - 1 is reset to UnsetValueA, and the
              // same value is passed to AcceptPageOutput after the page is disabled.
              if (!this.Cursor.FlagB & !(this.Cursor.CountA== 0) & this.Cursor.CountA>this.Cursor.nme-1)
              {
                this.Cursor.CountA = temp.Visuelemswincontrols.VisuConstants.UnsetValueA;
                this.IsPageEnabled(false, GlobalContext);
                this.AcceptPageOutput(temp.Visuelemswincontrols.VisuConstants.UnsetValueA, GlobalContext);
              }
            }
          }
        }
      }
    }


    /// <summary>
    /// Handle special keys.
    /// </summary>
    public virtual bool IsSameState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false for any style.
      bool nzp = false;
      return nzp;
    }


    /// <summary>
    /// Calculates checksum for the a specific line.
    /// </summary>
    public virtual long DrawHighlight(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short layer, long ticks, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      long chkval = 0;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle boundtooffrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint minoffsetpos = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lineanoffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement tVisuLogRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement tVisuLogRect_2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
      short locounter = 0;
      // The returned check value is the low 32 bits of ticks, and LastUpdateTicks keeps the same
      // value.
      chkval = ticks & (long) 4294967295L;
      this.LastUpdateTicks = ticks & (long) 4294967295L;
      lineanoffset = this.CreateFrameBounds(true, GlobalContext);
      // & binds tighter than &&, so both null checks are evaluated first, and FlagC is read only
      // when target and Cursor are both set.
      if (!(target== temp.Visuelembase.Constants2.NullObject) & !(this.Cursor== temp.Visuelembase.Constants2.NullObject) && this.Cursor.FlagC)
      {
        // With BorderStyle 8 the offset becomes (1, 1), and UpdateHighlight receives it negated as
        // (-1, -1).
        if (this.BorderStyle==8)
        {
          lineanoffset.X = 1;
          lineanoffset.Y = 1;
        }

        this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
        // layer indexes CellLayouts, so it must be within that collection's range or the access
        // throws.
        target.byg(this.Cursor.CellLayouts[(int) layer].Index, GlobalContext);
        //hover nicht ueber rand
        this.UpdateHighlight(target, layer, (short) (-lineanoffset.X), (short) (-lineanoffset.Y), GlobalContext);
      }
      else
      {
        //Marker propper area for control search
        if (layer==0 | layer==1 | layer==2 | layer==3)
        {
          // Reached only when there is no target or cursor or FlagC is false, and only for layers
          // 0 to 3. Other layers draw nothing but still return the tick value.
          if (this.BorderStyle==8)
          {
            // For BorderStyle 8 the draw context is shifted by -1 in both axes with scale and gain
            // kept, and the result is cached in CachedRectangle.
            lineanoffset.X = -1;
            lineanoffset.Y = -1;
            tVisuLogRect = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
            tVisuLogRect_2.SetWithDivisors((float) (tVisuLogRect.OffsetX+lineanoffset.X), (float) (tVisuLogRect.OffsetY+lineanoffset.Y), (float) tVisuLogRect.ScaleX, (float) tVisuLogRect.ScaleY, (float) tVisuLogRect.GainX, (float) tVisuLogRect.GainY, GlobalContext);
            this.CachedRectangle = this.Data.GlobalData.ChartMath.CloneSummary(tVisuLogRect_2, GlobalContext);
          }

          // Layer 0 is bounded by the inner bounds, and layers 1 to 3 by the content bounds.
          if (layer==0)
          {
            boundtooffrect = this.GetInnerBounds(true, GlobalContext);
          }
          else
          {
            boundtooffrect = this.GetContentBounds(true, GlobalContext);
          }

          if (this.HasElements(GlobalContext))
          {
            rect = this.GetItemFrame(this.GetSelectedIndex(GlobalContext), GlobalContext);
            // The right edge is clamped to the frame of the item at GetSelectedIndex() minus the
            // offset. With BorderStyle 8 the offset X is -1, so the limit is one pixel to the
            // right of that frame.
            boundtooffrect.BottomRight.X = System.Math.Min(boundtooffrect.BottomRight.X, (short) (rect.BottomRight.X-lineanoffset.X));
          }

          if (this.BorderStyle==8)
          {
            //Not first row
            boundtooffrect.TopLeft.Y = (short) (boundtooffrect.TopLeft.Y+1);
          }

          // The same rectangle is passed to target.of and used as the renderer clip.
          target.of(boundtooffrect, GlobalContext);
          this.Data.GlobalData.ChartMath.OpenRendererClip(boundtooffrect, GlobalContext);
        }
      }

      return chkval;
    }


    /// <summary>
    /// Calculate height of element.
    /// </summary>
    public virtual short GetScrollStep(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns 0.
      short CalculateHeight = 0;
      return CalculateHeight;
    }


    /// <summary>
    /// Start AnimTimer.
    /// </summary>
    public virtual void ClearStates(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }


    /// <summary>
    /// Set internally the focus to the first element.
    /// </summary>
    public virtual bool IsDirty2(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      // Always returns false and ignores value.
      bool nzu = false;
      return nzu;
    }


    /// <summary>
    /// Calculates size for the base storage for windows control.
    /// </summary>
    public virtual long GetByteSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      long nzv = 0;
      short numrows = 0;
      int rangesize = 0;
      // The row count gains one for a scroll bar, and the range size gains one for a selection.
      // Example: 10 columns with a scroll bar give 11, 4 visible with a selection give 5, and the
      // result is 55, converted to a 32-bit DWORD.
      numrows = this.ColumnCount;
      if (this.HasScrollBar(GlobalContext))
      {
        numrows++;
      }

      rangesize = this.GetVisibleCount(true, GlobalContext);
      if (this.HasSelection(GlobalContext))
      {
        rangesize++;
      }

      nzv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(numrows*rangesize) & (long) 4294967295L;
      return nzv;
    }


    /// <summary>
    /// Swap to next item.
    /// </summary>
    public virtual bool ProcessScrolling(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      bool oaa = false;
      int heightstep = 0;
      short lomaxsel = 0;
      short selrowoffset = 0;
      short rowrange = 0;
      int selheight = 0;
      bool offsetcalc = false;
      // All paging runs only while Commands.IsRunning. The branches are independent ifs, so
      // several can act in one call in this order. The return value is always false.
      if (temp.Visuelembase.Commands.IsRunning)
      {
        // A first edge jumps back to row 0 before OnFocus.
        if (this.PollFirstEdge(GlobalContext))
        {
          this.SetItemHeight((short) 0, GlobalContext);
          this.OnFocus(GlobalContext);
        }

        // In paging mode the list moves down one row and is clamped to (item spacing + header) -
        // page. Example: 20 items with a header give 21, and a page of 5 limits the top to 16.
        if (this.GetPagingMode(GlobalContext))
        {
          this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+1), GlobalContext);
          lomaxsel = this.GetItemSpacing(0, GlobalContext);
          selrowoffset = this.CalculateVisibleRows(false, GlobalContext);
          rowrange = this.GetPageIndex(GlobalContext);
          if (this.HasHeader)
          {
            lomaxsel++;
          }

          if (this.GetFirstVisibleRow(GlobalContext)>lomaxsel-rowrange)
          {
            this.SetItemHeight((short) (lomaxsel-rowrange), GlobalContext);
          }

          this.ClearStates(GlobalContext);
        }

        // Moves up one row, clamped at 0, before OnDetach.
        if (this.CanCommit(GlobalContext))
        {
          this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)-1), GlobalContext);
          if (this.GetFirstVisibleRow(GlobalContext)<0)
          {
            this.SetItemHeight((short) 0, GlobalContext);
          }

          this.OnDetach(GlobalContext);
        }

        // Pages down by the page size minus the header row, then applies the same upper clamp as
        // above. Example: a page of 5 with a header moves top 3 to 7.
        if (this.CanPage(GlobalContext))
        {
          selrowoffset = this.CalculateVisibleRows(false, GlobalContext);
          rowrange = this.GetPageIndex(GlobalContext);
          if (this.HasHeader)
          {
            rowrange--;
          }

          this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)+rowrange), GlobalContext);
          lomaxsel = this.GetItemSpacing(0, GlobalContext);
          selrowoffset = this.CalculateVisibleRows(false, GlobalContext);
          rowrange = this.GetPageIndex(GlobalContext);
          if (this.HasHeader)
          {
            lomaxsel++;
          }

          if (this.GetFirstVisibleRow(GlobalContext)>lomaxsel-rowrange)
          {
            this.SetItemHeight((short) (lomaxsel-rowrange), GlobalContext);
          }

          this.ResetState(GlobalContext);
        }

        // IsAnyChanged returns false in this class, so this page-up branch runs only when an
        // override returns true.
        if (this.IsAnyChanged(GlobalContext))
        {
          selrowoffset = this.CalculateVisibleRows(false, GlobalContext);
          rowrange = this.GetPageIndex(GlobalContext);
          if (this.HasHeader)
          {
            rowrange--;
          }

          this.SetItemHeight((short) (this.GetFirstVisibleRow(GlobalContext)-rowrange), GlobalContext);
          if (this.GetFirstVisibleRow(GlobalContext)<0)
          {
            this.SetItemHeight((short) 0, GlobalContext);
          }

          this.OnReset(GlobalContext);
        }

        // Jumps to the last page. Example: 21 - 5 gives a top of 16. No lower clamp is applied
        // here, so 3 items with a page of 5 pass -2.
        if (this.HasPendingChanges2(GlobalContext))
        {
          lomaxsel = this.GetItemSpacing(0, GlobalContext);
          selrowoffset = this.CalculateVisibleRows(false, GlobalContext);
          rowrange = this.GetPageIndex(GlobalContext);
          if (this.HasHeader)
          {
            lomaxsel++;
          }

          this.SetItemHeight((short) (lomaxsel-rowrange), GlobalContext);
          this.OnAttach(GlobalContext);
        }
      }

      return oaa;
    }


    /// <summary>
    /// Returns complete surrounding rectangle for all possible
    /// configurations. For the windows add in on the element
    /// is nothing to add.
    /// </summary>
    public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext temp = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots newrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
      // The base shape is turned into a region, deflated by the amounts 0, 0, -1, -1 as passed,
      // and converted back to a rectangle.
      temp.Visuelembase.ShapeToRectangle(this.BaseState, newrect, GlobalContext);
      temp.Visuelembase.DeflateRegion(newrect, (short) 0, (short) 0, (short) -1, (short) -1, GlobalContext);
      GetCompleteSurroundingRect = temp.Visuelembase.RegionToRect(newrect, GlobalContext);
      return GetCompleteSurroundingRect;
    }
  }
}
