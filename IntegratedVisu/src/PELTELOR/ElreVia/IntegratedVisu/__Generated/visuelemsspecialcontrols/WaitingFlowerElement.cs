/*
 * Draws a waiting indicator made of twelve segments placed around the element's midpoint. One
 * highlighted segment moves forward on each refresh, and five more segments trail behind it.
 * AttachVisualisation computes each segment's corners once from Position into StartPoints,
 * EndPoints and SegmentStyles. SetValuesGeneric writes incoming values into the Target fields, and
 * RefreshContent rebuilds the Current fields from them, runs the optional Animation and advances
 * Spinner. PaintContent then draws the frame, all twelve segments through DrawPetals and the
 * moving trail through DrawSegmentRing, while GetUpdateCounter folds tick, spinner, animation and
 * error code into one value.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using Iec = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
  /// <summary>Waiting Flower</summary>
  public class WaitingFlowerElement : PositionedVisualElement, IModelProvider, IVisualElementIECGenericAccess
  {
    /// <summary>
    /// Set through SetErrorState and folded last into the value GetUpdateCounter returns, so the
    /// error code takes part in that value.
    /// </summary>
    protected long errorCode = 0;
    protected string errorText = "???";
    /// <summary>
    /// Colours for the frame in PaintContent; rebuilt from TargetPosition on every RefreshContent.
    /// </summary>
    public ColorValue CurrentPosition;
    /// <summary>
    /// Frame settings read by PaintContent: Mode becomes LineWidth and the look's Version, while
    /// Step and Position decide whether the frame is drawn at all. Rebuilt from TargetGeometry in
    /// RefreshContent.
    /// </summary>
    public ScaleState CurrentGeometry;
    /// <summary>
    /// Taken from TargetSize in RefreshContent and passed as the look's Version for every segment
    /// DrawPetals and DrawSegmentRing draw.
    /// </summary>
    public short CurrentType;
    /// <summary>
    /// Base colour for all segments; RefreshContent sets both of its colours from the ColorValue
    /// field, and the segment shades are derived from its SecondaryColor.
    /// </summary>
    public FilledColorScheme OriginPoint;
    /// <summary>
    /// Twelve anchor points filled by AttachVisualisation; entry i together with EndPoints[i] spans
    /// segment i.
    /// </summary>
    public cmpvisuhandler.VisuPoint[] StartPoints;
    /// <summary>
    /// Second anchor of each segment, paired index by index with StartPoints.
    /// </summary>
    public cmpvisuhandler.VisuPoint[] EndPoints;
    /// <summary>
    /// One four-corner shape per segment, built once from StartPoints and EndPoints and drawn by
    /// DrawPetals and DrawSegmentRing; index 0 to 11 is the same index Spinner.IntValue selects.
    /// </summary>
    public ChildSlots[] SegmentStyles;
    /// <summary>
    /// Wrapping 32-bit counter: GetUpdateCounter adds one while IsEnabled and DrawPetals adds one
    /// per paint, both masking with 4294967295, so 4294967295 + 1 becomes 0.
    /// </summary>
    public long AnimationTick;
    /// <summary>
    /// True until AttachVisualisation has computed the segments from a Position with nonzero Extra1
    /// and Extra2; only __init or __MOVE set it back.
    /// </summary>
    public bool LayoutPending;
    /// <summary>
    /// -1 means no client registration. Initialize sets 0 while Commands is running, and only then
    /// does RefreshContent advance Spinner and GetUpdateCounter include it;
    /// ReleaseClientRegistration resets it to -1.
    /// </summary>
    public int RegistrationIndex;
    /// <summary>
    /// Spinner.IntValue is the index of the highlighted segment, kept within 0 to 11 by the wrap in
    /// RefreshContent.
    /// </summary>
    public SpecialControlState Spinner;
    /// <summary>
    /// Written by SetValuesGeneric and copied into CurrentPosition only in RefreshContent, so new
    /// colours show after the next refresh.
    /// </summary>
    public ColorValue TargetPosition;
    /// <summary>
    /// Written by SetValuesGeneric; RefreshContent turns it into CurrentGeometry, and
    /// GetCompleteSurroundingRect reads it directly.
    /// </summary>
    public ScaleState TargetGeometry;
    /// <summary>
    /// Packed colour that RefreshContent writes, masked to 32 bits, into both OriginPoint colours.
    /// </summary>
    public long ColorValue;
    /// <summary>
    /// Becomes CurrentType on the next RefreshContent.
    /// </summary>
    public short TargetSize;
    /// <summary>
    /// Stays null until CreateAnimationInstances sees one of its ids; when present, RefreshContent
    /// runs it against Toggle and GetUpdateCounter includes its checksum.
    /// </summary>
    public DualElement Animation;
    
    /// <summary>
    /// Activate calls __init, so every field and array exists before the constructor returns;
    /// __getDeepCopy depends on this because __MOVE writes into the existing arrays.
    /// </summary>
    public WaitingFlowerElement(IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      Activate(false, false, GlobalContext);
    }

    /// <summary>
    /// base.__init runs first so inherited fields exist before this class's own are built. Each
    /// array gets twelve slots, and every slot is filled, because __MOVE and the drawing code index
    /// them directly.
    /// </summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      CurrentPosition = new ColorValue(GlobalContext);
      CurrentGeometry = new ScaleState(GlobalContext);
      CurrentType = 0;
      OriginPoint = new FilledColorScheme(GlobalContext);
      StartPoints = Iec.__ArrayCopy.__CREATE_0(new int[]{12}, GlobalContext);
      for(int __idx = 0; __idx < 12; __idx++)
      {
        StartPoints[__idx] = new cmpvisuhandler.VisuPoint(GlobalContext);
      }
      EndPoints = Iec.__ArrayCopy.__CREATE_0(new int[]{12}, GlobalContext);
      for(int __idx = 0; __idx < 12; __idx++)
      {
        EndPoints[__idx] = new cmpvisuhandler.VisuPoint(GlobalContext);
      }
      SegmentStyles = Iec.__ArrayCopy.__CREATE_38(new int[] {12}, GlobalContext);
      for(int __idx = 0; __idx < 12; __idx++)
      {
        SegmentStyles[__idx] = new ChildSlots(GlobalContext);
      }
      AnimationTick = 0;
      // Starting true lets the first AttachVisualisation with a sized Position compute the segment
      // layout.
      LayoutPending = true;
      RegistrationIndex = -1;
      Spinner = new SpecialControlState(GlobalContext);
      TargetPosition = new ColorValue(GlobalContext);
      TargetGeometry = new ScaleState(GlobalContext);
      ColorValue = 4282400832;
      TargetSize = 2;
      Animation = null;
    }
    
    /// <summary>
    /// Builds a new instance, whose constructor already ran __init, then fills it from this one
    /// through __MOVE.
    /// </summary>
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      WaitingFlowerElement __deep = new WaitingFlowerElement(GlobalContext);__deep.__MOVE(this, GlobalContext);
      return (object)__deep;
    }

    /// <summary>
    /// Copies state from obj, which must be a WaitingFlowerElement or the cast throws. Points,
    /// geometry and colour objects go through __getDeepCopy, while Data, Visualisation, Owner,
    /// Spinner and Animation are assigned directly, so both instances hold the same references
    /// there.
    /// </summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      WaitingFlowerElement __tmp = (WaitingFlowerElement)obj;
      Data        		= __tmp.Data        		; 
      Visualisation        		= __tmp.Visualisation        		; 
      Owner        		= __tmp.Owner        		; 
      Toggle        		= (ElementFlags2)__tmp.Toggle.__getDeepCopy(GlobalContext); 
      StaticStateSet        		= __tmp.StaticStateSet        		; 
      IsEnabled        		= __tmp.IsEnabled        		; 
      LineWidth        		= __tmp.LineWidth        		; 
      LastIndex        		= __tmp.LastIndex        		; 
      Position        		= (ShapePoint)__tmp.Position.__getDeepCopy(GlobalContext); 
      Bounds        		= (ChildSlots)__tmp.Bounds.__getDeepCopy(GlobalContext); 
      CurrentPosition        		= (ColorValue)__tmp.CurrentPosition.__getDeepCopy(GlobalContext); 
      CurrentGeometry        		= (ScaleState)__tmp.CurrentGeometry.__getDeepCopy(GlobalContext); 
      CurrentType        		= __tmp.CurrentType        		; 
      OriginPoint        		= (FilledColorScheme)__tmp.OriginPoint.__getDeepCopy(GlobalContext); 
      // The arrays are moved element by element into this instance's own arrays, which must
      // already exist with twelve slots as __init creates them.
      Iec.__ArrayCopy.__MOVE(__tmp.StartPoints, StartPoints, GlobalContext);
      Iec.__ArrayCopy.__MOVE(__tmp.EndPoints, EndPoints, GlobalContext);
      Iec.__ArrayCopy.__MOVE(__tmp.SegmentStyles, SegmentStyles, GlobalContext);
      AnimationTick        		= __tmp.AnimationTick        		; 
      LayoutPending        		= __tmp.LayoutPending        		; 
      RegistrationIndex        		= __tmp.RegistrationIndex        		; 
      Spinner        		= __tmp.Spinner        		; 
      TargetPosition        		= (ColorValue)__tmp.TargetPosition.__getDeepCopy(GlobalContext); 
      TargetGeometry        		= (ScaleState)__tmp.TargetGeometry.__getDeepCopy(GlobalContext); 
      ColorValue        		= __tmp.ColorValue        		; 
      TargetSize        		= __tmp.TargetSize        		; 
      Animation        		= __tmp.Animation        		; 
    }
    
    
    /// <summary>
    /// Applies values keyed by numeric member ids. Keys are looked up as boxed long, and Hashtable
    /// compares keys with Equals, so an int key with the same number does not match. Each key has
    /// its own try, so a failing value, such as 40000 for a short field overflowing
    /// Convert.ToInt16, is dropped while the remaining keys are still applied.
    /// </summary>
    public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    {
      object __member = null;
      
      object obj = null;
      long __n;
      short __s;
      int __i;
      try
      {
        __member = (long)3778683410;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          // A numeric string such as "123" is parsed; a string like "abc" fails TryParse and,
          // because of the !(obj is string) test, never reaches Convert either, so the field keeps
          // its value. Non-string values go through Convert.ToInt64.
          if (obj is string && long.TryParse((string)obj, out __n))
            TargetPosition.PrimaryColor = (long)__n;
          else if (!(obj is string))
            TargetPosition.PrimaryColor = System.Convert.ToInt64(obj);
          } catch { }
        }
        __member = (long)1585622630;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && long.TryParse((string)obj, out __n))
            TargetPosition.SecondaryColor = (long)__n;
          else if (!(obj is string))
            TargetPosition.SecondaryColor = System.Convert.ToInt64(obj);
          } catch { }
        }
        __member = (long)2678395525;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            TargetGeometry.Mode = (short)__s;
          else if (!(obj is string))
            TargetGeometry.Mode = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)1782330054;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            TargetGeometry.Step = (short)__s;
          else if (!(obj is string))
            TargetGeometry.Step = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)2827249010;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            TargetGeometry.Position = (short)__s;
          else if (!(obj is string))
            TargetGeometry.Position = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)3429235417;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && long.TryParse((string)obj, out __n))
            ColorValue = (long)__n;
          else if (!(obj is string))
            ColorValue = System.Convert.ToInt64(obj);
          } catch { }
        }
        __member = (long)1318427025;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            TargetSize = (short)__s;
          else if (!(obj is string))
            TargetSize = System.Convert.ToInt16(obj);
          } catch { }
        }
        // The boolean ids accept only an actual bool and write through Animation, so
        // CreateAnimationInstances must run first with the same table; with Animation still null
        // the write throws and the per-key catch drops the value.
        __member = (long)2880254039;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is bool)
            Animation.Source.IsEnabled = (bool)obj;
          } catch { }
        }
        __member = (long)2496894244;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is bool)
            Animation.Source.IsFocused = (bool)obj;
          } catch { }
        }
        __member = (long)2032199554;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is bool)
            Animation.Source.IsVisible = (bool)obj;
          } catch { }
        }
        __member = (long)684573748;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is bool)
            Animation.Source.IsLocked = (bool)obj;
          } catch { }
        }
        __member = (long)1992176533;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && int.TryParse((string)obj, out __i))
            Animation.ChangeMask = (int)__i;
          else if (!(obj is string))
            Animation.ChangeMask = System.Convert.ToInt32(obj);
          } catch { }
        }
        // The Position ids move and size the element, but AttachVisualisation only lays out
        // segments while LayoutPending is true, so changes made after the first layout do not move
        // the segments.
        __member = (long)1649127785;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            Position.X = (short)__s;
          else if (!(obj is string))
            Position.X = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)357335551;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            Position.Y = (short)__s;
          else if (!(obj is string))
            Position.Y = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)2422045748;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            Position.Extra1 = (short)__s;
          else if (!(obj is string))
            Position.Extra1 = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)2134141914;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            Position.Extra2 = (short)__s;
          else if (!(obj is string))
            Position.Extra2 = System.Convert.ToInt16(obj);
          } catch { }
        }
        __member = (long)3719097617;
        if (values.ContainsKey(__member))
        {
          try {
          obj = values[__member];
          if (obj is string && short.TryParse((string)obj, out __s))
            Position.Extra3 = (short)__s;
          else if (!(obj is string))
            Position.Extra3 = System.Convert.ToInt16(obj);
          } catch { }
        }
      }
      catch (Exception exc)
      {
        // Reached only by exceptions outside the per-key try blocks; for example, a null values
        // table fails on the first ContainsKey and is logged with that first id and a null value.
        Console.WriteLine("Invalid assignment: id = " + __member + ", value = " + obj);
        Console.WriteLine(exc.StackTrace);
      }
    }

    /// <summary>
    /// Creates Animation when any of the five animation ids is present. Every match assigns a new
    /// DualElement, so several matching ids still leave exactly one fresh instance, and an existing
    /// Animation is replaced.
    /// </summary>
    public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      object __member = null;
      
      try {
        __member = (long)2880254039;
        if (values.ContainsKey(__member))
        {Animation = new DualElement(GlobalContext);}
        __member = (long)2496894244;
        if (values.ContainsKey(__member))
        {Animation = new DualElement(GlobalContext);}
        __member = (long)2032199554;
        if (values.ContainsKey(__member))
        {Animation = new DualElement(GlobalContext);}
        __member = (long)684573748;
        if (values.ContainsKey(__member))
        {Animation = new DualElement(GlobalContext);}
        __member = (long)1992176533;
        if (values.ContainsKey(__member))
        {Animation = new DualElement(GlobalContext);}
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.StackTrace);
      }
    }
    
    public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
    {
      object __member = null;
      
      try {
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.StackTrace);
      }
    }

		/// <summary>
		/// Stores the code GetUpdateCounter folds into its result.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			errorCode = dwError;
		}
		
		public void SetErrorText(string stError)
		{
			errorText = stError;
		}
    
    /// <summary>
    /// Resets every field through __init regardless of dtl and baj and always returns false; a
    /// later call therefore discards the layout, the registration index and Animation.
    /// </summary>
    public override bool Activate(bool dtl,bool baj,IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool vc = false;
      return vc;
    }
    
    /// <summary>
    /// Starts from 0 and folds in AnimationTick, then Spinner.IntValue when registered, then the
    /// Animation checksum when present, then errorCode, masking the intermediate results to 32
    /// bits. The tick only advances here while IsEnabled, so a disabled element contributes an
    /// unchanged tick unless DrawPetals has advanced it.
    /// </summary>
    public override long GetUpdateCounter(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      long vc = 0;
      long checksum = 0;
      if (IsEnabled)
      {
        AnimationTick = ((AnimationTick + 1) & 4294967295);
      }
      vc = (__Global.Visuelembase.VisuFctAddChecksum(checksum, ((long)(AnimationTick)), GlobalContext) & 4294967295);
      if ((RegistrationIndex != -1))
      {
        vc = (__Global.Visuelembase.VisuFctAddChecksum(vc, Iec.__ConversionFunctions.DINT_TO_DWORD(Spinner.IntValue), GlobalContext) & 4294967295);
      }
      if ((Animation != __Global.Visuelembase.Constants2.NullObject))
      {
        vc = (__Global.Visuelembase.VisuFctAddChecksum(vc, Animation.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
      }
      vc = __Global.Visuelembase.VisuFctAddChecksum(vc, errorCode, GlobalContext);
      return vc;
    }

    
    /// <summary>
    /// Releases the Pump registration only when baj is false and an index is held; always returns
    /// false.
    /// </summary>
    public virtual bool ReleaseClientRegistration(bool baj,IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      
      if (!baj)
      {
        if ((RegistrationIndex != (-1)))
        {
          __Global.Visuelembase.Commands.Pump.Release((int)(RegistrationIndex), GlobalContext);
          // The index is set back to -1 here, so the element counts as unregistered.
          RegistrationIndex = -1;
        }
      }
      return vc;
    }
    
    
    /// <summary>
    /// Draws three layers onto Data.PaintBuffer, so SetClientData must have run first: the frame
    /// around Bounds, then all twelve segments in the base shade, then the moving trail unless
    /// StaticStateSet is true. The trail has to come after DrawPetals, or the base shade would
    /// paint over it.
    /// </summary>
    public override bool PaintContent(long nb,IGlobalContext GlobalContext)
    {
      bool vc = false;
      RenderTarget __loc_cb = null;
      ElementLook __loc_ff = new ElementLook(GlobalContext);
      FilledColorScheme __loc_nz = new FilledColorScheme(GlobalContext);
      __loc_cb = Data.PaintBuffer;
      // The frame is skipped only when Position is 5 and Step is 1 together; Position 5 with Step
      // 2 still draws it. The colours are masked to 32 bits before drawing.
      if (((CurrentGeometry.Position != 5) | (CurrentGeometry.Step != 1)))
      {
        __loc_ff.Version = CurrentGeometry.Mode;
        __loc_ff.ValueA = (CurrentGeometry.Step & 4294967295);
        __loc_ff.ValueB = (CurrentGeometry.Position & 4294967295);
        __loc_nz.SecondaryColor = (CurrentPosition.SecondaryColor & 4294967295);
        __loc_nz.PrimaryColor = (CurrentPosition.PrimaryColor & 4294967295);
        Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(Bounds), ((short)(1)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
      }
      DrawPetals(GlobalContext);
      if (!StaticStateSet)
      {
        DrawSegmentRing(GlobalContext);
      }
      return vc;
    }

    
    /// <summary>
    /// Returns true when Toggle.IsEnabled is false or Commands is not running.
    /// </summary>
    public override bool ComputeVisibility(long nb,IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      long checksum = 0;
      vc = ((!Toggle.IsEnabled) | !__Global.Visuelembase.Commands.IsRunning);
      return vc;
    }
    
    /// <summary>
    /// Moves the Target values into the fields the drawing reads, runs the optional Animation, and
    /// steps the spinner forward one segment when registered.
    /// </summary>
    public override bool RefreshContent(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      // The Current fields are rebuilt from the Target fields only here, so values set by
      // SetValuesGeneric reach the drawing only after a refresh.
      CurrentPosition = (ColorValue)TargetPosition.__getDeepCopy(GlobalContext);
      CurrentGeometry = (ScaleState)TargetGeometry.__getDeepCopy(GlobalContext);
      CurrentType = TargetSize;
      LineWidth = CurrentGeometry.Mode;
      // Masking with 4294967295 keeps the low 32 bits of the packed colour for both OriginPoint
      // colours.
      OriginPoint.SecondaryColor = (ColorValue & 4294967295);
      OriginPoint.PrimaryColor = (ColorValue & 4294967295);
      // With an Animation, it gets Toggle as its target, is committed, and its target is copied
      // back into Toggle; IsEnabled then becomes the inverse of Toggle.IsEnabled. Without one the
      // element is always enabled.
      if ((Animation != __Global.Visuelembase.Constants2.NullObject))
      {
        Animation.Target = Toggle;
        Animation.Commit(GlobalContext);
        Toggle = (ElementFlags2)Animation.Target.__getDeepCopy(GlobalContext);
        StaticStateSet = false;
        IsEnabled = !Toggle.IsEnabled;
      }
      else
      {
        StaticStateSet = false;
        IsEnabled = true;
      }
      // Advances the highlighted segment only while registered and wraps it: 11 + 1 gives 12,
      // which reaches the limit and becomes 0.
      if ((RegistrationIndex != (-1)))
      {
        Spinner.IntValue = (Spinner.IntValue + 1);
        if ((Spinner.IntValue >= 12))
        {
          Spinner.IntValue = 0;
        }
      }
      return vc;
    }
    
    /// <summary>
    /// Input goes to the base class only while Toggle.IsEnabled is false; otherwise the method
    /// returns false without handling it.
    /// </summary>
    public override bool HandleInput(IVisuStructEvent vk,IGlobalContext GlobalContext)
    {
      bool vc = false;
      if (!Toggle.IsEnabled)
      {
        vc = base.HandleInput(vk, GlobalContext);
      }
      return vc;
    }
    
    /// <summary>
    /// Draws all twelve segments from SegmentStyles in one shade, obtained from AdjustBrightness
    /// with 235 on OriginPoint.SecondaryColor and used for both fill colours. It then advances
    /// AnimationTick by one with the 32-bit wrap.
    /// </summary>
    public virtual bool DrawPetals(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      RenderTarget __loc_cb = null;
      visuelembase.VisualElement __loc_cd = null;
      ElementLook __loc_ff = new ElementLook(GlobalContext);
      FilledColorScheme __loc_nz = new FilledColorScheme(GlobalContext);
      short __loc_st = 0;
      ChildSlots __loc_mr = new ChildSlots(GlobalContext);
      __loc_cb = Data.PaintBuffer;
      __loc_cd = Data.GlobalData.ChartMath;
      __loc_ff.Version = CurrentType;
      __loc_nz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(235)), GlobalContext));
      __loc_nz.PrimaryColor = ((long)(__loc_nz.SecondaryColor));
      __loc_st = 0;
      for (; !(__loc_st > 11);__loc_st++)
      {
        __loc_mr = (ChildSlots)SegmentStyles[__loc_st].__getDeepCopy(GlobalContext);
        // Only segments 4, 5, 10 and 11 get shape argument 4; the 1, 2, 7, 8 branch and the
        // default both pass 3.
        if ((((__loc_st == 1) | (__loc_st == 2) | (__loc_st == 7) | (__loc_st == 8)) || false))
        {
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
        }
        else
        {
          if ((((__loc_st == 4) | (__loc_st == 5) | (__loc_st == 10) | (__loc_st == 11)) || false))
          {
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
          }
          else
          {
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
          }
        }
      }
      AnimationTick = ((AnimationTick + 1) & 4294967295);
      return vc;
    }

    /// <summary>
    /// Stores adv, takes registration index 0 when unregistered while Commands is running, then
    /// lays out the segments through AttachVisualisation.
    /// </summary>
    public override bool Initialize(IVisualisationIEC adv,IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      Visualisation = adv;
      if (((RegistrationIndex == (-1)) & __Global.Visuelembase.Commands.IsRunning))
      {
        RegistrationIndex = 0;
        if ((RegistrationIndex == (-1)))
        {
          __Global.Visuelembase.LogMessage(new Iec.__IecString(75, "Visu.VisuFbWaitingFlower.Initialize: Registering clientspecific data failed"), 0, GlobalContext);
        }
      }
      AttachVisualisation(adv, GlobalContext);
      return vc;
    }
    
    /// <summary>
    /// Writes the four corners of the axis-aligned rectangle spanned by ndu and ndv into mr.Items
    /// in the order (ndv.X, ndu.Y), ndu, (ndu.X, ndv.Y), ndv. For ndu (74,22) and ndv (64,44) that
    /// gives (64,22), (74,22), (74,44), (64,44). mr.Items needs at least four entries.
    /// </summary>
    public virtual bool FillSegmentVertices(cmpvisuhandler.VisuPoint ndu,cmpvisuhandler.VisuPoint ndv,ChildSlots mr,IGlobalContext GlobalContext)
    {
      ndu = (cmpvisuhandler.VisuPoint)ndu.__getDeepCopy(GlobalContext);
      ndv = (cmpvisuhandler.VisuPoint)ndv.__getDeepCopy(GlobalContext);
      bool vc = false;
      mr.Items[0].X = ndv.X;
      mr.Items[0].Y = ndu.Y;
      mr.Items[1] = (cmpvisuhandler.VisuPoint)ndu.__getDeepCopy(GlobalContext);
      mr.Items[2].X = ndu.X;
      mr.Items[2].Y = ndv.Y;
      mr.Items[3] = (cmpvisuhandler.VisuPoint)ndv.__getDeepCopy(GlobalContext);
      return vc;
    }

    
    /// <summary>
    /// Draws six segments: the one at Spinner.IntValue in the unadjusted base colour, then the five
    /// before it. Going back one to five steps, they use AdjustBrightness factors 148, 168, 188,
    /// 203 and 218. Positions below 0 wrap to the end of the ring, and the else branches name the
    /// wrapped segment 11, 10, 9, 8 or 7 directly.
    /// </summary>
    public virtual bool DrawSegmentRing(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      RenderTarget __loc_cb = null;
      visuelembase.VisualElement __loc_cd = null;
      ElementLook __loc_ff = new ElementLook(GlobalContext);
      FilledColorScheme __loc_nz = new FilledColorScheme(GlobalContext);
      FilledColorScheme __loc_oz = new FilledColorScheme(GlobalContext);
      FilledColorScheme __loc_pz = new FilledColorScheme(GlobalContext);
      FilledColorScheme __loc_qz = new FilledColorScheme(GlobalContext);
      FilledColorScheme __loc_rz = new FilledColorScheme(GlobalContext);
      FilledColorScheme __loc_uz = new FilledColorScheme(GlobalContext);
      short __loc_st = 0;
      int __loc_ubnd = 0;
      int __loc_ti = 0;
      ChildSlots __loc_mr = new ChildSlots(GlobalContext);
      __loc_cb = Data.PaintBuffer;
      __loc_cd = Data.GlobalData.ChartMath;
      __loc_ff.Version = CurrentType;
      __loc_nz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(218)), GlobalContext));
      __loc_nz.PrimaryColor = ((long)(__loc_nz.SecondaryColor));
      __loc_oz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(203)), GlobalContext));
      __loc_oz.PrimaryColor = ((long)(__loc_oz.SecondaryColor));
      __loc_pz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(188)), GlobalContext));
      __loc_pz.PrimaryColor = ((long)(__loc_pz.SecondaryColor));
      __loc_qz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(168)), GlobalContext));
      __loc_qz.PrimaryColor = ((long)(__loc_qz.SecondaryColor));
      __loc_rz.SecondaryColor = (uint)(__Global.Visuelembase.AdjustBrightness(OriginPoint.SecondaryColor, ((short)(148)), GlobalContext));
      __loc_rz.PrimaryColor = ((long)(__loc_rz.SecondaryColor));
      __loc_uz.SecondaryColor = (OriginPoint.SecondaryColor & 4294967295);
      __loc_uz.PrimaryColor = (OriginPoint.SecondaryColor & 4294967295);
      // When Commands is not running __loc_ubnd stays 0, so the trail sits at segment 0. Otherwise
      // Spinner.IntValue must be 0 to 11 for the SegmentStyles lookup, which the wrap in
      // RefreshContent keeps.
      if (__Global.Visuelembase.Commands.IsRunning)
      {
        __loc_ubnd = Spinner.IntValue;
      }
      __loc_ti = __loc_ubnd;
      __loc_mr = (ChildSlots)SegmentStyles[__loc_ubnd].__getDeepCopy(GlobalContext);
      // Same shape rule as DrawPetals: argument 4 for segments 4, 5, 10 and 11, otherwise 3.
      switch (__loc_ti)
      {
        case 1:
        case 2:
        case 7:
        case 8:
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_uz, true, Data, __loc_cb, GlobalContext);
          break;
        default:
          switch (__loc_ti)
          {
            case 4:
            case 5:
            case 10:
            case 11:
              Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_uz, true, Data, __loc_cb, GlobalContext);
              break;
            default:
              Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_uz, true, Data, __loc_cb, GlobalContext);
              break;
          }
          break;
      }
      // One step back; for index 0 this wraps to segment 11, drawn with shape 4 as segment 11
      // always is.
      if ((__loc_ubnd > 0))
      {
        __loc_mr = (ChildSlots)SegmentStyles[(__loc_ubnd - 1)].__getDeepCopy(GlobalContext);
        __loc_ti = (__loc_ubnd - 1);
        switch (__loc_ti)
        {
          case 1:
          case 2:
          case 7:
          case 8:
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_rz, true, Data, __loc_cb, GlobalContext);
            break;
          default:
            switch (__loc_ti)
            {
              case 4:
              case 5:
              case 10:
              case 11:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_rz, true, Data, __loc_cb, GlobalContext);
                break;
              default:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_rz, true, Data, __loc_cb, GlobalContext);
                break;
            }
            break;
        }
      }
      else
      {
        __loc_mr = (ChildSlots)SegmentStyles[11].__getDeepCopy(GlobalContext);
        Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_rz, true, Data, __loc_cb, GlobalContext);
      }
      // Two steps back; index 1 wraps to 11 and index 0 to 10.
      if ((__loc_ubnd > 1))
      {
        __loc_mr = (ChildSlots)SegmentStyles[(__loc_ubnd - 2)].__getDeepCopy(GlobalContext);
        __loc_ti = (__loc_ubnd - 2);
        switch (__loc_ti)
        {
          case 1:
          case 2:
          case 7:
          case 8:
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_qz, true, Data, __loc_cb, GlobalContext);
            break;
          default:
            switch (__loc_ti)
            {
              case 4:
              case 5:
              case 10:
              case 11:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_qz, true, Data, __loc_cb, GlobalContext);
                break;
              default:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_qz, true, Data, __loc_cb, GlobalContext);
                break;
            }
            break;
        }
      }
      else
      {
        if ((__loc_ubnd == 1))
        {
          __loc_mr = (ChildSlots)SegmentStyles[11].__getDeepCopy(GlobalContext);
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_qz, true, Data, __loc_cb, GlobalContext);
        }
        else
        {
          __loc_mr = (ChildSlots)SegmentStyles[10].__getDeepCopy(GlobalContext);
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_qz, true, Data, __loc_cb, GlobalContext);
        }
      }
      // Three steps back; 2 wraps to 11, 1 to 10 and 0 to 9, the same as index - 3 + 12.
      if ((__loc_ubnd > 2))
      {
        __loc_mr = (ChildSlots)SegmentStyles[(__loc_ubnd - 3)].__getDeepCopy(GlobalContext);
        __loc_ti = (__loc_ubnd - 3);
        switch (__loc_ti)
        {
          case 1:
          case 2:
          case 7:
          case 8:
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
            break;
          default:
            switch (__loc_ti)
            {
              case 4:
              case 5:
              case 10:
              case 11:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
                break;
              default:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
                break;
            }
            break;
        }
      }
      else
      {
        if ((__loc_ubnd == 2))
        {
          __loc_mr = (ChildSlots)SegmentStyles[11].__getDeepCopy(GlobalContext);
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
        }
        else
        {
          if ((__loc_ubnd == 1))
          {
            __loc_mr = (ChildSlots)SegmentStyles[10].__getDeepCopy(GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
          }
          else
          {
            __loc_mr = (ChildSlots)SegmentStyles[9].__getDeepCopy(GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_pz, true, Data, __loc_cb, GlobalContext);
          }
        }
      }
      // Four steps back; 3 wraps to 11, 2 to 10, 1 to 9 and 0 to 8.
      if ((__loc_ubnd > 3))
      {
        __loc_mr = (ChildSlots)SegmentStyles[(__loc_ubnd - 4)].__getDeepCopy(GlobalContext);
        __loc_ti = (__loc_ubnd - 4);
        switch (__loc_ti)
        {
          case 1:
          case 2:
          case 7:
          case 8:
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
            break;
          default:
            switch (__loc_ti)
            {
              case 4:
              case 5:
              case 10:
              case 11:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
                break;
              default:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
                break;
            }
            break;
        }
      }
      else
      {
        if ((__loc_ubnd == 3))
        {
          __loc_mr = (ChildSlots)SegmentStyles[11].__getDeepCopy(GlobalContext);
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
        }
        else
        {
          if ((__loc_ubnd == 2))
          {
            __loc_mr = (ChildSlots)SegmentStyles[10].__getDeepCopy(GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
          }
          else
          {
            if ((__loc_ubnd == 1))
            {
              __loc_mr = (ChildSlots)SegmentStyles[9].__getDeepCopy(GlobalContext);
              Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
            }
            else
            {
              __loc_mr = (ChildSlots)SegmentStyles[8].__getDeepCopy(GlobalContext);
              Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_oz, true, Data, __loc_cb, GlobalContext);
            }
          }
        }
      }
      // Five steps back. For index 2 the method draws segments 2 in the base colour, then 1, 0,
      // 11, 10 and finally 9 here, each in the next shade.
      if ((__loc_ubnd > 4))
      {
        __loc_mr = (ChildSlots)SegmentStyles[(__loc_ubnd - 5)].__getDeepCopy(GlobalContext);
        __loc_ti = (__loc_ubnd - 5);
        switch (__loc_ti)
        {
          case 1:
          case 2:
          case 7:
          case 8:
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
            break;
          default:
            switch (__loc_ti)
            {
              case 4:
              case 5:
              case 10:
              case 11:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
                break;
              default:
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
                break;
            }
            break;
        }
      }
      else
      {
        if ((__loc_ubnd == 4))
        {
          __loc_mr = (ChildSlots)SegmentStyles[11].__getDeepCopy(GlobalContext);
          Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
        }
        else
        {
          if ((__loc_ubnd == 3))
          {
            __loc_mr = (ChildSlots)SegmentStyles[10].__getDeepCopy(GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(4)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
          }
          else
          {
            if ((__loc_ubnd == 2))
            {
              __loc_mr = (ChildSlots)SegmentStyles[9].__getDeepCopy(GlobalContext);
              Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
            }
            else
            {
              if ((__loc_ubnd == 1))
              {
                __loc_mr = (ChildSlots)SegmentStyles[8].__getDeepCopy(GlobalContext);
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
              }
              else
              {
                __loc_mr = (ChildSlots)SegmentStyles[7].__getDeepCopy(GlobalContext);
                Data.GlobalData.ChartMath.DrawRegionEdges((ChildSlots)(__loc_mr), ((short)(3)), __loc_ff, __loc_nz, true, Data, __loc_cb, GlobalContext);
              }
            }
          }
        }
      }
      return vc;
    }
    
    /// <summary>
    /// Stores qo as Data; it must be a ClientData2 or the cast throws. PaintContent, DrawPetals and
    /// DrawSegmentRing take the paint buffer and chart helper from Data.
    /// </summary>
    public override bool SetClientData(IVisuStructClientData qo,IGlobalContext GlobalContext)
    {
      bool vc = false;
      short ti = 0;
      Data = (ClientData2)qo;
      return vc;
    }
  
  	/// <summary>
  	/// Sets StaticStateSet to false, which keeps DrawSegmentRing running in PaintContent; always
  	/// returns false.
  	/// </summary>
  	public override bool SetStaticState(IGlobalContext GlobalContext)
    {
      bool vc = false;
      StaticStateSet = false;
      return vc;
    }
    
    
    /// <summary>
    /// Converts Position to a region and, unless TargetGeometry.Position is 5, passes negated half
    /// line widths to DeflateRegion. The width is at least 1: Mode 3 gives 1 for the first two
    /// arguments and 2 for the last two, while Mode 0 gives 0 and 1.
    /// </summary>
    public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      IVisuStructSimpleRectangle vc = new VisuRectangle(GlobalContext);
      ChildSlots __loc_mr = new ChildSlots(GlobalContext);
      short __loc_lw = 0;
      short __loc_rw = 0;
      __Global.Visuelembase.ShapeToRectangle(Position, __loc_mr, GlobalContext);
      if ((TargetGeometry.Position != 5))
      {
        __loc_lw = (short)((Math.Max((short)(1), TargetGeometry.Mode) / 2));
        __loc_rw = (short)(((Math.Max((short)(1), TargetGeometry.Mode) + 1) / 2));
        __Global.Visuelembase.DeflateRegion(__loc_mr, ((short)(-__loc_lw)), ((short)(-__loc_lw)), ((short)(-__loc_rw)), ((short)(-__loc_rw)), GlobalContext);
      }
      vc = __Global.Visuelembase.RegionToRect(__loc_mr, GlobalContext);
      return vc;
    }

    public override void Deactivate(IGlobalContext GlobalContext)
    {
    }
    
    
    /// <summary>
    /// Same rectangle as FillSegmentVertices, but the corner order starts at vn: vn, (vo.X, vn.Y),
    /// vo, (vn.X, vo.Y).
    /// </summary>
    public virtual bool FillSegmentVerticesReversed(cmpvisuhandler.VisuPoint vn,cmpvisuhandler.VisuPoint vo,ChildSlots mr,IGlobalContext GlobalContext)
    {
      vn = (cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
      vo = (cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
      bool vc = false;
      mr.Items[0] = (cmpvisuhandler.VisuPoint)vn.__getDeepCopy(GlobalContext);
      mr.Items[1].X = vo.X;
      mr.Items[1].Y = vn.Y;
      mr.Items[2] = (cmpvisuhandler.VisuPoint)vo.__getDeepCopy(GlobalContext);
      mr.Items[3].X = vn.X;
      mr.Items[3].Y = vo.Y;
      return vc;
    }
    
    
    /// <summary>
    /// Wraps the surrounding rectangle in a ControlState with Right and Bottom set to 1.
    /// </summary>
    public virtual ControlState CreateBoundingRect(IGlobalContext GlobalContext)
    {
      ControlState vc = new ControlState(GlobalContext);
      vc.Handler = (VisuRectangle)GetCompleteSurroundingRect(GlobalContext);
      vc.Right = 1;
      vc.Bottom = 1;
      return vc;
    }
    
    /// <summary>
    /// Computes the twelve segments once, while LayoutPending is true and Position has nonzero
    /// Extra1 and Extra2, then clears LayoutPending. All sizes come from the smaller of Extra1 and
    /// Extra2 by integer division. __loc_centerY holds the horizontal midpoint X + Extra1/2 and
    /// __loc_diameter the vertical midpoint Y + Extra2/2.
    /// </summary>
    public override bool AttachVisualisation(IVisualisationIEC adv,IGlobalContext GlobalContext)
    {
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      bool vc = false;
      short __loc_centerX = 0;
      short __loc_centerY = 0;
      short __loc_org_x = 0;
      short __loc_org_y = 0;
      short __loc_ww = 0;
      short __loc_wh = 0;
      short __loc_maxlength = 0;
      short __loc_radius = 0;
      short __loc_diameter = 0;
      if (((LayoutPending & (Position.Extra2 != 0)) & (Position.Extra1 != 0)))
      {
        // Example with X = Y = 0 and Extra1 = Extra2 = 112: __loc_maxlength 112, __loc_wh 14,
        // __loc_ww 18, __loc_org_x and __loc_org_y 8, __loc_centerX 2, both midpoints 56, and
        // __loc_radius 56 - 28 = 28.
        __loc_maxlength = ((Math.Min(Position.Extra2, Position.Extra1)));
        __loc_wh = ((short)((__loc_maxlength / 8)));
        __loc_ww = ((short)((__loc_maxlength / 6)));
        __loc_org_x = ((short)((__loc_maxlength / 14)));
        __loc_org_y = ((short)((__loc_maxlength / 14)));
        __loc_centerX = ((short)((__loc_org_y / 4)));
        __loc_centerY = ((short)((Position.X + (Position.Extra1 / 2))));
        __loc_diameter = ((short)((Position.Y + (Position.Extra2 / 2))));
        __loc_radius = ((short)(((__loc_maxlength / 2) - (2 * __loc_wh))));
        // Segments 0, 3, 6 and 9 are straight bars above, right of, below and left of the
        // midpoint, set by SetRectangleCorners. In the example, segment 0 runs from (56,14) to
        // (56,42) and segment 3 from (98,56) to (70,56).
        StartPoints[0].X = __loc_centerY;
        StartPoints[0].Y = ((short)((__loc_diameter - __loc_radius - __loc_wh)));
        EndPoints[0].X = StartPoints[0].X;
        EndPoints[0].Y = ((short)((StartPoints[0].Y + __loc_radius)));
        __Global.Visuelembase.SetRectangleCorners(StartPoints[0], EndPoints[0], SegmentStyles[0], GlobalContext);
        // The other eight segments sit between the bars, offset by __loc_ww, __loc_org_x,
        // __loc_org_y and __loc_centerX; in the example segment 1 spans (74,22) to (64,44).
        StartPoints[1].X = ((short)((StartPoints[0].X + __loc_ww)));
        StartPoints[1].Y = ((short)((StartPoints[0].Y + __loc_org_x)));
        EndPoints[1].X = ((short)((EndPoints[0].X + __loc_org_y)));
        EndPoints[1].Y = ((short)((EndPoints[0].Y + __loc_centerX)));
        FillSegmentVertices(StartPoints[1], EndPoints[1], SegmentStyles[1], GlobalContext);
        StartPoints[2].X = ((short)(((__loc_centerY + __loc_radius + __loc_wh) - __loc_org_x)));
        StartPoints[2].Y = ((short)((__loc_diameter - __loc_ww)));
        EndPoints[2].X = ((short)(((__loc_centerY + __loc_wh) - __loc_centerX)));
        EndPoints[2].Y = ((short)((__loc_diameter - __loc_org_y)));
        FillSegmentVertices(StartPoints[2], EndPoints[2], SegmentStyles[2], GlobalContext);
        StartPoints[3].X = ((short)(((__loc_centerY + __loc_radius) + __loc_wh)));
        StartPoints[3].Y = ((short)((__loc_diameter)));
        EndPoints[3].X = ((short)((__loc_centerY + __loc_wh)));
        EndPoints[3].Y = ((short)((__loc_diameter)));
        __Global.Visuelembase.SetRectangleCorners(StartPoints[3], EndPoints[3], SegmentStyles[3], GlobalContext);
        StartPoints[4].X = ((short)((StartPoints[3].X - __loc_org_y)));
        StartPoints[4].Y = ((short)((StartPoints[3].Y + __loc_ww)));
        EndPoints[4].X = ((short)(((__loc_centerY + __loc_wh) - __loc_centerX)));
        EndPoints[4].Y = ((short)((EndPoints[3].Y + __loc_org_y)));
        // Segments 4, 5, 10 and 11 use FillSegmentVerticesReversed, with 4 and 5 passing EndPoints
        // first. Segments 7 and 8 pass EndPoints first to FillSegmentVertices. This changes only
        // the corner order, not the rectangle.
        FillSegmentVerticesReversed(EndPoints[4], StartPoints[4], SegmentStyles[4], GlobalContext);
        StartPoints[5].X = ((short)(((__loc_centerY + __loc_ww))));
        StartPoints[5].Y = ((short)((((__loc_diameter + __loc_radius) + __loc_wh) - __loc_org_y)));
        EndPoints[5].X = ((short)((__loc_centerY + __loc_org_x)));
        EndPoints[5].Y = ((short)((((__loc_diameter + __loc_wh) - __loc_centerX))));
        FillSegmentVerticesReversed(EndPoints[5], StartPoints[5], SegmentStyles[5], GlobalContext);
        StartPoints[6].X = __loc_centerY;
        StartPoints[6].Y = ((short)((((__loc_diameter + __loc_radius) + __loc_wh))));
        EndPoints[6].X = StartPoints[6].X;
        EndPoints[6].Y = ((short)((((__loc_diameter + __loc_wh)))));
        __Global.Visuelembase.SetRectangleCorners(StartPoints[6], EndPoints[6], SegmentStyles[6], GlobalContext);
        StartPoints[7].X = ((short)((StartPoints[6].X - __loc_ww)));
        StartPoints[7].Y = ((short)((StartPoints[6].Y - __loc_org_x)));
        EndPoints[7].X = ((short)((EndPoints[6].X - __loc_org_y)));
        EndPoints[7].Y = ((short)((EndPoints[6].Y - __loc_centerX)));
        FillSegmentVertices(EndPoints[7], StartPoints[7], SegmentStyles[7], GlobalContext);
        StartPoints[8].X = ((short)((((__loc_centerY - __loc_radius) - __loc_wh) + __loc_org_x)));
        StartPoints[8].Y = ((short)((__loc_diameter + __loc_ww)));
        EndPoints[8].X = ((short)((__loc_centerY - __loc_wh + __loc_centerX )));
        EndPoints[8].Y = ((short)((__loc_diameter + __loc_org_y)));
        FillSegmentVertices(EndPoints[8], StartPoints[8], SegmentStyles[8], GlobalContext);
        StartPoints[9].X = ((short)((__loc_centerY - __loc_radius - __loc_wh)));
        StartPoints[9].Y = ((short)((__loc_diameter)));
        EndPoints[9].X = ((short)((__loc_centerY - __loc_wh)));
        EndPoints[9].Y = ((short)((__loc_diameter)));
        __Global.Visuelembase.SetRectangleCorners(StartPoints[9], EndPoints[9], SegmentStyles[9], GlobalContext);
        StartPoints[10].X = ((short)((StartPoints[9].X + __loc_org_x)));
        StartPoints[10].Y = ((short)((StartPoints[9].Y - __loc_ww)));
        EndPoints[10].X = ((short)((EndPoints[9].X + __loc_centerX)));
        EndPoints[10].Y = ((short)((EndPoints[9].Y - __loc_org_y)));
        FillSegmentVerticesReversed(StartPoints[10], EndPoints[10], SegmentStyles[10], GlobalContext);
        StartPoints[11].X = ((short)((__loc_centerY - __loc_ww)));
        StartPoints[11].Y = ((short)((((__loc_diameter - __loc_radius - __loc_wh) + __loc_org_x))));
        EndPoints[11].X = ((short)((__loc_centerY - __loc_org_y )));
        EndPoints[11].Y = ((short)(((__loc_diameter - __loc_wh) + __loc_centerX)));
        FillSegmentVerticesReversed(StartPoints[11], EndPoints[11], SegmentStyles[11], GlobalContext);
        // Cleared so later calls, such as another Initialize, keep the computed segments even if
        // Position has changed.
        LayoutPending = false;
      }
      return vc;
    }
    
    
    /// <summary>
    /// Sets bdu to the rectangle whose far corner is inclusive, one less than X + Extra1 and Y +
    /// Extra2: X = 10 with Extra1 = 20 gives corners at X 10 and 29.
    /// </summary>
    public virtual bool DrawRectangle(ShapePoint qk,ChildSlots bdu,IGlobalContext GlobalContext)
    { 
      __GlobalContext __Global = (__GlobalContext)GlobalContext;
      qk = (ShapePoint)qk.__getDeepCopy(GlobalContext);
      bool vc = false;
      cmpvisuhandler.VisuPoint __loc_cn = new cmpvisuhandler.VisuPoint(GlobalContext);
      cmpvisuhandler.VisuPoint __loc_co = new cmpvisuhandler.VisuPoint(GlobalContext);
      __loc_co.X = qk.X;
      __loc_co.Y = qk.Y;
      __loc_cn.X = ((short)((qk.X + qk.Extra1 - 1)));
      __loc_cn.Y = ((short)((qk.Y + qk.Extra2 - 1)));
      __Global.Visuelembase.SetRectangleCorners(__loc_co, __loc_cn, bdu, GlobalContext);
      return vc;
    }
  }
  
}
