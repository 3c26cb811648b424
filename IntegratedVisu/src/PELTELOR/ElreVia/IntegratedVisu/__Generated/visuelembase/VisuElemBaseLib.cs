/*
 * This code defines a rectangle visual element and a set of small state records used around it.
 * RectangleElement turns its Bounds and Offset into a four-corner WorkingRect in
 * ComputeNewPosition. Update then passes that region through the optional PrimaryLink and
 * SecondaryLink, and painting, hit testing and invalidation all read the result. GetUpdateCounter
 * folds the link checksums and the offset into one 32-bit value, and GetUpdateRects compares it
 * with the value stored per owner to decide which screen areas to invalidate. Every record type
 * here follows one pattern: a constructor reaches __init through ResetState or Activate to set
 * defaults, and __getDeepCopy builds a fresh instance and overwrites it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
   using global::System;
   using PELTELOR.ElreVia.VisuGenerated;
   using PELTELOR.ElreVia.ConvertedIECCode;
   using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
   using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;


    /// <summary>
    /// Holds an active flag and one point. The point's coordinates are set to -32768 instead of 0
    /// on every reset.
    /// </summary>
    public class ElementOffsetState
    {public bool IsActive;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CurrentPoint;

    public ElementOffsetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        // ResetState ignores both flags and only runs __init, so a new instance starts with
        // IsActive false and a fresh point at (-32768, -32768).
        ResetState(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        IsActive = false;
        CurrentPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

        CurrentPoint.X = -32768;
        CurrentPoint.Y = -32768;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        // The new instance first runs its own __init through the constructor. __MOVE then
        // overwrites every field, so the defaults never survive into the copy.
        ElementOffsetState __obj = new ElementOffsetState(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        ElementOffsetState _obj = (ElementOffsetState)obj;

        IsActive = _obj.IsActive;
        // The point is deep-copied, so the copy and the source do not share one VisuPoint object.
        CurrentPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_obj.CurrentPoint.__getDeepCopy(GlobalContext);
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }


    /// <summary>
    /// Bounds and Offset give the element's geometry. WorkingRect is the region computed from them
    /// and then transformed by the two optional links. The per-owner update bookkeeping lives in
    /// Data.Info.Items.
    /// </summary>
    public class RectangleElement : StatefulVisualElement, IPositionHandler
    {public bool IsStaticState;
    public bool IsPaintEnabled;
    public short Priority;
    public int InfoIndex;
    /// <summary>
    /// Created by __init but shared by reference between copies (see __MOVE), so SetPosition2 on
    /// one copy also moves the other.
    /// </summary>
    public ElementOffset Offset;
    public int ClientDataHandle;
    public ShapePoint Bounds;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ReferencePoint;
    public ElementTransform PrimaryLink;
    public RotationHandles SecondaryLink;
    /// <summary>
    /// Four-point region rebuilt by ComputeNewPosition on every Update and read by CreateRect,
    /// CheckRegion, ContainsPoint and GetSurroundingRect.
    /// </summary>
    public ChildSlots WorkingRect;

    public RectangleElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        : base(GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        // Activate runs this class's __init, which first calls base.__init, so base fields are
        // reset before the fields declared here.
        Activate(false, false, GlobalContext);
    }

    public override void __init(IGlobalContext GlobalContext)
    {
        base.__init(GlobalContext);

        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        IsStaticState = false;
        IsPaintEnabled = true;
        // Priority is the amount by which CreateRect and CheckRegion grow the region before
        // clipping or testing it.
        Priority = 1;
        InfoIndex = -1;
        Offset = new ElementOffset(GlobalContext);
        // -1 marks a handle that is not held: Initialize turns it into 0, and UnregisterClientData
        // releases only values other than -1.
        ClientDataHandle = -1;
        Bounds = new ShapePoint(GlobalContext);
        ReferencePoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        // Both links start null, so Update and GetUpdateCounter skip them until they are assigned
        // from outside.
        PrimaryLink = null;
        SecondaryLink = null;
        WorkingRect = new ChildSlots(GlobalContext);
    }


    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        RectangleElement __obj = new RectangleElement(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        RectangleElement _obj = (RectangleElement)obj;

        // Data, Visualisation, Owner, Offset and both links are copied by reference and stay
        // shared with the source. Toggle, Bounds, ReferencePoint and WorkingRect are deep-copied
        // and are independent afterwards.
        Data = _obj.Data;
        Visualisation = _obj.Visualisation;
        Owner = _obj.Owner;
        Toggle = (ElementFlags2)_obj.Toggle.__getDeepCopy(GlobalContext);
        IsStaticState = _obj.IsStaticState;
        IsPaintEnabled = _obj.IsPaintEnabled;
        Priority = _obj.Priority;
        InfoIndex = _obj.InfoIndex;
        Offset = _obj.Offset;
        ClientDataHandle = _obj.ClientDataHandle;
        Bounds = (ShapePoint)_obj.Bounds.__getDeepCopy(GlobalContext);
        ReferencePoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_obj.ReferencePoint.__getDeepCopy(GlobalContext);
        PrimaryLink = _obj.PrimaryLink;
        SecondaryLink = _obj.SecondaryLink;
        WorkingRect = (ChildSlots)_obj.WorkingRect.__getDeepCopy(GlobalContext);
    }

    public override bool Activate(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

        #region IVisualElementIEC Members

    /// <summary>
    /// Always returns false; its work is the invalidation it performs. A static element does
    /// nothing here. Otherwise it compares the current update counter with the Flags value stored
    /// for this owner. Only when they differ does it invalidate the newly computed rectangle and
    /// store the new counter. If a previous rectangle is stored and is not equal to the new one,
    /// the old area is invalidated as well, so both the vacated and the newly covered area get
    /// repainted.
    /// </summary>
    public override bool GetUpdateRects(short OwnerIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        VisuElement2 AttrData = null;
        // Placeholder only; it is replaced by the result of CreateRect before it is used.
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle NewRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        long EntryBefore = 0;

        if (!IsStaticState)
        {
            if (!__Global.Visuelembase.IsUpdateRequired(OwnerIndex, __Global.Visuelembase.Commands.Counter, GlobalContext))
            {
                return retVal;
            }

            // Keeps the low 32 bits so the value matches the masked Flags stored for the owner;
            // for example 0x100000005 becomes 5.
            EntryBefore = this.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
            AttrData = Data.Info.Items[OwnerIndex];
            if (!(EntryBefore == AttrData.Flags))
            {
                NewRect = CreateRect(GlobalContext);

                Data.GlobalData.Canvas.Invalidate(NewRect, GlobalContext);
                // Storing the counter means the next call with unchanged links and offset finds
                // the values equal and invalidates nothing.
                AttrData.Flags = EntryBefore & 0xFFFFFFFF;
                // When no bounds are stored for this owner yet, only the new area is invalidated
                // and no rectangle is stored in this branch.
                if (!((object)AttrData.Bounds == __Global.Visuelembase.Constants2.NullObject))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle A = AttrData.Bounds;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle B = NewRect;
                    bool bRectangleEqual = __Global.Visuelembase.RectsEqual(A, B, GlobalContext);

                    if (!bRectangleEqual)
                    {
                        Data.GlobalData.Canvas.Invalidate(AttrData.Bounds, GlobalContext);
                    }
                    // A copy is stored, so the per-owner bounds do not share an object with
                    // NewRect.
                    AttrData.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)NewRect.__getDeepCopy(GlobalContext);
                }
            }
        }
        return retVal;
    }

    /// <summary>
    /// Starts from 0 and adds, in a fixed order, the checksum of PrimaryLink, the checksum of
    /// SecondaryLink, OffsetX and OffsetY, masking the sum to 32 bits after each step. A part that
    /// is null adds nothing, so an element with no links and a null offset yields 0. The value
    /// changes whenever a link checksum or the offset changes, which is what GetUpdateRects watches
    /// for.
    /// </summary>
    public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        long retVal = 0;

        retVal = 0;
        if (!((object)PrimaryLink == __Global.Visuelembase.Constants2.NullObject))
        {
            retVal = __Global.Visuelembase.VisuFctAddChecksum(retVal, PrimaryLink.GetChecksum(GlobalContext)
            , GlobalContext) & 0xFFFFFFFF;
        }
        if (!((object)SecondaryLink == __Global.Visuelembase.Constants2.NullObject))
        {
            retVal = __Global.Visuelembase.VisuFctAddChecksum(retVal, SecondaryLink.GetChecksum(GlobalContext)
            , GlobalContext) & 0xFFFFFFFF;
        }
        if (!((object)Offset == __Global.Visuelembase.Constants2.NullObject))
        {
            // The offsets are short values; they go through INT_TO_DWORD before being added, so
            // negative offsets enter as their converted unsigned form.
            retVal = __Global.Visuelembase.VisuFctAddChecksum(retVal, __ConversionFunctions.INT_TO_DWORD(Offset.OffsetX)
            , GlobalContext) & 0xFFFFFFFF;
            retVal = __Global.Visuelembase.VisuFctAddChecksum(retVal, __ConversionFunctions.INT_TO_DWORD(Offset.OffsetY)
            , GlobalContext) & 0xFFFFFFFF;
        }
        return retVal;
    }


    /// <summary>
    /// Works on a copy of Pos, so the caller's point is never changed. The cast needs Pos to be a
    /// VisuPoint at run time, otherwise it throws InvalidCastException. The test uses WorkingRect
    /// after GetRegionOffset, that is, the last region computed by Update.
    /// </summary>
    public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint Pos, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        Pos = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)Pos).__getDeepCopy(GlobalContext);

        bool retVal = false;
        // This allocation is discarded when GetRegionOffset's result is assigned.
        ChildSlots SimpRect = new ChildSlots(GlobalContext);

        SimpRect = Data.GlobalData.ChartMath.GetRegionOffset(WorkingRect, GlobalContext);
        retVal = __Global.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)Pos
   , SimpRect, GlobalContext);
        return retVal;
    }

    /// <summary>
    /// Always returns true. The flag stays set until __init runs again through Activate, and while
    /// it is set GetUpdateRects skips the element.
    /// </summary>
    public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        this.IsStaticState = true;
        retVal = this.IsStaticState;
        return retVal;
    }

    /// <summary>
    /// ComputeNewPosition must run first, because both link steps transform the freshly rebuilt
    /// WorkingRect. Running them on a stale region would apply the transforms twice.
    /// </summary>
    public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        ComputeNewPosition(GlobalContext);
        if (!((object)PrimaryLink == __Global.Visuelembase.Constants2.NullObject))
        {
            // Extra3 is added to the link's rotation only for this transform and subtracted right
            // after it. For example, a rotation of 30 with Extra3 15 is 45 during TransformPoints
            // and 30 again afterwards.
            PrimaryLink.Effect.InteriorRotation = (short)(PrimaryLink.Effect.InteriorRotation + Bounds.Extra3);
            // Four points are passed, matching the four corners set by SetRectangleCorners.
            PrimaryLink.TransformPoints(4,
              WorkingRect.Items, null, GlobalContext);

            PrimaryLink.Effect.InteriorRotation = (short)(PrimaryLink.Effect.InteriorRotation - Bounds.Extra3);
        }
        if (!((object)SecondaryLink == __Global.Visuelembase.Constants2.NullObject))
        {
            // The link receives WorkingRect itself, and its refreshed geometry is copied back, so
            // afterwards the element holds an object separate from the link's.
            SecondaryLink.Geometry = WorkingRect;
            SecondaryLink.Refresh(GlobalContext);
            WorkingRect = (ChildSlots)SecondaryLink.Geometry.__getDeepCopy(GlobalContext);
        }
        // RequiresRedraw returns false in this class, so Update returns false unless a subclass
        // overrides it. A static element still asks when Commands.IsRunning is false.
        if ((!this.IsStaticState) || (!__Global.Visuelembase.Commands.IsRunning))
        {
            retVal = RequiresRedraw(GlobalContext);
        }

        return retVal;
    }


    /// <summary>
    /// Takes the bounding rectangle of the offset region, grows it by Priority, and clips it to
    /// ClipRect only when DrawElementHandle returned true. A copy of the result is returned.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TempRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ClipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
        bool bClip = false;

        // DrawElementHandle receives ClipRect to fill; its return value alone decides whether
        // clipping applies.
        if (Data.GlobalData.ChartMath.DrawElementHandle(ClipRect, GlobalContext))
        {
            bClip = true;
        }
        TempRect = __Global.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(WorkingRect, GlobalContext), GlobalContext);
        __Global.Visuelembase.InflateRect(TempRect, Priority, GlobalContext);
        if (bClip)
        {
            TempRect = __Global.Visuelembase.IntersectRects(TempRect, ClipRect, GlobalContext);
        }
        retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)TempRect.__getDeepCopy(GlobalContext);
        return retVal;
    }

    /// <summary>
    /// Draws nothing and returns false here; Paint calls it once the region check passes, so
    /// drawing comes only from overrides.
    /// </summary>
    public virtual bool DrawElement(long pDC, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        return retVal;
    }

    /// <summary>
    /// The top-left corner is Bounds.X/Y, and the bottom-right corner is the top-left plus
    /// Extra1/Extra2. Below ExactSizeVersion one is subtracted: with X 10 and Extra1 20 that gives
    /// 29, and from that version on it gives 30. Only the bottom-right corner is then shifted by
    /// Offset, so with OffsetX 5 the right edge moves to 35 while the left edge stays at 10.
    /// </summary>
    public virtual void ComputeNewPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint BottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint TopLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

        TopLeft.X = Bounds.X;
        TopLeft.Y = Bounds.Y;
        if (Data.GlobalData.ProtocolVersion < __Global.Cmpvisuhandler.EventKind.ExactSizeVersion)
        {
            // The (short) casts wrap on overflow, for example 32760 + 10 becomes -32766.
            BottomRight.X = (short)(Bounds.X + Bounds.Extra1 - 1);
            BottomRight.Y = (short)(Bounds.Y + Bounds.Extra2 - 1);
        }
        else
        {
            BottomRight.X = (short)(Bounds.X + Bounds.Extra1);
            BottomRight.Y = (short)(Bounds.Y + Bounds.Extra2);
        }
        if (!((object)Offset == __Global.Visuelembase.Constants2.NullObject))
        {
            BottomRight.X = (short)(BottomRight.X + Offset.OffsetX);
            BottomRight.Y = (short)(BottomRight.Y + Offset.OffsetY);
        }
        // Writes the corners into the existing WorkingRect object, which Update then transforms.
        __Global.Visuelembase.SetRectangleCorners(TopLeft, BottomRight, WorkingRect, GlobalContext);
    }


    /// <summary>
    /// Throws InvalidCastException if OwnerVisu is not a ClientData2. Always returns false.
    /// </summary>
    public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData OwnerVisu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        this.Data = (ClientData2)OwnerVisu;
        return retVal;
    }


    /// <summary>
    /// Drawing happens only when painting is enabled, PaintsInThisPass allows it for the current static state,
    /// and the element's area passes CheckRegion.
    /// </summary>
    public override bool Paint(long pDC, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        if (this.IsPaintEnabled)
        {
            bool bNoReDraw = __Global.Visuelembase.PaintsInThisPass(pDC, this.IsStaticState, GlobalContext);
            if (bNoReDraw)
            {
                bool result_CheckRegion = CheckRegion(pDC, GlobalContext);
                if (result_CheckRegion)
                {
                    DrawElement(pDC, GlobalContext);
                }
            }
        }
        // Returns false whether or not anything was drawn.
        return retVal;
    }


    public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC OwnerVisualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        // The base class runs first; the handle is then moved from -1 to 0, so a later
        // UnregisterClientData with MoveDone false releases handle 0.
        base.Initialize(OwnerVisualisation, GlobalContext);

        if (ClientDataHandle == -1)
        {
            ClientDataHandle = 0;
        }
        return retVal;
    }

    public virtual void SetRectangle(IRectangleHandler RectHandler, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Only when no move has been done is the handle released; afterwards it is set back to
    /// -1, so a repeat call releases nothing.
    /// </summary>
    public virtual bool UnregisterClientData(bool MoveDone, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        // A handle already at -1 is skipped, so it is never released twice. Always returns false.
        if (!MoveDone)
        {
            if (!(this.ClientDataHandle == -1))
            {
                __Global.Visuelembase.Commands.Pump.Release(ClientDataHandle, GlobalContext);
                ClientDataHandle = -1;
            }
        }
        return retVal;
    }

    /// <summary>
    /// Uses WorkingRect directly, without GetRegionOffset or inflation by Priority, unlike
    /// CreateRect and CheckRegion.
    /// </summary>
    public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

        retVal = __Global.Visuelembase.RegionToRect(WorkingRect, GlobalContext);
        return retVal;
    }

    /// <summary>
    /// Only a real change of either coordinate writes the offset and calls Update, so repeating the
    /// same values does no work. The result of Update is ignored.
    /// </summary>
    public virtual void SetPosition2(short New_offX, short New_offY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;

        if (!((object)Offset == __Global.Visuelembase.Constants2.NullObject))
        {
            if (!(Offset.OffsetX == New_offX) || !(Offset.OffsetY == New_offY))
            {
                Offset.OffsetX = New_offX;
                Offset.OffsetY = New_offY;
                this.Update(GlobalContext);
            }
        }
    }

    /// <summary>
    /// Always returns InfoCodeSet.aqd here, which never overrides ElementInfo's result.
    /// </summary>
    public virtual short GetVisibilityState(ElementInfo pInfo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        short retVal = 0;

        retVal = __Global.Visuelembase.InfoCodeSet.aqd;
        return retVal;
    }


    /// <summary>
    /// Built from Bounds rather than WorkingRect: Bounds becomes a rectangle, and GetPlacementRect
    /// then applies rotation Extra3, ReferencePoint and both links. Offset is not used here.
    /// </summary>
    public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

        ChildSlots rectOffs = new ChildSlots(GlobalContext);

        __Global.Visuelembase.ShapeToRectangle(Bounds, rectOffs, GlobalContext);

        retVal = __Global.Visuelembase.GetPlacementRect(rectOffs, Bounds.Extra3, ReferencePoint, PrimaryLink, SecondaryLink, GlobalContext);

        return retVal;
    }

    public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }

    /// <summary>
    /// Returns false in this class, which makes Update return false.
    /// </summary>
    public virtual bool RequiresRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        return retVal;
    }

    /// <summary>
    /// All handling is delegated to DefaultHandleInput together with Data and Owner. The cast
    /// requires vEvent to be a VisuEvent at run time.
    /// </summary>
    public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        retVal = __Global.Visuelembase.DefaultHandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)vEvent, Data, Owner, GlobalContext);

        return retVal;
    }

    /// <summary>
    /// Inflating a copy keeps WorkingRect unchanged. DrawRegion on the inflated copy decides
    /// whether Paint goes on to DrawElement.
    /// </summary>
    public virtual bool CheckRegion(long pDC, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        bool retVal = false;

        // This allocation is discarded when the copy of WorkingRect is assigned.
        ChildSlots rectOffs = new ChildSlots(GlobalContext);

        rectOffs = (ChildSlots)this.WorkingRect.__getDeepCopy(GlobalContext);


        __Global.Visuelembase.InflateRegion(rectOffs, Priority, GlobalContext);
        retVal = Data.GlobalData.ChartMath.DrawRegion(rectOffs, Data, GlobalContext);

        return retVal;
    }

    /// <summary>
    /// Passes !IsPaintEnabled and the element's own Bounds to HandleElementInfo. The cast requires
    /// pInfo to be an ElementInfo at run time.
    /// </summary>
    public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo pInfo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        short retVal = 0;

        short visibilityState = 0;
        // InfoIndex is passed through a wrapper so that HandleElementInfo can change it; the new value is
        // written back afterwards.
        IntWrapper infoIndex = new IntWrapper(InfoIndex);
        // Not a copy: elementBounds refers to the same object as Bounds, so any change
        // HandleElementInfo makes to it shows in Bounds.
        ShapePoint elementBounds = Bounds;
        short infoResult = __Global.Visuelembase.HandleElementInfo((ElementInfo)(object)pInfo, !IsPaintEnabled, false, null, this, infoIndex, elementBounds, GlobalContext);
        InfoIndex = infoIndex.value;
        retVal = infoResult;
        // Attach handling runs only when the request is the one named by InfoCodeSet.zd.
        if (((ElementInfo)(object)pInfo).RequestedInfo == __Global.Visuelembase.InfoCodeSet.zd)
        {
            OnVisualisationAttached(Visualisation, GlobalContext);
        }
        visibilityState = GetVisibilityState((ElementInfo)(object)pInfo, GlobalContext);
        // A visibility state other than aqd or AccessNone overrides the result from HandleElementInfo.
        if (!(visibilityState == __Global.Visuelembase.InfoCodeSet.aqd) && !(visibilityState == __Global.Visuelembase.InfoCodeSet.AccessNone))
        {
            retVal = visibilityState;
        }
        return retVal;
    }

    /// <summary>
    /// Does nothing and returns false; ElementInfo calls it on the attach request.
    /// </summary>
    public virtual bool OnVisualisationAttached(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC OwnerVisualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        bool retVal = false;

        return retVal;
    }

        #endregion // IVisualElementIEC Members

    }

    /// <summary>
    /// Two short offsets. RectangleElement adds them to its bottom-right corner and folds them into
    /// its update counter.
    /// </summary>
    public class ElementOffset
    {
    public short OffsetX;
    public short OffsetY;

    public ElementOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    /// <summary>
    /// Skips ResetState; the fields keep the C# default of 0, the same values __init sets.
    /// __getDeepCopy uses this constructor, then __MOVE overwrites both fields.
    /// </summary>
    public ElementOffset()
    {
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        OffsetX = 0;
        OffsetY = 0;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ElementOffset __obj = new ElementOffset();
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        ElementOffset _obj = (ElementOffset)obj;

        OffsetX = _obj.OffsetX;
        OffsetY = _obj.OffsetY;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }

    /// <summary>
    /// Single-bit masks that can be combined with bitwise OR. Only bits 0 to 10 and 16 to 18 have
    /// constants, and FlagNone is 0.
    /// </summary>
    public class ElementFlags
    {
    public const long FlagNone = 0L;
    public const long FlagBit0 = 1L;
    public const long FlagBit1 = 2L;
    public const long FlagBit16 = 65536L;
    public const long FlagBit17 = 131072L;
    public const long FlagBit18 = 262144L;
    public const long FlagBit2 = 4L;
    public const long FlagBit3 = 8L;
    public const long FlagBit4 = 16L;
    public const long FlagBit5 = 32L;
    public const long FlagBit6 = 64L;
    public const long FlagBit7 = 128L;
    public const long FlagBit8 = 256L;
    public const long FlagBit9 = 512L;
    public const long FlagBit10 = 1024L;

    public ElementFlags()
    {
    }

    }

    /// <summary>
    /// __MOVE copies every field by reference, so a copy shares ClientData, Visualisation and both
    /// elements with its source.
    /// </summary>
    public class ElementContext
    {
    public ClientData2 ClientData;
    public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC Visualisation;
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC PrimaryElement;
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC SecondaryElement;
    public long Status;

    public ElementContext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ClientData = null;
        Visualisation = null;
        PrimaryElement = null;
        SecondaryElement = null;
        Status = 0;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ElementContext __obj = new ElementContext(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        ElementContext _obj = (ElementContext)obj;

        ClientData = _obj.ClientData;
        Visualisation = _obj.Visualisation;
        PrimaryElement = _obj.PrimaryElement;
        SecondaryElement = _obj.SecondaryElement;
        Status = _obj.Status;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }

    /// <summary>
    /// Reference starts null after every reset and is shared, not copied, by __MOVE.
    /// </summary>
    public class ElementReferenceHolder
    {
    public ShortPairState Reference;

    public ElementReferenceHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        Reference = null;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ElementReferenceHolder __obj = new ElementReferenceHolder(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        ElementReferenceHolder _obj = (ElementReferenceHolder)obj;

        Reference = _obj.Reference;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }


    /// <summary>
    /// __MOVE copies the two base colours and IsFilled.
    /// </summary>
    public class OutlinedColorScheme : FilledColorScheme
    {
    public bool IsFilled;

    public OutlinedColorScheme(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        : base(GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public override void __init(IGlobalContext GlobalContext)
    {
        base.__init(GlobalContext);

        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        IsFilled = false;
    }


    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        OutlinedColorScheme __obj = new OutlinedColorScheme(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        OutlinedColorScheme _obj = (OutlinedColorScheme)obj;

        PrimaryColor = _obj.PrimaryColor;
        SecondaryColor = _obj.SecondaryColor;
        IsFilled = _obj.IsFilled;
    }

    /// <summary>
    /// Depends only on IsFilled: one of two constants is rotated right by 2 within 32 bits, then by
    /// 3 more. The colours do not affect the checksum.
    /// </summary>
    public override long __checksum()
    {
        long __result = 0;
        __result += __Rotate.ror((long)((IsFilled) ? 0x10010 : 0x20300), 2, 32);
        __result = __Rotate.ror(__result, 3, 32);
        return __result;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }


    /// <summary>
    /// Wraps a List of entries. Add stores a fresh copy of the entry passed in, while __MOVE shares
    /// the source list's entry objects.
    /// </summary>
    public class ElementList {
    private System.Collections.Generic.List<ListEntry> _vector;
    public ElementList(IGlobalContext GlobalContext)
    {
        _vector = new System.Collections.Generic.List<ListEntry>();
    }

    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
        ElementList __obj = new ElementList(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public void __MOVE(object obj, IGlobalContext GlobalContext)
    {
        ElementList _obj = (ElementList)obj;

                // The target is cleared first, so it ends with exactly the source's entries rather
                // than appending to its own.
                _vector.Clear();
        _vector.AddRange(_obj._vector);
    }

    public int GetCapacity(IGlobalContext GlobalContext)
    {
        // List capacity, which is at least GetCount and grows by List's own rules.
        return _vector.Capacity;
    }

    public int GetCount(IGlobalContext GlobalContext)
    {
        return _vector.Count;
    }

    public long RemoveAt(int index, IGlobalContext GlobalContext)
    {
        // Out-of-range indexes throw ArgumentOutOfRangeException from List, unlike GetAt. Always
        // returns 0.
        _vector.RemoveAt(index);
        return 0;
    }

    public void Clear(IGlobalContext GlobalContext)
    {
        _vector.Clear();
    }

    public long Add(ListEntry entry, IGlobalContext GlobalContext)
    {
        ListEntry __tmp = new ListEntry(GlobalContext);
        // The caller's entry can be changed afterwards without affecting the stored copy, because
        // __MOVE deep-copies Payload.
        __tmp.__MOVE(entry, GlobalContext);
        _vector.Add(__tmp);
        return 0;
    }

    public ListEntry GetAt(int index, IGlobalContext GlobalContext)
    {
       // Returns null for any index outside 0..Count-1 instead of throwing.
       if (index < 0 || index >= _vector.Count) return null; else return _vector[index];
    }


    }

    /// <summary>
    /// Payload is deep-copied by __MOVE, while Owner stays a shared reference.
    /// </summary>
    public class ListEntry {
    public VisuElementData Payload;
    public DialogOutputInfoList Owner;

    public ListEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        Payload = new VisuElementData(GlobalContext);
        Owner = null;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ListEntry __obj = new ListEntry(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        ListEntry _obj = (ListEntry)obj;

        Payload = (VisuElementData)_obj.Payload.__getDeepCopy(GlobalContext);
        Owner = _obj.Owner;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }

    /// <summary>
    /// Same pattern as ListEntry with an ElementDialogState payload: deep-copied payload, shared
    /// Owner.
    /// </summary>
    public class AlternateListEntry {
    public ElementDialogState Payload;
    public DialogOutputInfoList Owner;

    public AlternateListEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        ResetState(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        Payload = new ElementDialogState(GlobalContext);
        Owner = null;
    }

    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __GlobalContext __Global = (__GlobalContext)GlobalContext;
        AlternateListEntry __obj = new AlternateListEntry(GlobalContext);
        __obj.__MOVE(this, GlobalContext);
        return __obj;
    }

    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        AlternateListEntry _obj = (AlternateListEntry)obj;

        Payload = (ElementDialogState)_obj.Payload.__getDeepCopy(GlobalContext);
        Owner = _obj.Owner;
    }

    public virtual bool ResetState(bool FirstInitDone, bool NeedMove, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
        __init(GlobalContext);

        bool __result = false;
        return __result;
    }

    }


}
