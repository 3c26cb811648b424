/*
 * Keeps per-item display state for a generated visualisation: a pair of short limits, three state
 * code constants, a base item group and a 256-slot item array. Each class except ElementStates has
 * the same lifecycle: the context-taking constructor calls Reset, Reset calls __init to restore
 * defaults, and __getDeepCopy builds a fresh instance and then pulls the source's values in
 * through __MOVE. ElementGroup declares per-index getters and setters that do nothing, and
 * ElementArray overrides them to read and write fields of its VariableElement entries.
 * VariableElement also maps two variable names onto its Vertical and Horizontal fields for
 * name-based reads and writes.
 */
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
      // The cast throws InvalidCastException when GlobalContext is any IGlobalContext other than
      // __GlobalContext, so every context-taking member in this file needs that concrete type.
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
    /// <summary>
    /// The new instance already holds 1 and 5 from its constructor, and __MOVE then overwrites
    /// both, so a source with Lower 3 and Upper 9 yields a copy with 3 and 9.
    /// </summary>
    public virtual object __getDeepCopy( IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      RangeLimits __deepCopy = new RangeLimits(GlobalContext);
      __deepCopy.__MOVE(this, GlobalContext);
      return __deepCopy;
    }
    /// <summary>
    /// obj must be a RangeLimits; any other type throws InvalidCastException, and null throws
    /// NullReferenceException when its fields are read.
    /// </summary>
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      RangeLimits __instance = (RangeLimits) obj;
      Lower = (short) __instance.Lower;
      Upper = (short) __instance.Upper;
      return;
    }
    /// <summary>
    /// Both flags are ignored. Each call restores 1..5 and returns false.
    /// </summary>
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
  }

  public class ElementStates
  {
    /// <summary>
    /// The constructor does nothing. The constants are reached through the class name, so no
    /// instance is needed.
    /// </summary>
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
    /// <summary>
    /// Left null by __init and never allocated in this class, so callers must assign it before
    /// indexing into it.
    /// </summary>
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
    /// <summary>
    /// Both flags are ignored, and Elements always goes back to null.
    /// </summary>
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
    /// <summary>
    /// Both this method and the ElementArray override ignore clientData.
    /// </summary>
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
    /// <summary>
    /// count is ignored and 0 is returned. ElementArray's override does the same, so the item count
    /// stays fixed at whatever __init created.
    /// </summary>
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
    /// <summary>
    /// Rebuilt by every Reset, so a reference to an old entry taken before a Reset no longer
    /// belongs to this array afterward.
    /// </summary>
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
      // The base step runs first, so Elements is null again each time Entries is rebuilt.
      base.__init(GlobalContext);
      __GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
      int __index;
      // Entries always holds exactly 256 elements, valid indexes 0..255; every accessor below
      // indexes without a range check, so a negative index or one above 255 throws
      // IndexOutOfRangeException.
      Entries = (VariableElement[]) __ArrayCopy.__CREATE_30(new int[1] { 256 }, GlobalContext);
      __index = 0;
      // Each slot gets its own VariableElement, so changing one index never affects another, and
      // every slot starts with Scale 1 and all flags false.
      for (; __index < 256 ; __index += 1)
      {
        Entries[__index] = new VariableElement(GlobalContext);
      }
    }
    /// <summary>
    /// The fresh instance already holds 256 default entries from its constructor. __MOVE then
    /// replaces their values with the source's values.
    /// </summary>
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
    /// <summary>
    /// Rebuilding discards every item's selection, enabled flag, offsets and scale, whatever the
    /// flags say.
    /// </summary>
    public override bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    public override bool GetSelected(short index,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      // For example, SetSelected(3, true) followed by GetSelected(3) returns true, while
      // GetSelected(256) throws before anything is read.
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
      // The value is stored as given, with no clamping, so 0 or a negative scale is kept as it is.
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
      // Enabled is stored per entry and is not checked by any setter here, so a disabled entry can
      // still have its offsets and scale changed.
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
    /// <summary>
    /// count is ignored, and the array keeps exactly 256 entries.
    /// </summary>
    public override int Initialize(short count,  IGlobalContext GlobalContext)
    {
      int ext = (int) 0;
      return (int) ext;
    }
  }
  /// <summary>
  /// Five value fields that can be reached by index through ElementArray or by name through the
  /// IVariableOwner methods below. Only Vertical and Horizontal have names.
  /// </summary>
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
    /// <summary>
    /// Skips __init, so an object built this way has Scale 0 rather than 1 until __MOVE or Reset
    /// sets its fields.
    /// </summary>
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
    /// <summary>
    /// All five fields are value types, so the copy shares nothing with the source and later
    /// changes to either one stay separate.
    /// </summary>
    public virtual void __MOVE(object obj,  IGlobalContext GlobalContext)
    {
      VariableElement __instance = (VariableElement) obj;
      Selected = (bool) __instance.Selected;
      Enabled = (bool) __instance.Enabled;
      Vertical = (float) __instance.Vertical;
      Horizontal = (float) __instance.Horizontal;
      Scale = (float) __instance.Scale;
    }
    /// <summary>
    /// Both flags are ignored. Each call restores the defaults from __init and returns false.
    /// </summary>
    public virtual bool Reset(bool retain, bool copy,  IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool ext = (bool) false;
      return (bool) ext;
    }
    /// <summary>
    /// The match uses string.Equals, so it is exact and case-sensitive. "M_RCURRVERT" returns 0.
    /// The float is widened to double without loss, so a Vertical of 2.5 reads back as 2.5.
    /// </summary>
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
    /// <summary>
    /// stVariable is never read, so every name, including null, returns false.
    /// </summary>
    public bool GetValueAsBoolean(string stVariable,  IGlobalContext GlobalContext)
    {
      bool ext = (bool) false;
      return (bool) ext;
    }
    /// <summary>
    /// Returns null for every name, so a caller that uses the result must handle null.
    /// </summary>
    public string GetValueAsString(string stVariable,  IGlobalContext GlobalContext)
    {
      string ext = (string) null;
      return (string) ext;
    }
    /// <summary>
    /// Uses the same exact, case-sensitive names as GetValueAsDouble. A null name throws
    /// NullReferenceException. For example, writing 3.0 to "m_rcurrhor" makes
    /// GetValueAsDouble("m_rcurrhor") return 3.0.
    /// </summary>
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
    /// <summary>
    /// Every name and value is ignored, so boolean writes never change Selected or Enabled.
    /// </summary>
    public void WriteValueAsBoolean(string stVariable, bool value,  IGlobalContext GlobalContext)
    {
    }
    /// <summary>
    /// Every name and value is ignored. No string state is kept.
    /// </summary>
    public void WriteValueAsString(string stVariable, string value,  IGlobalContext GlobalContext)
    {
    }
  }
}
