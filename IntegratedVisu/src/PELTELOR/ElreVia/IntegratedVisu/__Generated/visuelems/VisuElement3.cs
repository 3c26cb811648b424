/*
 * A group element that holds one ElementLayer2 part, a small paint list, a focus-tracking
 * FlagElement and a slot index, and passes painting, input, initialization and child updates on to
 * GroupElement. The constructor calls Activate, which calls __init, so each new instance starts
 * with fresh parts, no observer and SlotIndex at -1. __getDeepCopy builds a fresh instance and
 * then overwrites it through __MOVE, which clones some fields and shares the rest with the source.
 * Paint compares the toggle's focus state with the last one seen and, on a change, adds bit 16 to
 * the flags before the base paint. ReleaseSlot returns a held slot to the global pump.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	  public class VisuElement3 : GroupElement, IActivator, ILongProvider, ISubscriber, IAlphaSettable 
    {
		  /// <summary>
		  /// After __init, MainPartRef points at this same object; after __MOVE, MainPart is a
		  /// clone but MainPartRef still points at the source's part, so the two no longer match.
		  /// </summary>
		  public ElementLayer2 MainPart;
	    public IPaintable MainPartRef;
	    public IObserver Owner3;
	    public IPaintable[] PartList;
      /// <summary>
      /// Holds LastFocused, which Paint compares against Toggle.IsFocused to detect a focus change
      /// between paints.
      /// </summary>
      public FlagElement State;
      /// <summary>
      /// -1 means no slot is held; ReleaseSlot only calls the pump when the value differs from -1.
      /// </summary>
      public int SlotIndex;

	    public VisuElement3(IGlobalContext GlobalContext)
	    : base( GlobalContext )
	    {
		    __GlobalContext __global 
			    = (__GlobalContext)GlobalContext;
		    // Activate runs __init, so all field setup happens here; both flags are passed as
		    // false and Activate ignores them.
		    Activate(false,false,GlobalContext);
	    }

	    public override void __init(
		    IGlobalContext __GLOBAL)
	    {
		    base.__init(__GLOBAL);
		    __GlobalContext __global 
			    = (__GlobalContext)__GLOBAL;
		    MainPart = new ElementLayer2(__GLOBAL);
		    MainPartRef = MainPart;
		    Owner3 = null;
		    // PartList is sized by the dimension array { 1 }.
		    PartList =     __ArrayCopy.__CREATE_34(
			    new int[1] { 1 }
			    ,__GLOBAL);
            State = new FlagElement(__GLOBAL);
            SlotIndex = -1;
	    }

	    public override object __getDeepCopy(
		    IGlobalContext __GLOBAL)
	    {
		    __GlobalContext __global 
			    = (__GlobalContext)__GLOBAL;
		    VisuElement3 __obj =
			    new VisuElement3(__GLOBAL);
		    // __MOVE overwrites the fields the constructor just set up, so the returned object
		    // mirrors this one.
		    __obj.__MOVE(this,__GLOBAL);
		    return __obj;
	    }

	    public override void __MOVE(object obj, IGlobalContext __GLOBAL)
	    { 
		    VisuElement3 __obj 
			    = (VisuElement3)obj;
		    // Fields copied by plain assignment, such as Data, Owner and MainPartRef, are
		    // shared with the source. Only the fields cloned through __getDeepCopy become
		    // independent copies.
		    Data = __obj.Data;
		    Visualisation = __obj.Visualisation;
		    Owner = __obj.Owner;
		    Toggle 
			    = (ElementFlags2)__obj.Toggle.__getDeepCopy(__GLOBAL);
		    ChildElements 
			    = (VisualElementSet)__obj.ChildElements.__getDeepCopy(__GLOBAL);
		    ScrollOffset 
			    = (cmpvisuhandler.VisuPoint)__obj.ScrollOffset.__getDeepCopy(__GLOBAL);
		    TextState 
			    = (ElementTexts)__obj.TextState.__getDeepCopy(__GLOBAL);
		    LastHidden = __obj.LastHidden;
		    IsStatic = __obj.IsStatic;
		    HasScrolled = __obj.HasScrolled;
		    SelectedIndex = __obj.SelectedIndex;
		    VisibilityTable = __obj.VisibilityTable;
		    HasVisibilityTable = __obj.HasVisibilityTable;
		    PaintFirst = __obj.PaintFirst;
		    LayerOrder = __obj.LayerOrder;
		    HasLayerOrder = __obj.HasLayerOrder;
		    OffsetX = __obj.OffsetX;
		    OffsetY = __obj.OffsetY;
		    RenderCache = __obj.RenderCache;
		    IsEnabled = __obj.IsEnabled;
		    HasFocusFrame = __obj.HasFocusFrame;
		    DisplayMode = __obj.DisplayMode;
		    Placement 
			    = (ShapePoint)__obj.Placement.__getDeepCopy(__GLOBAL);
		    OffsetVector 
			    = (cmpvisuhandler.VisuPoint)__obj.OffsetVector.__getDeepCopy(__GLOBAL);
		    Colors 
			    = (ColorMasks)__obj.Colors.__getDeepCopy(__GLOBAL);
		    Geometry 
			    = (PlayState)__obj.Geometry.__getDeepCopy(__GLOBAL);
		    PrimaryText = __obj.PrimaryText;
		    SecondaryText = __obj.SecondaryText;
		    CaptionInfo 
			    = (visuelembase.ElementTexts)__obj.CaptionInfo.__getDeepCopy(__GLOBAL);
		    Metrics = __obj.Metrics;
		    PositionAnimation = __obj.PositionAnimation;
		    ColorAnimation = __obj.ColorAnimation;
		    Tooltip = __obj.Tooltip;
		    LabelData = __obj.LabelData;
		    ValueBinding = __obj.ValueBinding;
		    TimedAnimation = __obj.TimedAnimation;
		    EventDispatch = __obj.EventDispatch;
		    StateHandler = __obj.StateHandler;
		    InputHandler = __obj.InputHandler;
		    Bounds 
			    = (ChildSlots)__obj.Bounds.__getDeepCopy(__GLOBAL);
		    LastChecksum = __obj.LastChecksum;
		    LayoutState 
			    = (ElementLayer)__obj.LayoutState.__getDeepCopy(__GLOBAL);
		    MainPart 
			    = (ElementLayer2)__obj.MainPart.__getDeepCopy(__GLOBAL);
		    MainPartRef = __obj.MainPartRef;
		    Owner3 = __obj.Owner3;
		    // The PartList field is not reassigned; this instance's array is passed as the
		    // destination for the source's entries.
		    __ArrayCopy.__MOVE(__obj.PartList,PartList
			    ,__GLOBAL);
            // State is cloned, so LastFocused tracking in the copy is independent of the source.
            State = (FlagElement)__obj.State.__getDeepCopy(__GLOBAL);
            SlotIndex = __obj.SlotIndex;
	    }

	    public override bool Activate(
		    bool initRetains,bool inCopyCode
		    ,IGlobalContext __GLOBAL)
	    {
		    // Activate always returns false, whatever the flags.
		    __init(__GLOBAL);
		    bool Activate = false;
		    return Activate;
	    }

	    public override cmpvisuhandler.VisuPoint ComputeMaxOffset(
		    IGlobalContext __GLOBAL)
	    {
		    cmpvisuhandler.VisuPoint ComputeMaxOffset = new cmpvisuhandler.VisuPoint(__GLOBAL);
		    VisuRectangle __et = new VisuRectangle(__GLOBAL);
		    // The result is whatever the base computes.
		    ComputeMaxOffset = base.ComputeMaxOffset(__GLOBAL);
		    return ComputeMaxOffset;
	    }

	    public override bool UpdateChildren(
		    IGlobalContext __GLOBAL)
	    {
		    bool UpdateChildren = false;
		    UpdateChildren = base.UpdateChildren(__GLOBAL);
		    return UpdateChildren;
	    }

	    public override bool PaintFocusFrame(
		    RenderTarget target,ElementLook look
		    ,FilledColorScheme scheme
		    ,IGlobalContext __GLOBAL)
	    {
		    // The arguments are cloned, and the method returns false without painting a focus
		    // frame.
		    look = (ElementLook)look.__getDeepCopy(__GLOBAL);
		    scheme = (FilledColorScheme)scheme.__getDeepCopy(__GLOBAL);
		    bool PaintFocusFrame = false;
		    return PaintFocusFrame;
	    }

	    public virtual bool ReleaseSlot(
		    bool inCopyCode
		    ,IGlobalContext __GLOBAL)
	    {
		    __GlobalContext __global 
			    = (__GlobalContext)__GLOBAL;
		    bool ReleaseSlot = false;
		    // When inCopyCode is true, nothing is released and SlotIndex keeps its value.
		    if(!inCopyCode)
		    {
			    if(!(
					    SlotIndex == -1))
			    {
				    __global.Visuelembase.Commands.Pump.Release(
					    SlotIndex
					    ,__GLOBAL);
				    // After release SlotIndex becomes -1 again, so a second call releases nothing.
				    SlotIndex = -1;
			    }
		    }
		    return ReleaseSlot;
	    }

	    public virtual short GetElementIndex(
		    IGlobalContext __GLOBAL)
	    {
		    short GetElementIndex = 0;
		    short GetElementIndex_ret = 0;
		    GetElementIndex_ret 
			    = __ConversionFunctions.
DWORD_TO_INT(LayoutState.Offset);
		    GetElementIndex = GetElementIndex_ret;
		    return GetElementIndex;
	    }

	    public virtual bool IsActive5(
		    IGlobalContext __GLOBAL)
	    {
		    bool IsActive5 = false;
		    bool IsActive5_ret = false;
		    IsActive5_ret 
			    = IsEnabled;
		    IsActive5 = IsActive5_ret;
		    return IsActive5;
	    }

	    public override bool Paint(
		    long flags
		    ,IGlobalContext __GLOBAL)
	    {
		    __GlobalContext __global 
			    = (__GlobalContext)__GLOBAL;
		    bool Paint = false;
		    // The bit is added only when PaintsDynamic accepts the flags and focus changed; for
		    // example, flags 1 with a new focus state become (1 | 16) & 4294967295 = 17.
		    if(__global.Visuelembase.PaintsDynamic(
				    flags,__GLOBAL) && State.LastFocused != 
			    Toggle.IsFocused)
		    {
			    flags = (flags | 16) & 
				    4294967295;
			    // Recording the focus state here means a later paint with the same focus leaves
			    // the flags unchanged.
			    State.LastFocused = Toggle.IsFocused;
		    }
		    Paint = base.Paint(flags
			    ,__GLOBAL);
		    return Paint;
	    }

	    public virtual long GetStateBits(
		    IGlobalContext __GLOBAL)
	    {
		    long GetStateBits = 0L;
		    long GetStateBits_ret = 0L;
		    // The mask keeps the low 32 bits; for example, 0x100000005 becomes 5. The second mask
		    // below cannot change the value again.
		    GetStateBits_ret 
			    = LastChecksum & 
			    4294967295;
		    GetStateBits = GetStateBits_ret & 
			    4294967295;
		    return GetStateBits;
	    }

	    public virtual short GetStateCode(
		    IGlobalContext __GLOBAL)
	    {
		    short GetStateCode = 0;
		    short GetStateCode_ret = 0;
		    // Returns the focus value as the state code.
		    GetStateCode_ret 
			    = GetFocusValue(__GLOBAL);
		    GetStateCode = GetStateCode_ret;
		    return GetStateCode;
	    }

	    public override bool PaintChildren(
		    long flags
		    ,IGlobalContext __GLOBAL)
	    {
		    bool PaintChildren = false;
		    short i = 0;
		    PaintChildren = base.PaintChildren(flags,__GLOBAL);
		    return PaintChildren;
	    }

	    public virtual void Subscribe(
		    IObserver observer
		    ,IGlobalContext __GLOBAL)
	    {
		    // Each call replaces the previous observer; passing null clears it.
		    Owner3 = observer;
	    }

	    public override bool Initialize(
		    IVisualisationIEC visualisation
		    ,IGlobalContext __GLOBAL)
	    {
		    bool Initialize = false;
		    short i = 0;
		    Initialize = base.Initialize(
			    visualisation,__GLOBAL);
		    return Initialize;
	    }

	    public override bool ProcessInputEvent(
		    VisuEvent visuEvent
		    ,IGlobalContext __GLOBAL)
	    {
		    bool ProcessInputEvent = false;
		    short i = 0;
		    ProcessInputEvent = base.ProcessInputEvent(visuEvent,__GLOBAL);
		    return ProcessInputEvent;
	    }

	    public override bool SetClientData(
		    IVisuStructClientData clientData
		    ,IGlobalContext __GLOBAL)
	    {
		    bool SetClientData = false;
		    short i = 0;
		    SetClientData = base.SetClientData(
			    (IVisuStructClientData)
			    (ClientData2)clientData,
			    __GLOBAL);
		    return SetClientData;
	    }

	    /// <summary>
	    /// Deactivate does nothing, so a held SlotIndex stays held until ReleaseSlot is called.
	    /// </summary>
	    public override void Deactivate(
		    IGlobalContext __GLOBAL)
	    {
	    }

	    public override short ElementInfo(
		    IVisu_StructElementInfo info
		    ,IGlobalContext __GLOBAL)
	    {
		    short ElementInfo = 0;
		    ElementInfo = base.ElementInfo(
			    (IVisu_StructElementInfo)
			    (visuelembase.ElementInfo)info,
			    __GLOBAL);
		    return ElementInfo;
	    }

	    public override bool DrawText(
		    char[] text
		    ,RenderTarget target
		    ,IGlobalContext __GLOBAL)
	    {
		    __GlobalContext __global 
			    = (__GlobalContext)__GLOBAL;
		    bool DrawText = false;
		    ChildSlots k = new ChildSlots(__GLOBAL);
		    TextStyle l = new TextStyle(__GLOBAL);
		    // Drawing works on a clone of Bounds, so the element's own Bounds are not changed by
		    // the text call.
		    k = (ChildSlots)Bounds
			    .__getDeepCopy(__GLOBAL);
		    // l is filled from Metrics and ValueBinding; its Font, Style, Size and Alignment are
		    // read in the next call.
		    __global.Visuelembase.ResolveTextStyle(
			    Metrics,ValueBinding,l
			    ,__GLOBAL);
		    Data.GlobalData.ChartMath.DrawCharText(k,l.Font
			    ,text,__global.Visuelembase.Commands.IsPaused
			    ,l.Style | l.Size 
			    | l.Alignment,true
			    ,Data,target,__GLOBAL);
		    // Returns false regardless of what DrawCharText did.
		    return DrawText;
	    }

	    public virtual void SetAlpha(
		    long flags
		    ,IGlobalContext __GLOBAL)
	    {
		    // Forwards the flags unchanged to the base primary-layer paint.
		    base.PaintPrimaryLayer(flags,__GLOBAL);
	    }

	}

}
