/*
 * Defines a rotatable text label that draws colored text over an optional background, plus a set
 * of point-kind constants. ColoredText keeps its colors, angle, caption, font, geometry and flag
 * bits in public fields. The setters change those fields, and Paint reads them to draw through the
 * pen taken from the paint context. Construction goes through Reset, which only calls __init, so
 * every instance starts with default values and a null caption. __MOVE copies state from another
 * instance, deep-copying geometry and font.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using _3S.ElreVia.ConvertedIECCode;
  using _3S.ElreVia.IntegratedVisu;
  using _3S.ElreVia.IntegratedVisu.__Generated;
  using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using _3S.ElreVia.VisuInterfaceExtensions;
  using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
  using _3S.ElreVia.VisuInterfaceExtensions.Trace;
  
  
  public class ColoredText : IVisuRotatableText
  {
    
    public long ForeColor;

    public long BackColor;

    public bool ColorsSwapped;

    public bool Hidden;

    public short Angle;

    public char [] Text;

    public FontSettings Style;

    public ChildSlots Geometry;

    public long Flags;

    public ColoredText(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      // Reset ignores both flags and returns false. Because it just re-runs __init, calling it
      // later also restores the default colors, angle, font and geometry.
      this.Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      ForeColor = 4294967295L;
      BackColor = 4278190080L;
      ColorsSwapped = false;
      Hidden = false;
      Angle = 0;
      Style = new FontSettings(GlobalContext);
      Geometry = new ChildSlots(GlobalContext);
      Flags = 0;
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      ColoredText __deepcopy = new ColoredText(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public virtual void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      ColoredText __cast = ((ColoredText)(__obj));
      ForeColor = __cast.ForeColor;
      BackColor = __cast.BackColor;
      ColorsSwapped = __cast.ColorsSwapped;
      Hidden = __cast.Hidden;
      Angle = __cast.Angle;
      // The caption array is shared by reference, not copied, so later edits to its characters
      // show up in both instances.
      Text = __cast.Text;
      Geometry = ((ChildSlots)(__cast.Geometry.__getDeepCopy(GlobalContext)));
      Style = ((FontSettings)(__cast.Style.__getDeepCopy(GlobalContext)));
      Flags = __cast.Flags;
    }
    
    public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    }
    
    public virtual void SetCaption(char [] Text, IGlobalContext GlobalContext)
    {
      this.Text = Text;
    }
    
    public virtual void SetRotationLocked(bool value, IGlobalContext GlobalContext)
    {
      this.Hidden = value;
    }
    
    /// <summary>
    /// A colorType of 2 sets the background, 1 sets the foreground, and any other value is ignored.
    /// Values are masked to 32 bits, so 0x1FF000000 is stored as 0xFF000000.
    /// </summary>
    public virtual void SetColor(short colorType, long color, IGlobalContext GlobalContext)
    {
      if ((colorType == 2))
      {
        BackColor = (color & 4294967295L);
      }
      else
      {
        if ((colorType == 1))
        {
          ForeColor = (color & 4294967295L);
        }
        else
        {
          return;
        }
      }
    }
    
    public virtual void SetAngle(short angle, IGlobalContext GlobalContext)
    {
      this.Angle = angle;
    }
    
    public virtual void SetEnabledState(bool value, IGlobalContext GlobalContext)
    {
      this.ColorsSwapped = value;
    }
    
    public virtual void SetTimestamp(long value, IGlobalContext GlobalContext)
    {
      // This ORs the given bits into Flags, and SetOffset clears them again. For example, Flags
      // 0x1 with value 0x4 gives 0x5, and SetOffset(0x1) then leaves 0x4.
      this.Flags = ((this.Flags | value) & 4294967295L);
    }
    
    public virtual void Paint(IVisuPaintContext context, bool redraw, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      VisualElement element = null;
      FontSettings font = new FontSettings(GlobalContext);
      long flags = 0;
      ElementLook look = new ElementLook(GlobalContext);
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      // Nothing is drawn unless both the caption and the pen differ from E.yd.
      if ((this.Text != __globalcontext.Visuelembase.E.yd))
      {
        element = context.GetPen(GlobalContext);
        if ((element != __globalcontext.Visuelembase.E.yd))
        {
          flags = (this.Flags & 4294967295L);
          if ((this.Angle != 0))
          {
            // A non-zero angle adds the E.biy bit only to the local flags passed to DrawCharText.
            // The Flags field itself is left unchanged.
            flags = ((flags | __globalcontext.Visuelembase.E.biy) & 4294967295L);
          }
          // The font is drawn from a copy, so the color set below never changes Style.
          font = ((FontSettings)(this.Style.__getDeepCopy(GlobalContext)));
          if ((this.Hidden == false))
          {
            font.Color = (this.ForeColor & 4294967295L);
            colors.SecondaryColor = (this.BackColor & 4294967295L);
            // When ColorsSwapped is true, text and background trade colors. For example, fore A
            // and back B draw text in B on a region of A.
            if ((this.ColorsSwapped == true))
            {
              font.Color = (this.BackColor & 4294967295L);
              colors.SecondaryColor = (this.ForeColor & 4294967295L);
            }
            // Both region colors are set to the same value before the region edges are drawn.
            colors.PrimaryColor = (colors.SecondaryColor & 4294967295L);
            look.ValueB = 0;
            look.Version = 1;
            look.ValueA = 0;
            element.DrawRegionEdges(Geometry, 0, look, colors, redraw, context.GetSurface(GlobalContext), context.GetBrush(GlobalContext), GlobalContext);
          }
          else
          {
            // When Hidden is true, no background region is drawn; only the text color is chosen,
            // still honoring the swap.
            font.Color = (this.ForeColor & 4294967295L);
            if ((this.ColorsSwapped == true))
            {
              font.Color = (this.BackColor & 4294967295L);
            }
          }
          // The text is drawn after the region, so it lands on top of the background.
          element.DrawCharText(this.Geometry, font, this.Text, true, flags, redraw, context.GetSurface(GlobalContext), context.GetBrush(GlobalContext), GlobalContext);
        }
      }
    }
    
    public virtual void SetBaseElement(ChildSlots geometry, IGlobalContext GlobalContext)
    {
      // The caller's object is never stored; Geometry receives its own copy. SetAngle is then
      // called with the current angle, which leaves Angle unchanged.
      geometry = ((ChildSlots)(geometry.__getDeepCopy(GlobalContext)));
      this.Geometry = ((ChildSlots)(geometry.__getDeepCopy(GlobalContext)));
      this.SetAngle(this.Angle, GlobalContext);
    }
    
    public virtual void Release(IGlobalContext GlobalContext)
    {
    }
    
    public virtual void SetOffset(long value, IGlobalContext GlobalContext)
    {
      this.Flags = ((this.Flags & ~value) & 4294967295L);
    }
    
    public virtual ChildSlots GetBaseElement(IGlobalContext GlobalContext)
    {
      ChildSlots result = new ChildSlots(GlobalContext);
      // The caller gets a copy, so changes to it do not reach Geometry.
      result = ((ChildSlots)(Geometry.__getDeepCopy(GlobalContext)));
      return result;
    }
  }
  
  /// <summary>
  /// Point kinds are numbered 0 for none through 4, as short constants.
  /// </summary>
  public class PointKind
  {
    
    public const short None = 0;

    public const short Primary = 1;

    public const short Secondary = 2;

    public const short Tertiary = 3;

    public const short Quaternary = 4;

    public PointKind()
    {
    }
  }
  
  
  
}
