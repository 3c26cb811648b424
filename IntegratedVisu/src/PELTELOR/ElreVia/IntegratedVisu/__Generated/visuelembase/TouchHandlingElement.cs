/*
 * Manages a scrollable touch area that pairs a horizontal and a vertical ScrollBarElement with the
 * two scroll values of a shared ScrollBlock (View), for up to five content segments. Initialize
 * stores the caller's Bounds, Position, margin and start modes, and registers the element.
 * SetClientData then binds the bars to View's PrimaryScroll and SecondaryScroll. SetScrollOffsets
 * sets the scroll ranges and calls ApplyScrollOffsets, which lays out the bar strips and the
 * corner rectangle. During drawing, PositionElement saves the current draw offset in
 * OriginX/OriginY and shifts the drawing by the scroll position, and Redraw later restores that
 * saved offset, so the two must be called in pairs. FindVisibleCells and GetCellRect turn a
 * segment's row heights and column widths into cell indices and rectangles.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    /// <summary>
    /// State lives in public fields. References handed in by callers (Bounds, Position, Client,
    /// ClientData, ParentRef, LayoutParent) are only stored, while owned sub-objects are created in
    /// __init and deep-copied by __MOVE.
    /// </summary>
    public class TouchHandlingElement : ElementBase5, IFrameRouter, IVisualElement, IActivatable {
    /// <summary>
    /// Outer rectangle of the element, plus an Index and IsEnabled that ComputeBounds reads. It is
    /// null until Initialize, and ApplyScrollOffsets, ComputeBounds and BuildDrawContext
    /// dereference it.
    /// </summary>
    public HandlerState Bounds;
    public cmpvisuhandler.VisuPoint Position;
    /// <summary>
    /// Snapshot of Bounds taken by the most recent CheckBoundsChanged call, used to detect the next
    /// change.
    /// </summary>
    public HandlerState PreviousBounds;
    /// <summary>
    /// Set by SetClientData; every drawing path reaches ChartMath or PaintBuffer through it, so
    /// those methods need it set first.
    /// </summary>
    public ClientData2 Client;
    public ScrollBlock View;
    /// <summary>
    /// -1 means unregistered. Initialize sets it to 0, and Deactivate releases it and sets it back
    /// to -1. SetClientData binds the bars only while it is not -1.
    /// </summary>
    public int RegistrationId;
    public DualElement ClientData;
    public ScrollBarElement HorizontalBar;
    /// <summary>
    /// Layout mode for the horizontal bar: ApplyScrollOffsets uses it only while that bar is shown,
    /// and treats a hidden bar as mode 0.
    /// </summary>
    public short StartX;
    public ScrollBarElement VerticalBar;
    /// <summary>
    /// Layout mode for the vertical bar, used the same way as StartX.
    /// </summary>
    public short StartY;
    /// <summary>
    /// Thickness, in local units, that ApplyScrollOffsets takes off the rectangles to make room for
    /// the bar strips and the corner.
    /// </summary>
    public short Margin;
    /// <summary>
    /// Fixed pool of five entries, created in __init. Only indices below SegmentCount are valid,
    /// and AddSegment fills the next entry in place.
    /// </summary>
    public ElementLayout2[] Segments;
    public short SegmentCount;
    /// <summary>
    /// Corner rectangle between the two bars when both are laid out; otherwise it covers the full
    /// local size. HandleKey hit-tests it and PaintElements draws it.
    /// </summary>
    public cmpvisuhandler.VisuRectangle ScratchRect;
    public IElementVisitor ParentRef;
    /// <summary>
    /// Draw-context offset saved by PositionElement before it translates the drawing; Redraw puts
    /// it back.
    /// </summary>
    public float OriginX;
    public float OriginY;
    /// <summary>
    /// Result of cgb(true) recorded by PositionElement and passed back to cgb by Redraw.
    /// </summary>
    public bool HasContent;
    public ScrollValueProvider InnerFrameData;
    public ValueRecord2 PressDetector;
    /// <summary>
    /// One-element array whose only entry is PressDetector; SetCallback hands it to a sink.
    /// </summary>
    public IScalarAccessor[] Actions;
    public ElementLayer2 ElementOffsetData;
    public IObserver LayoutParent;
    /// <summary>
    /// Three slots left empty by __init and filled by SetOwner.
    /// </summary>
    public IPaintable[] RenderItems;
    /// <summary>
    /// Construction calls Arm, which runs __init and resets both bars, so a new instance already
    /// owns all of its sub-objects.
    /// </summary>
    public TouchHandlingElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        Arm(false, false, GlobalContext);
    }
    /// <summary>
    /// Returns every field to its default: caller references become null, owned objects are created
    /// fresh, SegmentCount is 0 and RegistrationId is -1 (unregistered).
    /// </summary>
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        Bounds = null;
        Position = null;
        PreviousBounds = new HandlerState(GlobalContext);
        Client = null;
        View = new ScrollBlock(GlobalContext);
        RegistrationId = - 1;
        ClientData = null;
        HorizontalBar = new ScrollBarElement(GlobalContext);
        StartX = 0;
        VerticalBar = new ScrollBarElement(GlobalContext);
        StartY = 0;
        Margin = 0;
        // The array is sized 5 and each slot is filled right after, because AddSegment writes into
        // existing entries and never allocates them.
        Segments = 
          __Predefined.__ArrayCopy.__CREATE_33(
            new int[] {
              5
            },
            GlobalContext
          );
        Segments[0] = new ElementLayout2(GlobalContext);
        Segments[1] = new ElementLayout2(GlobalContext);
        Segments[2] = new ElementLayout2(GlobalContext);
        Segments[3] = new ElementLayout2(GlobalContext);
        Segments[4] = new ElementLayout2(GlobalContext);
        SegmentCount = 0;
        ScratchRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
        ParentRef = null;
        OriginX = 0.0f;
        OriginY = 0.0f;
        HasContent = false;
        InnerFrameData = new ScrollValueProvider(GlobalContext);
        PressDetector = new ValueRecord2(GlobalContext);
        Actions = 
          __Predefined.__ArrayCopy.__CREATE_31(
            new int[] {
              1
            },
            GlobalContext
          );
        // Actions holds the same object as PressDetector, so the mask that SetCallback sets on
        // PressDetector is what the sink sees.
        Actions[0] = PressDetector;
        ElementOffsetData = new ElementLayer2(GlobalContext);
        LayoutParent = null;
        RenderItems = 
          __Predefined.__ArrayCopy.__CREATE_34(
            new int[] {
              3
            },
            GlobalContext
          );
    }
    /// <summary>
    /// Builds a fully initialised instance through the constructor and then copies this one's state
    /// into it with __MOVE.
    /// </summary>
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        TouchHandlingElement cpy = new TouchHandlingElement(GlobalContext);
        cpy.__MOVE(this, GlobalContext);
        return cpy;
    }
    /// <summary>
    /// Caller-owned references and View are copied as references, so the copy shares the same
    /// ScrollBlock and client objects. Owned rectangles, bars and providers are deep-copied, and
    /// arrays are moved into the target's existing arrays.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        visuelembase.TouchHandlingElement VAR_OUTPUT = (visuelembase.TouchHandlingElement) obj;
        Bounds = VAR_OUTPUT.Bounds;
        Position = VAR_OUTPUT.Position;
        // A separate snapshot keeps the copy's CheckBoundsChanged from sharing change detection
        // with the source.
        PreviousBounds = (HandlerState) VAR_OUTPUT.PreviousBounds.__getDeepCopy(GlobalContext);
        Client = VAR_OUTPUT.Client;
        View = VAR_OUTPUT.View;
        RegistrationId = VAR_OUTPUT.RegistrationId;
        ClientData = VAR_OUTPUT.ClientData;
        HorizontalBar = (ScrollBarElement) VAR_OUTPUT.HorizontalBar.__getDeepCopy(GlobalContext);
        StartX = VAR_OUTPUT.StartX;
        VerticalBar = (ScrollBarElement) VAR_OUTPUT.VerticalBar.__getDeepCopy(GlobalContext);
        StartY = VAR_OUTPUT.StartY;
        Margin = VAR_OUTPUT.Margin;
        __Predefined.__ArrayCopy.__MOVE(VAR_OUTPUT.Segments, Segments, GlobalContext);
        SegmentCount = VAR_OUTPUT.SegmentCount;
        ScratchRect = 
          (cmpvisuhandler.VisuRectangle)
          VAR_OUTPUT.ScratchRect.__getDeepCopy(GlobalContext);
        ParentRef = VAR_OUTPUT.ParentRef;
        OriginX = (float) VAR_OUTPUT.OriginX;
        OriginY = (float) VAR_OUTPUT.OriginY;
        HasContent = VAR_OUTPUT.HasContent;
        InnerFrameData = (ScrollValueProvider) VAR_OUTPUT.InnerFrameData.__getDeepCopy(GlobalContext);
        PressDetector = (ValueRecord2) VAR_OUTPUT.PressDetector.__getDeepCopy(GlobalContext);
        __Predefined.__ArrayCopy.__MOVE(VAR_OUTPUT.Actions, Actions, GlobalContext);
        ElementOffsetData = (ElementLayer2) VAR_OUTPUT.ElementOffsetData.__getDeepCopy(GlobalContext);
        LayoutParent = 
          VAR_OUTPUT.LayoutParent;
        __Predefined.__ArrayCopy.__MOVE(VAR_OUTPUT.RenderItems, RenderItems, GlobalContext);
    }
    /// <summary>
    /// Re-initialises every field through __init and then resets both bars with the same flags. It
    /// returns false on every path.
    /// </summary>
    public virtual bool Arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        this.__init(GlobalContext);
        HorizontalBar.Reset(initRetains, inCopyCode, GlobalContext);
        VerticalBar.Reset(initRetains, inCopyCode, GlobalContext);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Folds the checksums of the horizontal bar and then the vertical bar into a running value
    /// that starts at 0. After each step the value is masked to its low 32 bits, so the result fits
    /// an unsigned 32-bit range even though it is held in a long.
    /// </summary>
    public virtual long GetTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        long VAR_OUTPUT = (long)0;
        VAR_OUTPUT = 
          (LocalContext.Visuelembase.VisuFctAddChecksum(VAR_OUTPUT, HorizontalBar.GetChecksum(GlobalContext), GlobalContext) & 
             4294967295U);
        VAR_OUTPUT = 
          (LocalContext.Visuelembase.VisuFctAddChecksum(VAR_OUTPUT, VerticalBar.GetChecksum(GlobalContext), GlobalContext) & 
             4294967295U);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Ignores its arguments and returns false.
    /// </summary>
    public virtual bool TryEnter(
             PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IElementBatch batch, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle LOCAL_DEFAULT = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Sets the visibility of the two scroll values and computes the bar rectangles in local
    /// coordinates, with the origin at Bounds' top-left. Nothing happens when View is the null
    /// object.
    /// </summary>
    public virtual void ApplyScrollOffsets(
             bool showHorizontal, bool showVertical, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        short horizontalMode = (short)0;
        short verticalMode = (short)0;
        cmpvisuhandler.VisuRectangle horizontalRect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        cmpvisuhandler.VisuRectangle verticalRect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            // CheckBoundsChanged also refreshes PreviousBounds, so this one call both detects and
            // consumes a bounds change. The early return happens only when the bounds are
            // unchanged and both visibilities already match the request.
            if (! CheckBoundsChanged(GlobalContext)) {
                if ((showHorizontal == View.PrimaryScroll.GetVisible(GlobalContext)) && 
                      (showVertical == View.SecondaryScroll.GetVisible(GlobalContext))) {
                    return ;
                }
            }
            View.PrimaryScroll.SetVisible(showHorizontal, GlobalContext);
            View.SecondaryScroll.SetVisible(showVertical, GlobalContext);
            // A hidden bar counts as mode 0 whatever StartX or StartY holds, which selects the
            // layout branches below.
            if (showHorizontal) {
                horizontalMode = StartX;
            }
            else {
                horizontalMode = 0;
            }
            if (showVertical) {
                verticalMode = StartY;
            }
            else {
                verticalMode = 0;
            }
            // All three rectangles start as the whole element in local units. For example, Bounds
            // (10,20)-(110,80) gives (0,0)-(100,60).
            horizontalRect.TopLeft.X = 0;
            verticalRect.TopLeft.X = 0;
            ScratchRect.TopLeft.X = 0;
            horizontalRect.TopLeft.Y = 0;
            verticalRect.TopLeft.Y = 0;
            ScratchRect.TopLeft.Y = 0;
            horizontalRect.BottomRight.X = 
              ((short) (
                 (int) Bounds.BottomRight.X - Bounds.TopLeft.X
               ));
            verticalRect.BottomRight.X = 
              ((short) (
                 (int) Bounds.BottomRight.X - Bounds.TopLeft.X
               ));
            ScratchRect.BottomRight.X = 
              ((short) (
                 (int) Bounds.BottomRight.X - Bounds.TopLeft.X
               ));
            horizontalRect.BottomRight.Y = 
              ((short) (
                 (int) Bounds.BottomRight.Y - Bounds.TopLeft.Y
               ));
            verticalRect.BottomRight.Y = 
              ((short) (
                 (int) Bounds.BottomRight.Y - Bounds.TopLeft.Y
               ));
            ScratchRect.BottomRight.Y = 
              ((short) (
                 (int) Bounds.BottomRight.Y - Bounds.TopLeft.Y
               ));
            // Only three mode pairs change the rectangles; any other pair leaves all three at full
            // size. With Margin 8 and a 100x60 element, horizontal 0 and vertical 1 gives the
            // vertical strip (92,0)-(100,60).
            if ((horizontalMode == (byte) 0) && 
                  (verticalMode == (byte) 1)) {
                verticalRect.TopLeft.X = 
                  ((short) (
                     (int) verticalRect.BottomRight.X - Margin
                   ));
            }
            else {
                // The horizontal strip becomes the bottom band. With Margin 8 and a 100x60 element
                // it is (0,52)-(100,60); verticalRect's height is used here, and it equals
                // horizontalRect's at this point.
                if ((horizontalMode == (byte) 2) && 
                       (verticalMode == (byte) 0)) {
                    horizontalRect.TopLeft.Y = 
                      ((short) (
                         (int) verticalRect.BottomRight.Y - Margin
                       ));
                }
                else {
                    // With both bars, each strip stops Margin short of the shared corner, and
                    // ScratchRect becomes that corner. For 100x60 with Margin 8: vertical
                    // (92,0)-(100,52), horizontal (0,52)-(92,60), corner (92,52)-(100,60).
                    if ((horizontalMode == (byte) 2) && 
                           (verticalMode == (byte) 1)) {
                        horizontalRect.BottomRight.X = ((short) (horizontalRect.BottomRight.X - Margin));
                        horizontalRect.TopLeft.Y = 
                          ((short) (
                             (int) horizontalRect.BottomRight.Y - Margin
                           ));
                        verticalRect.TopLeft.X = 
                          ((short) (
                             (int) verticalRect.BottomRight.X - Margin
                           ));
                        verticalRect.BottomRight.Y = ((short) (verticalRect.BottomRight.Y - Margin));
                        ScratchRect.TopLeft.X = 
                          ((short) (
                             (int) ScratchRect.BottomRight.X - Margin
                           ));
                        ScratchRect.TopLeft.Y = 
                          ((short) (
                             (int) ScratchRect.BottomRight.Y - Margin
                           ));
                    }
                }
            }
            // The computed strips are handed to the scroll values as their styles; ScratchRect
            // stays on this element for hit-testing and painting.
            View.PrimaryScroll.SetStyle(horizontalRect, GlobalContext);
            View.SecondaryScroll.SetStyle(verticalRect, GlobalContext);
        }
    }
    /// <summary>
    /// Starts from true and ANDs in each bar's Update result. Both bars always update, because
    /// &amp;= does not short-circuit. When View is the null object the result stays true.
    /// </summary>
    public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle rect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        VAR_OUTPUT = true;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            // When a Position is attached, its X and Y drive the horizontal and vertical bar
            // offsets before the bars update.
            if (!(Position == LocalContext.Visuelembase.Constants2.NullObject)) {
                HorizontalBar.SetOffsetFromPosition(Position.X, GlobalContext);
                VerticalBar.SetOffsetFromPosition(Position.Y, GlobalContext);
            }
            VAR_OUTPUT &= HorizontalBar.Update(GlobalContext);
            VAR_OUTPUT &= VerticalBar.Update(GlobalContext);
        }
        if (View.IsDirty) {}
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Restores the saved draw offset through Redraw. It returns true only when View is set.
    /// </summary>
    public virtual bool PaintFrame(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (View.IsDirty) {}
            Redraw(false, GlobalContext);
            VAR_OUTPUT = true;
        }
        return VAR_OUTPUT;
    }
    public virtual short GetMargin(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        short VAR_OUTPUT = (short)0;
        short margin = (short)0;
        margin = Margin;
        VAR_OUTPUT = margin;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Reads the vertical bar's slider state; GetHorizontalPosition does the same for the
    /// horizontal bar.
    /// </summary>
    public virtual short GetVerticalPosition(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        short VAR_OUTPUT = (short)0;
        short position = (short)0;
        position = VerticalBar.GetSliderState(GlobalContext);
        VAR_OUTPUT = position;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Empty virtual hook that Deactivate calls before it releases the registration.
    /// </summary>
    public virtual void OnReset(
             bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    /// <summary>
    /// Moves the vertical axis. updateSlider also calls SetModified on the vertical slider.
    /// </summary>
    public virtual short SetScrollPosition(
             int position, bool updateSlider, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        short VAR_OUTPUT = (short)0;
        // Writes SecondaryScroll without a null-object check on View, so View must be set. The
        // method returns 0 on every path.
        View.SecondaryScroll.SetCurrentValue(position, GlobalContext);
        if (updateSlider) {
            VerticalBar.Slider.SetModified(true, GlobalContext);
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Finds the rows and columns of a segment that overlap its visible window, as computed by
    /// ComputeSegmentRect. It returns false for an index outside 0..SegmentCount-1, or when no
    /// rectangle can be computed. The segment needs a Target accessor, which only AddClippedSegment
    /// sets.
    /// </summary>
    public virtual bool FindVisibleCells(
             short segmentIndex, 
             PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstRow, 
             PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstColumn, 
             PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastRow, 
             PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastColumn, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle segmentRect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        int index = 0;
        int sum = 0;
        IIndexedAccessor accessor = null;
        if ((((int) 0) <= segmentIndex) & 
              (segmentIndex < SegmentCount)) {
            cmpvisuhandler.VisuRectangle rectRef = 
              new cmpvisuhandler.VisuRectangle(GlobalContext);
            // Both names refer to one object, so the rectangle that ComputeSegmentRect writes into
            // rectRef is what segmentRect holds below.
            rectRef = segmentRect;
            if (ComputeSegmentRect(segmentIndex, rectRef, GlobalContext)) {
                accessor = Segments[segmentIndex].Target;
                // Rows: heights add up until the running sum passes the window top, giving
                // firstRow; the sum keeps growing until it reaches the bottom, giving lastRow.
                // With heights 20,20,20,20 and a window from 30 to 65: sum 40 at index 1 gives
                // firstRow 1, and sum 80 at index 3 gives lastRow 3.
                sum = 0;
                index = 0;
                for (; index <= ((int) (accessor.GetIntCount(GlobalContext) - 1)); 
                      index += 1) {
                    sum += 
                      accessor.GetShortAtIndex(
                        index,
                        GlobalContext
                      );
                    if (sum > segmentRect.TopLeft.Y) {
                        break;
                    }
                }
                firstRow.value = ((int) index);
                // Scanning continues from the row after firstRow with the sum carried over. If no
                // break happens, the index ends at the count, one past the last row.
                index += 1;
                for (; index <= ((int) (accessor.GetIntCount(GlobalContext) - 1)); 
                      index += 1) {
                    sum += 
                      accessor.GetShortAtIndex(
                        index,
                        GlobalContext
                      );
                    if (sum >= segmentRect.BottomRight.Y) {
                        break;
                    }
                }
                lastRow.value = ((int) index);
                // Columns repeat the row scan, using GetShortAt widths over GetIntTotal entries
                // against the window's X range.
                sum = 0;
                index = 0;
                for (; index <= ((int) (accessor.GetIntTotal(GlobalContext) - 1)); 
                      index += 1) {
                    sum += 
                      accessor.GetShortAt(
                        index,
                        GlobalContext
                      );
                    if (sum > segmentRect.TopLeft.X) {
                        break;
                    }
                }
                firstColumn.value = ((int) index);
                index += 1;
                for (; index <= ((int) (accessor.GetIntTotal(GlobalContext) - 1)); 
                      index += 1) {
                    sum += 
                      accessor.GetShortAt(
                        index,
                        GlobalContext
                      );
                    if (sum >= segmentRect.BottomRight.X) {
                        break;
                    }
                }
                lastColumn.value = ((int) index);
                VAR_OUTPUT = true;
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Sets the horizontal scroll value only while HorizontalBar reports that it is not scrollable.
    /// The method returns false.
    /// </summary>
    public virtual bool CheckFlag(
             int position, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        bool blocked = false;
        if (!(HorizontalBar.IsScrollable(GlobalContext) || blocked)) {
            View.PrimaryScroll.SetCurrentValue(position, GlobalContext);
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Returns the vertical scroll value, SecondaryScroll's current value, without a null-object
    /// check on View.
    /// </summary>
    public virtual int GetCount(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        int VAR_OUTPUT = (int)0;
        int count = (int)0;
        if (View.IsDirty) {}
        count = View.SecondaryScroll.GetCurrentValue(GlobalContext);
        VAR_OUTPUT = count;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// True when either bar is active. The non-short-circuit | queries both bars.
    /// </summary>
    public virtual bool IsActive(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        bool active = false;
        active = (HorizontalBar.IsActive(GlobalContext) | 
                VerticalBar.IsActive(GlobalContext));
        VAR_OUTPUT = active;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Passes the given drawing state to CloneSummary and drops the returned value.
    /// </summary>
    public virtual void ApplyDrawing(
             ZoomableElement drawing, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        Client.GlobalData.ChartMath.CloneSummary(drawing, GlobalContext);
    }
    /// <summary>
    /// Only records the visitor in ParentRef.
    /// </summary>
    public virtual void Accept(
             IElementVisitor visitor, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        ParentRef = visitor;
    }
    /// <summary>
    /// Reports a change when the rectangle differs from the snapshot or when Index differs, and
    /// then takes a new snapshot. A second call with no change in between returns false. The first
    /// call after __init compares against a freshly created HandlerState.
    /// </summary>
    public virtual bool CheckBoundsChanged(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle current = Bounds;
        cmpvisuhandler.VisuRectangle previous = PreviousBounds;
        bool unchanged = 
          LocalContext.Visuelembase.RectsEqual(current, previous, GlobalContext);
        cmpvisuhandler.VisuRectangle currentAgain = Bounds;
        cmpvisuhandler.VisuRectangle previousAgain = PreviousBounds;
        VAR_OUTPUT = ((! LocalContext.Visuelembase.RectsEqual(currentAgain, previousAgain, GlobalContext)) || 
                        (! (Bounds.Index == PreviousBounds.Index)));
        PreviousBounds = (HandlerState) Bounds.__getDeepCopy(GlobalContext)
          ;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Always stores the client and element, but binds the bars only once Initialize has registered
    /// the element. The horizontal bar goes to PrimaryScroll and the vertical bar to
    /// SecondaryScroll.
    /// </summary>
    public virtual void SetClientData(
             ClientData2 client, DualElement element, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        Client = client;
        ClientData = element;
        if (RegistrationId != - 1) {
            // ResetScrollState sets View.Enabled to true, so this reset runs only on the first
            // binding or after something else disables View.
            if (!(View.Enabled)) {
                ResetScrollState(GlobalContext);
            }
            HorizontalBar.SetClientData(
              Client, View.PrimaryScroll, element,
              GlobalContext
            );
            VerticalBar.SetClientData(
              Client, View.SecondaryScroll, element,
              GlobalContext
            );
        }
    }
    /// <summary>
    /// Empty virtual hook that SetScrollOffsets calls after the scroll ranges change.
    /// </summary>
    public virtual void OnSizeChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    /// <summary>
    /// With useOffset false, this positions segment index at the top-left of ComputeBounds in
    /// scroll-relative mode, as PaintTo does.
    /// </summary>
    public virtual void SetPriority(
             short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        cmpvisuhandler.VisuRectangle rect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        bool useOffset = false;
        if (useOffset) {
            PositionElement(
              index,
              Client.GlobalData.ChartMath.TransformSize(rect.TopLeft, GlobalContext),
              true, GlobalContext
            );
        }
        else {
            rect = 
                ComputeBounds(
                  GlobalContext
                );
            PositionElement(index, rect.TopLeft, false, GlobalContext);
        }
    }
    /// <summary>
    /// Restores the saved draw offset and returns false; index, evt and handled are not read.
    /// </summary>
    public virtual bool TryHandle(
             short index, 
             cmpvisuhandler.VisuEvent evt, bool handled, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        Redraw(false, GlobalContext);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Builds a transform that places drawing at the top-left of ComputeBounds, with the size of
    /// ComputeBounds as scales and the Bounds width and height as divisors. It applies the
    /// transform through CloneSummary and returns what CloneSummary returns. HandleKey and
    /// PaintElements pass that return value back to CloneSummary when they finish.
    /// </summary>
    public virtual ZoomableElement BuildDrawContext(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        ZoomableElement VAR_OUTPUT = new ZoomableElement(GlobalContext);
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        ZoomableElement drawing = new ZoomableElement(GlobalContext);
        bounds = 
            ComputeBounds(
              GlobalContext
            );
        drawing.SetWithDivisors(
          bounds.TopLeft.X, bounds.TopLeft.Y,
          bounds.BottomRight.X - bounds.TopLeft.X,
          bounds.BottomRight.Y - bounds.TopLeft.Y,
          (float)
            Bounds.BottomRight.X -
          Bounds.TopLeft.X,
          (float)
            Bounds.BottomRight.Y -
          Bounds.TopLeft.Y,
          GlobalContext
        );
        VAR_OUTPUT = 
          Client.GlobalData.ChartMath.CloneSummary(drawing, GlobalContext);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Appends a segment while SegmentCount is below ShortFiveAlt and returns its index, or -1 when
    /// full. Segments holds five entries, so that limit must not exceed five. For example, the
    /// third successful call returns 2 and leaves SegmentCount at 3.
    /// </summary>
    public virtual short AddSegment(
             bool scrollX, bool scrollY, 
             short width, short height, short offsetX, short offsetY, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        short VAR_OUTPUT = (short)0;
        VAR_OUTPUT = (short)(-1);
        if (SegmentCount < 
              LocalContext.Visuelembase.Constants2.ShortFiveAlt) {
            // Target is cleared, so a segment added here has no accessor; FindVisibleCells and
            // GetCellRect need the one that AddClippedSegment attaches.
            Segments[SegmentCount].Target = null;
            // A scroll flag is stored inverted: IgnoreX or IgnoreY set means PositionElement
            // leaves that axis unscrolled for this segment.
            Segments[SegmentCount].IgnoreX = (! scrollX);
            Segments[SegmentCount].IgnoreY = (! scrollY);
            Segments[SegmentCount].FixedWidth = width;
            Segments[SegmentCount].FixedHeight = height;
            Segments[SegmentCount].OffsetX = offsetX;
            Segments[SegmentCount].OffsetY = offsetY;
            VAR_OUTPUT = SegmentCount;
            SegmentCount += (short) 1;
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Stores the owner and fills the three render slots in a fixed order: the offset layer, then
    /// the horizontal bar limits, then the vertical bar limits.
    /// </summary>
    public virtual void SetOwner(
             IObserver owner, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        LayoutParent = owner;
        RenderItems[0] = ElementOffsetData;
        RenderItems[1] = HorizontalBar.GetLimits(GlobalContext);
        RenderItems[2] = VerticalBar.GetLimits(GlobalContext);
    }
    /// <summary>
    /// Routes an input event while View is set and not dirty. A mouse event inside the corner
    /// between two visible bars is consumed first; otherwise the horizontal bar and then the
    /// vertical bar get the event until one handles it. The element is repositioned afterwards on
    /// every path.
    /// </summary>
    public virtual bool HandleKey(
             short index, 
             cmpvisuhandler.VisuEvent evt, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle clientRect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        ZoomableElement saved = new ZoomableElement(GlobalContext);
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (!(View.IsDirty)) {
                // Switches to the element's own transform and keeps the returned state so it can
                // be restored after the bars have handled the event.
                saved = 
                    BuildDrawContext(
                      GlobalContext
                    );
                // The non-short-circuit & evaluates all three checks; the corner test runs only
                // when both scroll values are visible.
                if ((LocalContext.Visuelembase.IsMouseEvent(evt, GlobalContext) & 
                       View.PrimaryScroll.GetVisible(GlobalContext)) & 
                      View.SecondaryScroll.GetVisible(GlobalContext)) {
                    clientRect = 
                      Client.GlobalData.ChartMath.CloneBounds(
                        ScratchRect,
                        GlobalContext
                      );
                    VAR_OUTPUT = 
                      LocalContext.Visuelembase.IsPointInRect(
                        LocalContext.Visuelembase.ext(
                          evt.Flags,
                          GlobalContext
                        ),
                        clientRect,
                        GlobalContext
                      );
                }
                // A hit in the corner stops the event from reaching either bar; the vertical bar
                // sees the event only when the horizontal bar did not handle it.
                if (! VAR_OUTPUT) {
                    VAR_OUTPUT = HorizontalBar.HandleInput(evt, GlobalContext);
                }
                if (! VAR_OUTPUT) {
                    VAR_OUTPUT = VerticalBar.HandleInput(evt, GlobalContext);
                }
                // Restores the state saved by BuildDrawContext before leaving the View branch.
                Client.GlobalData.ChartMath.CloneSummary(saved, GlobalContext);
            }
        }
        // The re-positioning runs whether or not View is set, so Bounds and Client must be set by
        // then.
        bounds = 
            ComputeBounds(GlobalContext);
        PositionElement(index, bounds.TopLeft, false, GlobalContext);
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Undoes PositionElement by re-applying the offset saved in OriginX/OriginY, keeping the
    /// current scales with divisors of 1. It then hands HasContent back to cgb, and calls bzh
    /// unless skipFlush is set.
    /// </summary>
    public virtual void Redraw(
             bool skipFlush, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        ZoomableElement drawing = new ZoomableElement(GlobalContext);
        drawing = Client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
        drawing.SetWithDivisors(
          OriginX, OriginY, drawing.ScaleX, drawing.ScaleY, (float) 1,
          (float) 1, GlobalContext
        );
        Client.GlobalData.ChartMath.CloneSummary(drawing, GlobalContext);
        Client.GlobalData.ChartMath.cgb(HasContent, GlobalContext);
        if (! skipFlush) {
            Client.GlobalData.ChartMath.bzh(GlobalContext);
        }
    }
    /// <summary>
    /// Returns the horizontal scroll value, PrimaryScroll's current value.
    /// </summary>
    public virtual int GetMode(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        int VAR_OUTPUT = (int)0;
        int position = (int)0;
        if (View.IsDirty) {}
        position = View.PrimaryScroll.GetCurrentValue(GlobalContext);
        VAR_OUTPUT = position;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Vertical counterpart of CheckFlag: it sets SecondaryScroll only while VerticalBar reports
    /// that it is not scrollable, and returns false.
    /// </summary>
    public virtual bool CheckState(
             int position, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        bool blocked = false;
        if (!(VerticalBar.IsScrollable(GlobalContext) || blocked)) {
            View.SecondaryScroll.SetCurrentValue(position, GlobalContext);
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Positions segment index at the top-left of ComputeBounds in scroll-relative mode. It returns
    /// true only when View is set.
    /// </summary>
    public virtual bool PaintTo(
             short index, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (View.IsDirty) {}
            bounds = 
              ComputeBounds(
                GlobalContext
              );
            PositionElement(
              index, bounds.TopLeft, false,
              GlobalContext
            );
            VAR_OUTPUT = true;
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Adds a segment whose fixed size is the total of its first rows and columns. A count of -1
    /// passes through as -1, and a count of 0 gives 0. For example, rowCount 3 with heights
    /// 10,12,14 gives height 36. The accessor is attached only when AddSegment succeeds, and the
    /// result is the new index or -1.
    /// </summary>
    public virtual short AddClippedSegment(
             IIndexedAccessor accessor, bool scrollX, bool scrollY, short rowCount, short columnCount, 
             short offsetX, short offsetY, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        short VAR_OUTPUT = (short)0;
        short index = (short)0;
        short segment = (short)0;
        short width = (short)0;
        short height = (short)0;
        if (rowCount == ((short) -1)) {
            height = -1;
        }
        else {
            index = (byte) 0;
            for (; index <= rowCount - 1; index += (byte) 1) {
                height += 
                  accessor.GetShortAtIndex(index, GlobalContext);
            }
        }
        if (columnCount == ((short) -1)) {
            width = -1;
        }
        else {
            index = (byte) 0;
            for (; index <= columnCount - 1; index += (byte) 1) {
                width += 
                  accessor.GetShortAt(index, GlobalContext);
            }
        }
        segment = 
            AddSegment(
              scrollX, scrollY, width, height, offsetX, offsetY,
              GlobalContext
            );
        if (segment != -1) {
            Segments[segment].Target = accessor;
        }
        VAR_OUTPUT = segment;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Asks the segment for its rectangle from the clamped horizontal and vertical scroll values
    /// and Bounds, then copies the result into the caller's object. It returns false, leaving
    /// result untouched, when the index is out of range or View is the null object.
    /// </summary>
    public virtual bool ComputeSegmentRect(
             short segmentIndex, 
             cmpvisuhandler.VisuRectangle result, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        bool skip = false;
        if ((((int) 0) <= segmentIndex) & 
              (segmentIndex < SegmentCount)) {
            if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
                if (!(skip)) {
                    cmpvisuhandler.VisuRectangle bounds = Bounds;
                    cmpvisuhandler.VisuRectangle rect = 
                      Segments[segmentIndex].ComputeRect(
                        View.PrimaryScroll.GetClampedValue(
                          GlobalContext
                        ),
                        View.SecondaryScroll.GetClampedValue(
                          GlobalContext
                        ),
                        bounds,
                        GlobalContext
                      );
                    cmpvisuhandler.VisuRectangle boundsAgain = Bounds;
                    cmpvisuhandler.VisuRectangle computed = 
                      Segments[segmentIndex].ComputeRect(
                        View.PrimaryScroll.GetClampedValue(
                          GlobalContext
                        ),
                        View.SecondaryScroll.GetClampedValue(
                          GlobalContext
                        ),
                        boundsAgain,
                        GlobalContext
                      );
                    // __MOVE fills the caller's rectangle in place, which is how FindVisibleCells
                    // receives the value through its alias.
                    result.__MOVE(computed, GlobalContext);
                    VAR_OUTPUT = true;
                }
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Horizontal counterpart of SetScrollPosition: it sets PrimaryScroll and optionally marks the
    /// horizontal slider modified. It returns 0.
    /// </summary>
    public virtual short ScrollHorizontalTo(
             int position, bool updateSlider, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        short VAR_OUTPUT = (short)0;
        View.PrimaryScroll.SetCurrentValue(position, GlobalContext);
        if (updateSlider) {
            HorizontalBar.Slider.SetModified(true, GlobalContext);
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Sets the scroll ranges, with negative offsets raised to 0, and runs the OnSizeChanged hook.
    /// When IsActive4 holds, it shows each bar whose offset is positive and syncs both bars from
    /// their scroll values.
    /// </summary>
    public virtual void SetScrollOffsets(
             int offsetX, int offsetY, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (View.IsDirty) {}
            View.PrimaryScroll.SetMaxValue(
              System.Math.Max(0, offsetX),
              GlobalContext
            );
            View.SecondaryScroll.SetMaxValue(
              System.Math.Max(0, offsetY),
              GlobalContext
            );
            OnSizeChanged(GlobalContext);
            if (IsActive4(
                  GlobalContext
                )) {
                // The four branches amount to ApplyScrollOffsets(offsetX > 0, offsetY > 0). For
                // example, offsets (120, 0) show only the horizontal bar.
                if ((offsetX > 0) & (offsetY > 0)) {
                    ApplyScrollOffsets(
                      true,
                      true,
                      GlobalContext
                    );
                }
                else {
                    if (offsetX > 0) {
                        ApplyScrollOffsets(
                          true,
                          false,
                          GlobalContext
                        );
                    }
                    else {
                        if (offsetY > 0) {
                            ApplyScrollOffsets(
                              false,
                              true,
                              GlobalContext
                            );
                        }
                        else {
                            ApplyScrollOffsets(
                              false,
                              false,
                              GlobalContext
                            );
                        }
                    }
                }
                // The bars are synced after the layout, so they pick up the new ranges and
                // visibility.
                HorizontalBar.UpdateFromScroll(View.PrimaryScroll, GlobalContext);
                VerticalBar.UpdateFromScroll(View.SecondaryScroll, GlobalContext);
            }
        }
    }
    /// <summary>
    /// Computes a cell's rectangle in segment content coordinates. X starts at the total width of
    /// the columns before it and Y at the total height of the rows before it. For example, widths
    /// 50,60,70 and column 2 give X from 110 to 180. It returns false, leaving result unchanged,
    /// for an invalid segment or when row or column is not below the accessor's counts.
    /// </summary>
    public virtual bool GetCellRect(
             short segmentIndex, 
             int row, int column, 
             cmpvisuhandler.VisuRectangle result, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool VAR_OUTPUT = false;
        IIndexedAccessor accessor = null;
        int index = 0;
        int sum = 0;
        if ((((int) 0) <= segmentIndex) & 
              (segmentIndex < SegmentCount)) {
            // The segment must have a Target accessor, which only AddClippedSegment sets.
            accessor = Segments[segmentIndex].Target;
            if ((row < 
                   accessor.GetIntCount(GlobalContext)) & 
                  (column < 
                     accessor.GetIntTotal(GlobalContext))) {
                index = 0;
                for (; index <= ((int) (column - 1)); index += 1) {
                    sum += 
                      accessor.GetShortAt(
                        index,
                        GlobalContext
                      );
                }
                result.TopLeft.X = 
                  ((short) (
                     (int) 
                       __Predefined.__ConversionFunctions.DINT_TO_INT(
                         sum
                       )
                   ));
                result.BottomRight.X = 
                  ((short) (
                     (int) result.TopLeft.X + 
                     accessor.GetShortAt(column, GlobalContext)
                   ));
                sum = 0;
                index = 0;
                for (; index <= ((int) (row - 1)); index += 1) {
                    sum += 
                      accessor.GetShortAtIndex(
                        index,
                        GlobalContext
                      );
                }
                result.TopLeft.Y = 
                  ((short) (
                     (int) 
                       __Predefined.__ConversionFunctions.DINT_TO_INT(
                         sum
                       )
                   ));
                result.BottomRight.Y = 
                  ((short) (
                     (int) result.TopLeft.Y + 
                     accessor.GetShortAtIndex(row, GlobalContext)
                   ));
                VAR_OUTPUT = true;
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Returns the inner frame provider as the element's single child view.
    /// </summary>
    public virtual IElementView GetChild(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        IElementView VAR_OUTPUT = null;
        VAR_OUTPUT = InnerFrameData;
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Builds a drawing translated by the negated forward mapping of ElementOffsetData's position,
    /// using the ChartMath matrix scales and divisors of 1. It then copies the state that
    /// CloneSummary returns into the caller's result.
    /// </summary>
    public virtual void ComputeOffsetRect(
             ZoomableElement result, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        ZoomableElement drawing = new ZoomableElement(GlobalContext);
        drawing.SetWithDivisors(
          -Client.GlobalData.ChartMath.ForwardIndex(
             ElementOffsetData.GetPositionX(GlobalContext),
             GlobalContext
           ),
          -Client.GlobalData.ChartMath.ForwardCount(
             ElementOffsetData.GetPositionY(GlobalContext),
             GlobalContext
           ), (float) Client.GlobalData.ChartMath.Matrix.ScaleX,
          (float) Client.GlobalData.ChartMath.Matrix.ScaleY, (float) 1,
          (float) 1, GlobalContext
        );
        result.__MOVE(
          Client.GlobalData.ChartMath.CloneSummary(drawing, GlobalContext),
          GlobalContext
        );
    }
    /// <summary>
    /// Stores the caller's Bounds and Position objects themselves, so later changes by the caller
    /// show up in CheckBoundsChanged and ComputeBounds. The horizontal bar is set up as axis 0 and
    /// the vertical bar as axis 1.
    /// </summary>
    public virtual void Initialize(
             PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, HandlerState bounds, 
             cmpvisuhandler.VisuPoint position, 
             short startX, 
             short startY, short margin, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        Bounds = bounds;
        Position = position;
        Margin = margin;
        StartX = startX;
        StartY = startY;
        HorizontalBar.Initialize(visualisation, 0, GlobalContext);
        VerticalBar.Initialize(visualisation, 1, GlobalContext);
        // An unregistered element receives id 0, which lets SetClientData bind the bars; an
        // element that is already registered keeps its id.
        if (RegistrationId == - 1) {
            RegistrationId = 0;
            if (RegistrationId == - 1) {
                LocalContext.Visuelembase.LogMessage(
                  new __Predefined.__IecString(
                    71,
                    "VisuFbTouchHandling.Initialize: Registering client specific data failed"
                  ),
                  LocalContext.Cmplog.EventFlags.FlagC,
                  GlobalContext
                );
            }
        }
    }
    public virtual short GetHorizontalPosition(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        short VAR_OUTPUT = (short)0;
        short position = (short)0;
        position = HorizontalBar.GetSliderState(GlobalContext);
        VAR_OUTPUT = position;
        return VAR_OUTPUT;
    }
    public virtual bool Deactivate(
             bool inCopyCode, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        // Copy code skips the reset entirely. Afterwards RegistrationId is -1 again, so
        // SetClientData no longer binds the bars.
        if (! inCopyCode) {
            // OnReset runs before the release, so an override still sees the element registered.
            OnReset(inCopyCode, GlobalContext);
            if (RegistrationId != - 1) {
                // The release needs the current id, so the reset to -1 must come after it.
                LocalContext.Visuelembase.Commands.Pump.Release(RegistrationId, GlobalContext);
                RegistrationId = -1;
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Only when IsActive4 is false does it set PressDetector's mask to 1 and hand the one-entry
    /// Actions array to the sink; otherwise the sink is left untouched.
    /// </summary>
    public virtual void SetCallback(
             IItemsSink sink, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        if (! IsActive4(GlobalContext)) {
            PressDetector.SetMask((long)1, GlobalContext);
            sink.SetItems(
              Actions, (short) 1,
              GlobalContext
            );
        }
    }
    /// <summary>
    /// When View is set and IsActive4 holds, it paints the corner and both bars inside the
    /// element's own transform, then restores the previous draw state. It returns false on every
    /// path.
    /// </summary>
    public virtual bool PaintElements(
             long flags, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        ElementLook look = new ElementLook(GlobalContext);
        FilledColorScheme colors = new FilledColorScheme(GlobalContext);
        ZoomableElement saved = new ZoomableElement(GlobalContext);
        ZoomableElement unused = new ZoomableElement(GlobalContext);
        bool fill = false;
        bool showCorner = true;
        bool paintHorizontal = true;
        bool paintVertical = true;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (IsActive4(GlobalContext)) {
                saved = 
                    BuildDrawContext(GlobalContext);
                // The corner is drawn only when both scroll values are visible. Both colour fields
                // take the horizontal bar's total width, cast to uint.
                if (((View.PrimaryScroll.GetVisible(GlobalContext) && 
                        View.SecondaryScroll.GetVisible(GlobalContext)) && 
                       showCorner)) {
                    colors.SecondaryColor = (uint)HorizontalBar.GetTotalWidth(GlobalContext);
                    colors.PrimaryColor = (uint)HorizontalBar.GetTotalWidth(GlobalContext);
                    Client.GlobalData.ChartMath.DrawRegionEdges(
                      LocalContext.Visuelembase.RectToRegion(
                        ScratchRect,
                        GlobalContext
                      ),
                      (short) 0, look, colors, fill,
                      Client, Client.PaintBuffer, GlobalContext
                    );
                }
                else {
                    if (View.IsLocked && showCorner) {}
                }
                if (paintHorizontal) {
                    // Each bar paints only when its scroll value is visible, and the scroll value
                    // then receives the same visibility through ApplyState.
                    HorizontalBar.SetPaintEnabled(
                      View.PrimaryScroll.GetVisible(GlobalContext),
                      GlobalContext
                    );
                    HorizontalBar.Paint(flags, GlobalContext);
                }
                View.PrimaryScroll.ApplyState(
                  View.PrimaryScroll.GetVisible(GlobalContext),
                  GlobalContext
                );
                if (paintVertical) {
                    VerticalBar.SetPaintEnabled(
                      View.SecondaryScroll.GetVisible(GlobalContext),
                      GlobalContext
                    );
                    VerticalBar.Paint(flags, GlobalContext);
                }
                View.SecondaryScroll.ApplyState(
                  View.SecondaryScroll.GetVisible(GlobalContext),
                  GlobalContext
                );
                Client.GlobalData.ChartMath.CloneSummary(saved, GlobalContext);
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// True when IsMultitouchWithScrollbars holds. Otherwise it is true only when View is set and not dirty.
    /// </summary>
    public virtual bool IsActive4(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        // Multitouch with scrollbars makes the element active even without a View.
        if (LocalContext.Visuelembase.IsMultitouchWithScrollbars(GlobalContext)) {
            VAR_OUTPUT = true;
        }
        else {
            if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
                VAR_OUTPUT = !(View.IsDirty);
            }
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Translates the drawing so that segment index appears at point. The current offset is saved
    /// first for Redraw, and cgb(true) is recorded in HasContent.
    /// </summary>
    public virtual void PositionElement(
             short index, 
             PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, 
             bool absolute, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        // Works on a copy, so the caller's point is never changed.
        point = (cmpvisuhandler.VisuPoint) point.__getDeepCopy(GlobalContext);
        ZoomableElement drawing = new ZoomableElement(GlobalContext);
        float x = (float)0;
        float y = (float)0;
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        drawing = Client.GlobalData.ChartMath.GetDrawContext(GlobalContext);
        OriginX = drawing.OffsetX;
        OriginY = drawing.OffsetY;
        // Absolute mode moves the drawing by -point, with no scroll, segment offset or clip.
        if (absolute) {
            x = - point.X;
            y = - point.Y;
        }
        else {
            // Relative mode subtracts the forward-mapped scroll values from point. If the mapping
            // returns its input, scroll (100, 0) and point (40, 30) give (-60, 30).
            x = 
                point.X - 
                drawing.ForwardIndex(
                  __Predefined.__ConversionFunctions.DINT_TO_INT(
                    View.PrimaryScroll.GetClampedValue(
                      GlobalContext
                    )
                  ),
                  GlobalContext
                );
            y = 
                point.Y - 
                drawing.ForwardCount(
                  __Predefined.__ConversionFunctions.DINT_TO_INT(
                    View.SecondaryScroll.GetClampedValue(
                      GlobalContext
                    )
                  ),
                  GlobalContext
                );
            if ((((int) 0) <= index) & 
                  (index < SegmentCount)) {
                // Ignored axes drop the scroll and keep the point's coordinate. The segment's own
                // offset is then subtracted on both axes, but only for an index in range.
                if (Segments[index].IgnoreX) {
                    x = point.X;
                }
                if (Segments[index].IgnoreY) {
                    y = point.Y;
                }
                x = 
                    x - 
                    drawing.ForwardIndex(
                      Segments[index].OffsetX,
                      GlobalContext
                    );
                y = 
                    y - 
                    drawing.ForwardCount(
                      Segments[index].OffsetY,
                      GlobalContext
                    );
            }
            bounds = 
                ComputeBounds(
                  GlobalContext
                );
            // Only relative positioning opens a renderer clip at ComputeBounds before the
            // translation is applied.
            Client.GlobalData.ChartMath.OpenRendererClip(bounds, GlobalContext);
        }
        drawing.SetWithDivisors(
          (float)
            x,
          (float)
            y,
          drawing.ScaleX, drawing.ScaleY, (float) 1, (float) 1,
          GlobalContext
        );
        Client.GlobalData.ChartMath.CloneSummary(drawing, GlobalContext);
        HasContent = 
          Client.GlobalData.ChartMath.cgb(true, GlobalContext);
    }
    public virtual void OnDetach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    /// <summary>
    /// When View is set, it restores the draw offset, computes the element's bounds and passes them
    /// to Client.PaintBuffer.ps. It returns true only when View is set.
    /// </summary>
    public virtual bool TryRead(
             short index, 
             PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        bool skip = false;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (View.IsDirty) {}
            if (skip) {
                Redraw(true, GlobalContext);
            }
            else {
                Redraw(false, GlobalContext);
                bounds = 
                    ComputeBounds(
                      GlobalContext
                    );
                Client.PaintBuffer.ps(bounds, GlobalContext);
            }
            // The bars and corner are painted once per pass: only for the last segment, and only
            // when flags shares a bit with the mask constant.
            if ((! ((flags.value & 19U) == 0U)) && 
                  index == SegmentCount - 1) {
                PaintElements(flags.value, GlobalContext);
            }
            VAR_OUTPUT = true;
        }
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Starts from GetClientRectAtOrigin of Bounds and Position, runs it through the ChartMath
    /// transform and returns a deep copy. A nonzero Bounds.Index also shrinks a frame copy of
    /// Bounds and clips the rectangle's bottom-right to the frame.
    /// </summary>
    public virtual cmpvisuhandler.VisuRectangle ComputeBounds(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        cmpvisuhandler.VisuRectangle VAR_OUTPUT = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        short inner = (short)0;
        short outer = (short)0;
        cmpvisuhandler.VisuRectangle rect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        cmpvisuhandler.VisuRectangle frame = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        rect = 
            LocalContext.Visuelembase.GetClientRectAtOrigin(
              Bounds,
              Position,
              GlobalContext
            );
        // inner is (Index+1)/2 and outer is Index/2+1 in integer division. For example, Index 1
        // gives 1 and 1, Index 3 gives 2 and 2, and Index 4 gives 2 and 3.
        if (Bounds.Index != (byte) 0) {
            inner = 
              ((short) (
                 (Bounds.Index + 1) / 2
               ));
            outer = 
              ((short) (
                 Bounds.Index / 2 + 1
               ));
            frame = ((cmpvisuhandler.VisuRectangle) Bounds.__getDeepCopy(GlobalContext));
            // The branches differ only in order: when IsEnabled is set, kpq runs before rect is
            // transformed and frame is transformed after deflating; otherwise rect is transformed
            // before kpq and frame is transformed before deflating.
            if (Bounds.IsEnabled) {
                // The clip variables refer to the same objects as rect and frame, so any in-place
                // change these calls make lands in those rectangles.
                cmpvisuhandler.VisuRectangle clip1 = rect;
                LocalContext.Visuelembase.kpq(
                  inner,
                  inner,
                  clip1,
                  GlobalContext
                );
                cmpvisuhandler.VisuRectangle clip2 = rect;
                Client.GlobalData.ChartMath.TransformRect(clip2, GlobalContext);
                LocalContext.Visuelembase.DeflateRect(
                  frame,
                  inner,
                  inner,
                  outer,
                  outer,
                  GlobalContext
                );
                cmpvisuhandler.VisuRectangle clip3 = frame;
                Client.GlobalData.ChartMath.TransformRect(clip3, GlobalContext);
            }
            else {
                cmpvisuhandler.VisuRectangle clip4 = rect;
                Client.GlobalData.ChartMath.TransformRect(clip4, GlobalContext);
                cmpvisuhandler.VisuRectangle clip5 = rect;
                LocalContext.Visuelembase.kpq(
                  inner,
                  inner,
                  clip5,
                  GlobalContext
                );
                cmpvisuhandler.VisuRectangle clip6 = frame;
                Client.GlobalData.ChartMath.TransformRect(clip6, GlobalContext);
                LocalContext.Visuelembase.DeflateRect(
                  frame,
                  inner,
                  inner,
                  outer,
                  outer,
                  GlobalContext
                );
            }
            // Only the bottom-right corner is clipped to the frame; the top-left stays as rect
            // left it.
            rect.BottomRight.X = 
              System.Math.Min(
                rect.BottomRight.X,
                frame.BottomRight.X
              );
            rect.BottomRight.Y = 
              System.Math.Min(
                rect.BottomRight.Y,
                frame.BottomRight.Y
              );
        }
        else {
            cmpvisuhandler.VisuRectangle clip7 = rect;
            Client.GlobalData.ChartMath.TransformRect(clip7, GlobalContext);
        }
        // A deep copy is returned, so callers can change the result without touching the local
        // state.
        VAR_OUTPUT = 
          ((cmpvisuhandler.VisuRectangle) 
          rect.__getDeepCopy(GlobalContext));
        return VAR_OUTPUT;
    }
    /// <summary>
    /// Does nothing; its locals are never used.
    /// </summary>
    public virtual void Leave(
             PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, IElementBatch batch, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        IDrawingHandler handler = null;
        cmpvisuhandler.VisuRectangle rect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
    }
    /// <summary>
    /// Clears View's scroll state: it sets the dirty flag, marks every slot level as -1, sets both
    /// scroll values to range 0 and position 0, and enables View.
    /// </summary>
    public virtual void ResetScrollState(
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        short slot = (short)0;
        // When IsMultitouchWithScrollbars is true, View is never marked dirty. Otherwise the dirty state comes from kpr
        // for this client.
        if (! LocalContext.Visuelembase.IsMultitouchWithScrollbars(GlobalContext)) {
            View.IsDirty = 
              LocalContext.Visuelembase.kpr(
                Client,
                GlobalContext
              );
        }
        else {
            View.IsDirty = false;
        }
        slot = (byte) 0;
        // Slots 0 through ShortFiveAlt-1 are cleared. The counter wraps through 255, which keeps
        // it within a byte.
        for (; slot <= 
                 LocalContext.Visuelembase.Constants2.ShortFiveAlt - 1; 
              slot = 
                ((short) (
                   (int) ((short) (slot + (byte) 1)) & 
                   255
                 ))) {
            View.Slots[slot].Level = - 1;
        }
        // Each scroll value is reset first and then given range 0 and value 0, so the bars start
        // unscrolled when they are bound.
        View.PrimaryScroll.Reset(false, false, GlobalContext);
        View.PrimaryScroll.SetMaxValue((byte) 0, GlobalContext);
        View.PrimaryScroll.SetCurrentValue((byte) 0, GlobalContext);
        View.SecondaryScroll.Reset(false, false, GlobalContext);
        View.SecondaryScroll.SetMaxValue((byte) 0, GlobalContext);
        View.SecondaryScroll.SetCurrentValue((byte) 0, GlobalContext);
        // Enabling View here keeps SetClientData from calling this reset again on later bindings.
        View.Enabled = true;
    }
    /// <summary>
    /// Restores the saved draw offset through Redraw(false); index is not read.
    /// </summary>
    public virtual void SetMode(
             short index, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        bool skip = false;
        if (skip) {
            Redraw(true, GlobalContext);
        }
        else {
            Redraw(false, GlobalContext);
        }
    }
    /// <summary>
    /// When View is set, it passes the element's bounds to Client.PaintBuffer.of and then positions
    /// segment index at their top-left in scroll-relative mode. It returns true only when View is
    /// set.
    /// </summary>
    public virtual bool TryGetValue(
             short index, 
             PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, 
             PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        __GlobalContext LocalContext = (__GlobalContext) GlobalContext;
        bool VAR_OUTPUT = false;
        cmpvisuhandler.VisuPoint point = 
          new cmpvisuhandler.VisuPoint(GlobalContext);
        cmpvisuhandler.VisuRectangle bounds = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        cmpvisuhandler.VisuRectangle rect = 
          new cmpvisuhandler.VisuRectangle(GlobalContext);
        bool useOffset = false;
        if (!(View == LocalContext.Visuelembase.Constants2.NullObject)) {
            if (View.IsDirty) {}
            if (useOffset) {
                PositionElement(
                  index,
                  Client.GlobalData.ChartMath.TransformSize(rect.TopLeft, GlobalContext),
                  true, GlobalContext
                );
            }
            else {
                bounds = 
                    ComputeBounds(
                      GlobalContext
                    );
                Client.PaintBuffer.of(bounds, GlobalContext);
                PositionElement(
                  index,
                  bounds.TopLeft,
                  false, GlobalContext
                );
            }
            VAR_OUTPUT = true;
        }
        return VAR_OUTPUT;
    }
}
}
