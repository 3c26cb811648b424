using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelems;
using _3S.ElreVia.VisuGenerated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class RangeLimits
  {
    public short Lower;
    public short Upper;
    public RangeLimits( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    public virtual void __init( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // Default range is 1..5; the constructor applies these values through Reset.
      Lower = 1;
      Upper = 5;
    }
    public virtual object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      RangeLimits __deepCopy = new RangeLimits(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      RangeLimits __instance = (RangeLimits) obj;
      Lower = (short) __instance.Lower;
      Upper = (short) __instance.Upper;
      return;
    }
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
  }

  public class ElementStates
  {
    public ElementStates()
    {
      return;
    }
    /// <summary>
    /// State codes used as short values: 0 idle, 1 active, 2 finished.
    /// </summary>
    public const short Idle = 0;
    public const short Active = 1;
    public const short Finished = 2;
  }

  public class ElementGroup
  {
    public VariableElement[] Elements;
    public ElementGroup( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    public virtual void __init( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Elements = null;
    }
    public virtual object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      ElementGroup __deepCopy = new ElementGroup(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      ElementGroup __instance = (ElementGroup) obj;
      // The array reference is shared, not copied, so a deep copy and its source hold the same
      // Elements array.
      Elements = (VariableElement[]) __instance.Elements;
      return;
    }
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    /// <summary>
    /// The base group stores no per-item state: getters return false or 0 and setters do nothing;
    /// ElementArray overrides them.
    /// </summary>
    public virtual bool GetSelected(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      return (bool) ext;
    }
    public virtual void SetSelected(short index, bool selected,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual void SetScale(short index, float scale,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual float GetHorizontal(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      return (float) ext;
    }
    public virtual void SetEnabled(short index, bool enabled,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual bool GetEnabled(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      return (bool) ext;
    }
    public virtual void SetVertical(short index, float vertical,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual float GetScale(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      return (float) ext;
    }
    public virtual void SetHorizontal(short index, float horizontal,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual float GetVertical(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      return (float) ext;
    }
    public virtual void SetClientData( ShortWrapper clientData,  IGlobalContext GlobalContext)
    {
      return;
    }
    public virtual bool IsReady(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      return (bool) ext;
    }
    public virtual void Update( IGlobalContext GlobalContext)
    {
    }
    public virtual int Initialize(short count,  IGlobalContext GlobalContext)
    {
      int ext = (int) 0;
      return (int) ext;
    }
  }

  /// <summary>
  /// Group of up to 256 display items kept in Entries; the inherited Elements array is left null by
  /// __init and is not used by the accessors.
  /// </summary>
  public class ElementArray: ElementGroup
  {
    public VariableElement[] Entries;
    public ElementArray( IGlobalContext GlobalContext): base(GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // The base constructor has already called Reset through the virtual override, so this second
      // call builds the 256 entries again from scratch.
      Reset(false, false, GlobalContext);
    }
    public override void __init( IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      int __index;
      // Entries always holds exactly 256 elements, valid indexes 0..255; every accessor below
      // indexes without a range check, so a negative index or one above 255 throws
      // IndexOutOfRangeException.
      Entries = (VariableElement[]) __ArrayCopy.__CREATE_30(new int[1] { 256 }, GlobalContext);
      __index = 0;
      for (; __index < 256 ; __index += 1)
      {
        Entries[__index] = new VariableElement(GlobalContext);
      }
    }
    public override object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      ElementArray __deepCopy = new ElementArray(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public override void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      ElementArray __instance = (ElementArray) obj;
      // Elements is shared by reference, but the entries are copied into this object's own array,
      // which __init has already filled.
      Elements = (VariableElement[]) __instance.Elements;
      __ArrayCopy.__MOVE(__instance.Entries, Entries, GlobalContext);
      return;
    }
    public override bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    public override bool GetSelected(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      ext = (bool) Entries[(int) index].Selected;
      return (bool) ext;
    }
    public override void SetSelected(short index, bool selected,  IGlobalContext GlobalContext)
    {
      Entries[(int) index].Selected = (bool) selected;
      return;
    }
    public override void SetScale(short index, float scale,  IGlobalContext GlobalContext)
    {
      Entries[(int) index].Scale = (float) scale;
      return;
    }
    public override float GetHorizontal(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      ext = (float) Entries[(int) index].Horizontal;
      return (float) ext;
    }
    public override void SetEnabled(short index, bool enabled,  IGlobalContext GlobalContext)
    {
      Entries[(int) index].Enabled = (bool) enabled;
      return;
    }
    public override bool GetEnabled(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      ext = (bool) Entries[(int) index].Enabled;
      return (bool) ext;
    }
    public override void SetVertical(short index, float vertical,  IGlobalContext GlobalContext)
    {
      Entries[(int) index].Vertical = (float) vertical;
      return;
    }
    public override float GetScale(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      ext = (float) Entries[(int) index].Scale;
      return (float) ext;
    }
    public override void SetHorizontal(short index, float horizontal,  IGlobalContext GlobalContext)
    {
      Entries[(int) index].Horizontal = (float) horizontal;
      return;
    }
    public override float GetVertical(short index,  IGlobalContext GlobalContext)
    {
      float ext = 0f;
      ext = (float) Entries[(int) index].Vertical;
      return (float) ext;
    }
    public override void SetClientData( ShortWrapper clientData,  IGlobalContext GlobalContext)
    {
      return;
    }
    public override bool IsReady(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      // Every index is reported ready, including one with no matching entry.
      ext = (bool) true;
      return (bool) ext;
    }
    public override void Update( IGlobalContext GlobalContext)
    {
    }
    public override int Initialize(short count,  IGlobalContext GlobalContext)
    {
      int ext = (int) 0;
      return (int) ext;
    }
  }
  public class VariableElement: IVariableOwner
  {
    public bool Selected;
    public bool Enabled;
    public float Vertical;
    public float Horizontal;
    public float Scale;
    public VariableElement( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Reset(false, false, GlobalContext);
    }
    public VariableElement()
    {
      return;
    }
    public virtual void __init( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      Selected = (bool) false;
      Enabled = (bool) false;
      Vertical = 0f;
      Horizontal = 0f;
      // Scale starts at 1 rather than 0, so a freshly reset item is shown at its natural size.
      Scale = 1f;
    }
    public virtual object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // The parameterless constructor skips __init, and __MOVE then sets all five fields, so the
      // copy matches the source exactly.
      VariableElement __deepCopy = new VariableElement();
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      VariableElement __instance = (VariableElement) obj;
      Selected = (bool) __instance.Selected;
      Enabled = (bool) __instance.Enabled;
      Vertical = (float) __instance.Vertical;
      Horizontal = (float) __instance.Horizontal;
      Scale = (float) __instance.Scale;
    }
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    public double GetValueAsDouble(string stVariable,  IGlobalContext GlobalContext)
    {
      double ext = 0d;
      // Only the names "m_rcurrvert" and "m_rcurrhor" are mapped; any other name returns 0. A null
      // name throws NullReferenceException.
      if (stVariable.Equals("m_rcurrvert"))
      {
        ext = (double) Vertical;
      }
      else
      {
        if (stVariable.Equals("m_rcurrhor"))
        {
          ext = (double) Horizontal;
        }
      }
      return (double) ext;
    }
    public bool GetValueAsBoolean(string stVariable,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      return (bool) ext;
    }
    public string GetValueAsString(string stVariable,  IGlobalContext GlobalContext)
    {
      string ext = (string) null;
      return (string) ext;
    }
    public void WriteValueAsDouble(string stVariable, double value,  IGlobalContext GlobalContext)
    {
      if (stVariable.Equals("m_rcurrvert"))
      {
        // The double is narrowed to float, so precision beyond float is lost; other names are
        // ignored without error.
        Vertical = (float) value;
      }
      else
      {
        if (stVariable.Equals("m_rcurrhor"))
        {
          Horizontal = (float) value;
        }
      }
    }
    public void WriteValueAsBoolean(string stVariable, bool value,  IGlobalContext GlobalContext)
    {
    }
    public void WriteValueAsString(string stVariable, string value,  IGlobalContext GlobalContext)
    {
    }
  }
}

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuinputs
{
  /// <summary>
  /// Input element that forwards pointer events to its owning input block (Owner2) and decides
  /// whether it needs a redraw.
  /// </summary>
  public class InputElement: PositionedVisualElement, IElementLayoutHandler
  {
    public bool Pressed;
    public VisuFbInputBase Owner2;
    public InputElement( IGlobalContext GlobalContext): base(GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      // The constructor runs Activate, which calls __init, so a new element starts not pressed and
      // with a null Owner2.
      Activate(false, false, GlobalContext);
    }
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
    public override void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      InputElement __instance = (InputElement) obj;
      // Data, Visualisation, Owner, StaticStateSet, LineWidth and Owner2 are shared by reference,
      // while Toggle, Position and Bounds get deep copies; a copy and its source therefore share
      // owner and data objects.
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
    public override bool Activate(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    public virtual bool ProcessText(VisualElementState state, FilledColorScheme colorScheme, ElementLook look, short textId, short textFlags, long textValue,  IGlobalContext GlobalContext)
    {
      // The color scheme and look are replaced by deep copies, so nothing written to them here
      // reaches the caller's objects.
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
      if ((bool) IsEnabled)
      {
        // Owner2 is compared by reference against E.yd rather than null, so an input with no owner
        // block is filtered here and never dispatched.
        if ((bool) ((object) Owner2 != (object) __GLOBAL.Visuelembase.E.yd))
        {
          // A negative LastIndex means the element has no slot at its owner, so the event is
          // dropped and false is returned.
          if ((bool) (LastIndex >= (int) 0))
          {
            // The event is cast straight to VisuEvent; an inputEvent of any other runtime type
            // throws InvalidCastException here.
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
      // Dlh may change the index through this wrapper, and the next line copies it back, so
      // LastIndex follows whatever Dlh settles on.
      IntWrapper indexWrapper = new IntWrapper(LastIndex);
      ShapePoint position = Position;
      // Both flags are passed inverted: the call receives "disabled" and "not pressed", not the
      // raw IsEnabled and Pressed values.
      short result = __GLOBAL.Visuelembase.Dlh((ElementInfo) (object) info, !(bool) IsEnabled, !(bool) Pressed, provider, this, indexWrapper, position, GlobalContext);
      LastIndex = (int) indexWrapper.value;
      ext = (short) result;
      // When the request is Cs.zd the visualisation is attached again after Dlh has run, so Dlh
      // sees the element before the attach.
      if (((ElementInfo) (object) info).RequestedInfo == __GLOBAL.Visuelembase.Cs.zd)
      {
        AttachVisualisation(Visualisation, GlobalContext);
      }
      status = GetElementStatus((ElementInfo) (object) info, GlobalContext);
      // A status other than Cs.aqd overrides Dlh's result; Cs.aqd leaves Dlh's value in place.
      if (status != __GLOBAL.Visuelembase.Cs.aqd)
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
      // mask argument itself is not passed to Ctn.
      ext = (long) (__GLOBAL.Visuelembase.Ctn(clientData, currentState, newState, flags, hitValues, element, x, y, index, this, GlobalContext) & 4294967295L);
      return (long) ext;
    }
    public override void Deactivate( IGlobalContext GlobalContext)
    {
    }
    public virtual bool ShouldRedraw( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      bool ext = (bool) false;
      VisuFbInputBase inputBase = Owner2;
      // The outer test requires the element to be enabled, pressed and to have an owner other than
      // the E.yd reference; if any of these fails the result is false and no redraw is requested.
      if ((bool) ((bool) ((bool) IsEnabled & (bool) Pressed) & (bool) ((object) Owner2 != (object) __GLOBAL.Visuelembase.E.yd)))
      {
        // With an owner and a non-negative LastIndex the owner decides: redraw unless
        // GetElementInfo returns Fg.ali. If LastIndex is negative the element redraws
        // unconditionally.
        if ((bool) ((bool) ((object) inputBase != (object) __GLOBAL.Visuelembase.E.yd) & (bool) (LastIndex >= (int) 0)))
        {
          ext = (bool) (inputBase.GetElementInfo(Data, Owner, LastIndex, GlobalContext) != __GLOBAL.Visuelembase.Fg.ali);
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
