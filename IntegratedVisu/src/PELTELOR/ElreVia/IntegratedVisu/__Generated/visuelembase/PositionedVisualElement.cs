/*
 * Gives a visual element a position and a rectangle on top of the toggle state it inherits.
 * Position holds a start point plus Extra1 and Extra2 extents, and RecalculatePosition turns these
 * into the Bounds region at the start of every Update. Bounds then drives painting, hit testing,
 * visibility and the rectangles invalidated on the canvas. Once SetStaticState sets
 * StaticStateSet, GetUpdateRects stops invalidating, Update skips RefreshContent while
 * Commands.IsRunning is true, and the flag is passed to PaintsInThisPass. RefreshContent,
 * PaintContent, GetElementStatus and AttachVisualisation return defaults here for subclasses to
 * replace.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class PositionedVisualElement : StatefulVisualElement
  {
    #region Interface variables
    /// <summary>
    /// Set to true only by SetStaticState and reset by __init or overwritten by __MOVE; while true,
    /// GetUpdateRects does nothing.
    /// </summary>
    public bool StaticStateSet;
    
    /// <summary>
    /// Defaults to true; when false, Paint draws nothing and ElementInfo passes !IsEnabled to
    /// HandleElementInfo.
    /// </summary>
    public bool IsEnabled;
    
    /// <summary>
    /// Defaults to 1 and widens the rectangle used by ComputeRect and ComputeVisibility through
    /// InflateRect and InflateRegion.
    /// </summary>
    public short LineWidth;
    
    /// <summary>
    /// Starts at -1 and is replaced, on each ElementInfo call, by the value HandleElementInfo
    /// leaves in its wrapper.
    /// </summary>
    public int LastIndex;
    
    public ShapePoint Position;
    
    /// <summary>
    /// Rebuilt from Position by RecalculatePosition, so methods that read it see the position as of
    /// the last Update.
    /// </summary>
    public ChildSlots Bounds;
    #endregion
    
    #region General
    /// <summary>
    /// Runs the base __init chain first, which resets Toggle and the VisualElement2 fields, then
    /// sets this level's defaults and gives Position and Bounds new objects.
    /// </summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      
      this.StaticStateSet = (bool)false;
      
      this.IsEnabled = (bool)true;
      
      this.LineWidth = (short)1;
      
      this.LastIndex = (int)-1;
      
      this.Position = new ShapePoint(GlobalContext);
      
      this.Bounds = new ChildSlots(GlobalContext);
      #pragma warning restore 219
      
    }
    
    /// <summary>
    /// Activate and __init are virtual, so the VisualElement2 and StatefulVisualElement
    /// constructors already dispatch to this class's overrides. Creating a PositionedVisualElement
    /// therefore runs the full __init chain three times, once per constructor level, each time
    /// allocating new Toggle, Position and Bounds objects.
    /// </summary>
    public PositionedVisualElement(IGlobalContext GlobalContext) : 
        base(GlobalContext)
    {
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      this.Activate(false, false, GlobalContext);
    }
    
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    { // Type-safe version
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      PositionedVisualElement __deepCopy = new PositionedVisualElement(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }

    
    /// <summary>
    /// Data, Visualisation and Owner are assigned as references and so are shared with obj, while
    /// Toggle, Position and Bounds are each replaced by their own __getDeepCopy result. obj must be
    /// a PositionedVisualElement or the cast throws InvalidCastException.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)            
    { // Type-safe version
      PositionedVisualElement __item=(PositionedVisualElement)obj;
      this.Data = __item.Data;
      this.Visualisation = __item.Visualisation;
      this.Owner = __item.Owner;
      this.Toggle = (ElementFlags2)__item.Toggle.__getDeepCopy(GlobalContext);
      this.StaticStateSet = __item.StaticStateSet;
      this.IsEnabled = __item.IsEnabled;
      this.LineWidth = __item.LineWidth;
      this.LastIndex = __item.LastIndex;
      this.Position = (ShapePoint)__item.Position.__getDeepCopy(GlobalContext);
      this.Bounds = (ChildSlots)__item.Bounds.__getDeepCopy(GlobalContext);
    }

    #pragma warning restore 219
    #endregion
    
    #region ClassMethod
    public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      #region Local variables
      #pragma warning disable 219
      bool __superOperatorResult = false;
      
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return __superOperatorResult;
      #endregion
    }
    #endregion
    
    #region Methods and Properties
    /// <summary>
    /// Recalculates Bounds on every call, then runs RefreshContent unless StaticStateSet and
    /// Commands.IsRunning are both true; when the refresh is skipped the result stays false. The
    /// non-short-circuit | reads IsRunning even when StaticStateSet is false.
    /// </summary>
    public override bool Update(IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool Update = default(bool);
      #endregion
      #region Implementation
      this.RecalculatePosition(GlobalContext);
      if (!StaticStateSet | !__globalContext.Visuelembase.Commands.IsRunning) {
        Update = this.RefreshContent(GlobalContext);
        
      }
      return Update;
      #endregion
    }
    
    public virtual bool PaintContent(long paintContext, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool PaintContent = default(bool);
      #pragma warning restore 219
      #endregion
      
      #region Implementation
      return PaintContent;
      #endregion
    }
    
    /// <summary>
    /// Draws only when three checks pass in order: IsEnabled, then PaintsInThisPass for this
    /// paintContext and StaticStateSet, then ComputeVisibility. Paint returns false in every case,
    /// whatever PaintContent returns.
    /// </summary>
    public override bool Paint(long paintContext, IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool Paint = default(bool);
      #endregion
      #region Implementation
      if (IsEnabled) {
        if (__globalContext.Visuelembase.PaintsInThisPass(paintContext, StaticStateSet, GlobalContext)) {
          if (this.ComputeVisibility(paintContext, GlobalContext)) {
            this.PaintContent(paintContext, GlobalContext);
            
          }
          
        }
        
      }
      return Paint;
      #endregion
    }
    
    /// <summary>
    /// The rectangle created for the local is replaced by the one RegionToRect builds from Bounds,
    /// with no offset, LineWidth widening or clipping.
    /// </summary>
    public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      IVisuStructSimpleRectangle GetSurroundingRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      
      #pragma warning restore 219
      #endregion
      #region Implementation
      GetSurroundingRect = __globalContext.Visuelembase.RegionToRect(Bounds, GlobalContext);
      return GetSurroundingRect;
      #endregion
    }
    
    /// <summary>
    /// Builds the area to repaint. Bounds is shifted by GetRegionOffset, turned into a rectangle
    /// and grown by LineWidth. When DrawElementHandle reports a clip rectangle, the result is cut
    /// down to its intersection with that clip. The caller gets a __getDeepCopy of the result.
    /// </summary>
    public virtual cmpvisuhandler.VisuRectangle ComputeRect(IGlobalContext GlobalContext)
    {
      #region Local variables
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      cmpvisuhandler.VisuRectangle ComputeRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuRectangle rect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      cmpvisuhandler.VisuRectangle clipRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      bool hasClipRect = false;
      #endregion
      #region Implementation
      // DrawElementHandle fills clipRect, and its return value alone decides whether the
      // intersection below is applied.
      if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) {
        hasClipRect = true;
        
      }
      rect = __globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
      __globalContext.Visuelembase.InflateRect(rect, LineWidth, GlobalContext);
      if (hasClipRect) {
        rect = __globalContext.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
        
      }
      ComputeRect = (cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
      return ComputeRect;
      #endregion
    }
    
    /// <summary>
    /// Invalidates canvas areas for the client clientId when this element has changed since that
    /// client last saw it, and always returns false. Static elements skip it entirely, as do
    /// clients for which IsUpdateRequired reports no update for the current Commands.Counter.
    /// </summary>
    public override bool GetUpdateRects(short clientId, IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool GetUpdateRects = default(bool);
      VisuElement2 clientElement = default(VisuElement2);
      cmpvisuhandler.VisuRectangle updateRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      long updateCounter = default(long);
      
      #pragma warning restore 219
      #endregion
      #region Implementation
      if (!(StaticStateSet)) {
        if (!__globalContext.Visuelembase.IsUpdateRequired(clientId, __globalContext.Visuelembase.Commands.Counter, GlobalContext)) {
          return GetUpdateRects;
          
        }
        // Masks the counter to its low 32 bits before comparing it with the client's stored Flags;
        // for example, a counter of -1 becomes 4294967295. The base GetUpdateCounter returns 0.
        updateCounter = this.GetUpdateCounter(GlobalContext) & 4294967295L;
        clientElement = Data.Info.Items[(clientId)];
        if (!(updateCounter == clientElement.Flags)) {
          updateRect = this.ComputeRect(GlobalContext);
          // The new rectangle is invalidated and the counter stored before the old rectangle is
          // examined, so a later call with an unchanged counter does nothing.
          Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
          clientElement.Flags = updateCounter & 4294967295L;
          // A previous rectangle that differs from the new one is invalidated as well, so both the
          // old and the new area are repainted. The stored Bounds is replaced only inside this
          // check, so a client whose Bounds equals NullObject keeps it.
          if (!((object)clientElement.Bounds == __globalContext.Visuelembase.Constants2.NullObject)) {
            cmpvisuhandler.VisuRectangle returnvar = clientElement.Bounds;
            cmpvisuhandler.VisuRectangle paramvar = updateRect;
            bool returnvalue = __globalContext.Visuelembase.RectsEqual(returnvar, paramvar, GlobalContext);
            if (!(returnvalue)) {
              Data.GlobalData.Canvas.Invalidate(clientElement.Bounds, GlobalContext);
              
            }

            clientElement.Bounds = (cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
          }
          
        }
        
      }
      return GetUpdateRects;
      #endregion
    }
    
    /// <summary>
    /// Hook read by ElementInfo after HandleElementInfo has run; the info argument is passed along
    /// for overrides.
    /// </summary>
    public virtual short GetElementStatus(ElementInfo info, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      short GetElementStatus = default(short);
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      #pragma warning restore 219
      #endregion
      #region Implementation
      GetElementStatus = __globalContext.Visuelembase.InfoCodeSet.aqd;
      
      return GetElementStatus;
      #endregion
    }
    
    /// <summary>
    /// Returns false here, so Update returns false unless a subclass overrides this method.
    /// </summary>
    public virtual bool RefreshContent(IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool RefreshContent = default(bool);
      #pragma warning restore 219
      #endregion
      #region Implementation
      return RefreshContent;
      #endregion
    }
    
    /// <summary>
    /// Delegates to DefaultHandleInput with this element's Data and Owner; visuEvent must be a
    /// cmpvisuhandler.VisuEvent or the cast throws InvalidCastException.
    /// </summary>
    public override bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool HandleInput = default(bool);
      #pragma warning restore 219
      #endregion
      #region Implementation
      HandleInput = __globalContext.Visuelembase.DefaultHandleInput((cmpvisuhandler.VisuEvent)(visuEvent), Data, Owner, GlobalContext);
      return HandleInput;
      #endregion
    }
    
    /// <summary>
    /// Called by ElementInfo with the stored Visualisation when the requested info is
    /// InfoCodeSet.zd; returns false here.
    /// </summary>
    public virtual bool AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      bool AttachVisualisation = default(bool);
      #pragma warning restore 219
      #endregion
      #region Implementation
      return AttachVisualisation;
      #endregion
    }
    
    /// <summary>
    /// The end point is inclusive below a threshold of GlobalData.ProtocolVersion, so it lies one pixel short:
    /// X 10 with Extra1 20 gives 29 instead of 30. Results are cast to short and wrap past 32767.
    /// </summary>
    public virtual void RecalculatePosition(IGlobalContext GlobalContext)
    {
      #region Local variables
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      cmpvisuhandler.VisuPoint endPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint startPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
      #endregion
      #region Implementation
      startPoint.X = Position.X;
      startPoint.Y = Position.Y;
      if (Data.GlobalData.ProtocolVersion < __globalContext.Cmpvisuhandler.EventKind.ExactSizeVersion) {
        endPoint.X = (short)(Position.X + Position.Extra1 - 1);
        endPoint.Y = (short)(Position.Y + Position.Extra2 - 1);
      } else {
        endPoint.X = (short)(Position.X + Position.Extra1);
        endPoint.Y = (short)(Position.Y + Position.Extra2);
      }
      // Writes the corners into the existing Bounds object; Update calls this first, so any change
      // to Position reaches Bounds on the next Update.
      __globalContext.Visuelembase.SetRectangleCorners(startPoint, endPoint, Bounds, GlobalContext);
      #endregion
    }
    
    /// <summary>
    /// Sets StaticStateSet and returns it, so the result is always true; only __init or __MOVE can
    /// set the flag back to false.
    /// </summary>
    public override bool SetStaticState(IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      bool SetStaticState = default(bool);
      #pragma warning restore 219
      #endregion
      #region Implementation
      StaticStateSet = true;
      SetStaticState = StaticStateSet;
      return SetStaticState;
      #endregion
    }

    /// <summary>
    /// Reads Position directly through ShapeToRectangle into a fresh region, so unlike
    /// GetSurroundingRect it does not depend on RecalculatePosition having run. It applies no
    /// offset, LineWidth widening or clip.
    /// </summary>
    public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      IVisuStructSimpleRectangle GetCompleteSurroundingRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
      ChildSlots surroundingRect = new ChildSlots(GlobalContext);
      #pragma warning restore 219
      #endregion
      #region Implementation
      __globalContext.Visuelembase.ShapeToRectangle(Position, surroundingRect, GlobalContext);
      GetCompleteSurroundingRect = __globalContext.Visuelembase.RegionToRect(surroundingRect, GlobalContext);
      return GetCompleteSurroundingRect;
      #endregion
    }
    
    public override void Deactivate(IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// A status from GetElementStatus replaces the result unless it equals InfoCodeSet.aqd or InfoCodeSet.AccessNone. The
    /// default GetElementStatus returns InfoCodeSet.aqd, so by default the HandleElementInfo result stands.
    /// </summary>
    public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      short result = default(short);
      short status = default(short);
      // LastIndex is passed through a wrapper so HandleElementInfo can change it; the new value is written back
      // right after the call.
      IntWrapper lastIndex = new IntWrapper(LastIndex);
      ShapePoint position = Position;
      
      #pragma warning restore 219
      #endregion
      #region Implementation
      result = __globalContext.Visuelembase.HandleElementInfo((ElementInfo)info, !IsEnabled, false, null, this, lastIndex, position, GlobalContext);
      LastIndex = lastIndex.value;
      // AttachVisualisation runs after HandleElementInfo, and only when the requested info equals
      // InfoCodeSet.zd; its return value does not change result.
      if (((ElementInfo)info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zd) {
        this.AttachVisualisation(Visualisation, GlobalContext);
        
      }
      
      status = this.GetElementStatus((ElementInfo)info, GlobalContext);
      // The non-short-circuit & checks status against both values; for example, if
      // GetElementStatus returns a third code, that code replaces the HandleElementInfo result.
      if (!(status == __globalContext.Visuelembase.InfoCodeSet.aqd) & !(status == __globalContext.Visuelembase.InfoCodeSet.AccessNone)) {
        result = status;
        
      }
      
      return result;
      #endregion
    }
    
    /// <summary>
    /// point is replaced by its __getDeepCopy before the test, and it must be a
    /// cmpvisuhandler.VisuPoint or the cast throws InvalidCastException. The test uses Bounds
    /// shifted by GetRegionOffset and not widened by LineWidth, unlike ComputeRect and
    /// ComputeVisibility.
    /// </summary>
    public override bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
    { // Overriden definition
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
      bool ContainsPoint = default(bool);
      ChildSlots cps_Rect = new ChildSlots(GlobalContext);
      #pragma warning restore 219
      #endregion
      #region Implementation
      cps_Rect = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
      ContainsPoint = __globalContext.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)(point), cps_Rect, GlobalContext);
      return ContainsPoint;
      #endregion
    }
    
    /// <summary>
    /// Passes a widened copy of Bounds to DrawRegion, so Bounds itself is never handed to
    /// InflateRegion; DrawRegion's answer decides whether Paint calls PaintContent.
    /// </summary>
    public virtual bool ComputeVisibility(long paintContext, IGlobalContext GlobalContext)
    {
      #region Local variables
      #pragma warning disable 219
      __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
      bool ComputeVisibility = default(bool);
      ChildSlots cps_Rect = new ChildSlots(GlobalContext);
      #pragma warning restore 219
      #endregion
      #region Implementation
      cps_Rect = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
      __globalContext.Visuelembase.InflateRegion(cps_Rect, LineWidth, GlobalContext);
      ComputeVisibility = Data.GlobalData.ChartMath.DrawRegion(cps_Rect, Data, GlobalContext);

      return ComputeVisibility;
      #endregion
    }
    #endregion
  }
}
