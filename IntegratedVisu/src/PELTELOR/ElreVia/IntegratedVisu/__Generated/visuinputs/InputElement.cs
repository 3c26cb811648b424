/*
 * Passes mouse events and element-info requests on to an owning VisuFbInputBase held in Owner2.
 * HandleInput forwards an event only when the element is enabled, has an owner and has a LastIndex
 * of 0 or more. ElementInfo delegates to Visuelembase.HandleElementInfo, which can update
 * LastIndex, and then lets GetElementStatus override the result. ShouldRedraw weighs the Pressed
 * flag against the owner's element info, and ComputeHitMask hands hit testing to
 * LeafFocusSearchStep. Construction runs Activate, which runs __init.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
  public class InputElement: PositionedVisualElement, IElementLayoutHandler
  {
    /// <summary>
    /// Set false by __init; ShouldRedraw can only return true while it is set, and ElementInfo
    /// passes its negation to HandleElementInfo.
    /// </summary>
    public bool Pressed;
    public VisuFbInputBase Owner2;
    public InputElement( IGlobalContext GlobalContext): base(GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Activate(false, false, GlobalContext);
    }
    /// <summary>
    /// The base fields are reset first, then this class's own two fields.
    /// </summary>
    public override void __init( IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Pressed = (bool) false;
      Owner2 = (VisuFbInputBase) null;
    }
    public override object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      InputElement __deepCopy = new InputElement(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    /// <summary>
    /// Toggle, Position and Bounds are deep-copied, while Data, Visualisation, Owner,
    /// StaticStateSet, LineWidth and Owner2 are assigned straight from the source.
    /// </summary>
    public override void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      InputElement __instance = (InputElement) obj;
      Data = __instance.Data;
      Visualisation = __instance.Visualisation;
      Owner = __instance.Owner;
      Toggle = (ElementFlags2) __instance.Toggle.__getDeepCopy(GlobalContext);
      StaticStateSet = __instance.StaticStateSet;
      IsEnabled = (bool) __instance.IsEnabled;
      LineWidth = __instance.LineWidth;
      LastIndex = (int) __instance.LastIndex;
      Position = (ShapePoint) __instance.Position.__getDeepCopy(GlobalContext);
      Bounds = (ChildSlots) __instance.Bounds.__getDeepCopy(GlobalContext);
      Pressed = (bool) __instance.Pressed;
      Owner2 = (VisuFbInputBase) __instance.Owner2;
      return;
    }
    /// <summary>
    /// Both flags are ignored; the only effect is __init, and the result is always false.
    /// </summary>
    public override bool Activate(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    /// <summary>
    /// The copied colour scheme and look replace only the local parameters, which the caller never
    /// sees; the result is always false.
    /// </summary>
    public virtual bool ProcessText(VisualElementState state, FilledColorScheme colorScheme, ElementLook look, short textId, short textFlags, long textValue,  IGlobalContext GlobalContext)
    {
      colorScheme = (FilledColorScheme) colorScheme.__getDeepCopy(GlobalContext);
      look = (ElementLook) look.__getDeepCopy(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    public override bool HandleInput(IVisuStructEvent inputEvent,  IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      bool ext = (bool) false;
      VisuFbInputBase inputBase = Owner2;
      // If any of the three checks fails, including a negative LastIndex, the event is not
      // forwarded and false is returned.
      if ((bool) IsEnabled)
      {
        if ((bool) ((object) Owner2 != (object) __GLOBAL.Visuelembase.Constants2.NullObject))
        {
          if ((bool) (LastIndex >= (int) 0))
          {
            ext = (bool) inputBase.DispatchMouseEvent((VisuEvent) (object) inputEvent, Data, Owner, LastIndex, GlobalContext);
          }
        }
      }
      return (bool) ext;
    }
    public override short ElementInfo(IVisu_StructElementInfo info,  IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      short ext = (short) 0;
      short status = (short) 0;
      IElementInfoProvider2 provider = Owner2;
      // HandleElementInfo may change the index through this wrapper, and the next line copies it back, so
      // LastIndex follows whatever HandleElementInfo settles on.
      IntWrapper indexWrapper = new IntWrapper(LastIndex);
      ShapePoint position = Position;
      // Both flags are passed negated, so an element that is disabled and not pressed passes true,
      // true.
      short result = __GLOBAL.Visuelembase.HandleElementInfo((ElementInfo) (object) info, !(bool) IsEnabled, !(bool) Pressed, provider, this, indexWrapper, position, GlobalContext);
      LastIndex = (int) indexWrapper.value;
      ext = (short) result;
      // When the request is InfoCodeSet.zd the visualisation is attached again after HandleElementInfo has run, so HandleElementInfo
      // sees the element before the attach.
      if (((ElementInfo) (object) info).RequestedInfo == __GLOBAL.Visuelembase.InfoCodeSet.zd)
      {
        AttachVisualisation(Visualisation, GlobalContext);
      }
      status = GetElementStatus((ElementInfo) (object) info, GlobalContext);
      // A status other than InfoCodeSet.aqd overrides HandleElementInfo's result; InfoCodeSet.aqd leaves HandleElementInfo's value in place.
      if (status != __GLOBAL.Visuelembase.InfoCodeSet.aqd)
      {
        ext = (short) status;
      }
      return (short) ext;
    }
    public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState currentState, VisualElementState newState, long flags, long mask, short[] hitValues, IVisualElementIEC element, short x, short y, short index,  IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      long ext = (long) 0;
      // The mask keeps only the low 32 bits, so the returned long is always in 0..4294967295; the
      // mask argument itself is not passed to LeafFocusSearchStep.
      ext = (long) (__GLOBAL.Visuelembase.LeafFocusSearchStep(clientData, currentState, newState, flags, hitValues, element, x, y, index, this, GlobalContext) & 4294967295L);
      return (long) ext;
    }
    /// <summary>
    /// Does nothing.
    /// </summary>
    public override void Deactivate( IGlobalContext GlobalContext)
    {
    }
    public virtual bool ShouldRedraw( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      bool ext = (bool) false;
      VisuFbInputBase inputBase = Owner2;
      // Needs enabled, pressed and an owner. If LastIndex is negative the result is then true
      // without asking the owner; otherwise it is true only when the owner's element info differs
      // from Visuinputs.Fg.ali.
      if ((bool) ((bool) ((bool) IsEnabled & (bool) Pressed) & (bool) ((object) Owner2 != (object) __GLOBAL.Visuelembase.Constants2.NullObject)))
      {
        if ((bool) ((bool) ((object) inputBase != (object) __GLOBAL.Visuelembase.Constants2.NullObject) & (bool) (LastIndex >= (int) 0)))
        {
          ext = (bool) (inputBase.GetElementInfo(Data, Owner, LastIndex, GlobalContext) != __GLOBAL.Visuinputs.Fg.ali);
        }
        else
        {
          ext = (bool) true;
        }
      }
      return (bool) ext;
    }
  }
}
