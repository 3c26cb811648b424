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
  
  
  public class PointSeries
  {
    
    public RealPosition [] Points;

    public PointSeries(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      this.Reset(false, false, GlobalContext);
    }
    
    /// <summary>
    /// Always builds exactly four corners; the other methods use indexes 0 to 3 and rely on that
    /// count.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      PointSeries _this = this;
      _this.Points = __ArrayCopy.__CREATE_67(new int [] {
                4}, GlobalContext);
      Points[0] = new RealPosition(GlobalContext);
      Points[1] = new RealPosition(GlobalContext);
      Points[2] = new RealPosition(GlobalContext);
      Points[3] = new RealPosition(GlobalContext);
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      PointSeries __deepcopy = new PointSeries(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    /// <summary>
    /// Copies the corner values from the source into this object's own array, so both arrays must
    /// already hold four corners.
    /// </summary>
    public virtual void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      PointSeries __cast = ((PointSeries)(__obj));
      __ArrayCopy.__MOVE(__cast.Points, this.Points, GlobalContext);
    }
    
    /// <summary>
    /// Both flags are ignored. The object is rebuilt to its initial state, and the method always
    /// returns false.
    /// </summary>
    public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    }
    
    public virtual void Finish(IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Each corner's cml becomes the X and its cge becomes the Y of the matching slot, rounded to
    /// an integer by REAL_TO_INT. Slot order follows Points order, 0 to 3.
    /// </summary>
    public virtual ChildSlots ToScaledPoints(IGlobalContext GlobalContext)
    {
      ChildSlots slots = new ChildSlots(GlobalContext);
      slots.Items[0].X = __ConversionFunctions.REAL_TO_INT(Points[0].cml);
      slots.Items[0].Y = __ConversionFunctions.REAL_TO_INT(Points[0].cge);
      slots.Items[1].X = __ConversionFunctions.REAL_TO_INT(Points[1].cml);
      slots.Items[1].Y = __ConversionFunctions.REAL_TO_INT(Points[1].cge);
      slots.Items[2].X = __ConversionFunctions.REAL_TO_INT(Points[2].cml);
      slots.Items[2].Y = __ConversionFunctions.REAL_TO_INT(Points[2].cge);
      slots.Items[3].X = __ConversionFunctions.REAL_TO_INT(Points[3].cml);
      slots.Items[3].Y = __ConversionFunctions.REAL_TO_INT(Points[3].cge);
      return slots;
    }
    
    /// <summary>
    /// Moves all four corners by the same amount, so the shape keeps its size. For example, dx=5
    /// and dy=-2 turn corner (10,10) into (15,8).
    /// </summary>
    public virtual void OffsetPoints(short dx, short dy, IGlobalContext GlobalContext)
    {
      short index = 0;
      for (index = 0; (index <= 3); index = ((short)((index + 1))))
      {
        Points[index].cml = (Points[index].cml + dx);
        Points[index].cge = (Points[index].cge + dy);
      }
    }
    
    /// <summary>
    /// The slots are copied first, so the caller's object is only read. Integer X and Y become the
    /// real cml and cge of each corner.
    /// </summary>
    public virtual void LoadScaledPoints(ChildSlots slots, IGlobalContext GlobalContext)
    {
      slots = ((ChildSlots)(slots.__getDeepCopy(GlobalContext)));
      Points[0].cml = slots.Items[0].X;
      Points[0].cge = slots.Items[0].Y;
      Points[1].cml = slots.Items[1].X;
      Points[1].cge = slots.Items[1].Y;
      Points[2].cml = slots.Items[2].X;
      Points[2].cge = slots.Items[2].Y;
      Points[3].cml = slots.Items[3].X;
      Points[3].cge = slots.Items[3].Y;
    }
    
    /// <summary>
    /// A factor of 0 returns and leaves every corner unchanged. Otherwise each corner is replaced
    /// by the result of ilt, which gets the factor and the target point (x,y). The same target
    /// object is passed for all four corners.
    /// </summary>
    public virtual void BlendToPoint(short x, short y, float factor, IGlobalContext GlobalContext)
    {
      RealPosition xw_point = new RealPosition(GlobalContext);
      short index = 0;
      if ((factor != 0))
      {
        xw_point.cml = x;
        xw_point.cge = y;
        for (index = 0; (index <= 3); index = ((short)((index + 1))))
        {
          RealPosition origPoint = xw_point;
          RealPosition retVar = Points[index].ilt(factor, origPoint, GlobalContext);
          Points[index] = retVar;
        }
      }
    }
  }
  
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
      this.Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      // The colours are held as 32-bit unsigned values in a long; every write below masks them to
      // 32 bits.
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
    
    /// <summary>
    /// Geometry and Style are deep-copied and Text is assigned directly, so a copy shares the same
    /// char array as its source.
    /// </summary>
    public virtual void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      ColoredText __cast = ((ColoredText)(__obj));
      ForeColor = __cast.ForeColor;
      BackColor = __cast.BackColor;
      ColorsSwapped = __cast.ColorsSwapped;
      Hidden = __cast.Hidden;
      Angle = __cast.Angle;
      Text = __cast.Text;
      Geometry = ((ChildSlots)(__cast.Geometry.__getDeepCopy(GlobalContext)));
      Style = ((FontSettings)(__cast.Style.__getDeepCopy(GlobalContext)));
      Flags = __cast.Flags;
    }
    
    /// <summary>
    /// Both flags are ignored. All fields go back to their defaults, and the method always returns
    /// false.
    /// </summary>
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
    
    /// <summary>
    /// This flag decides in Paint whether the filled box under the text is drawn: true means text
    /// only.
    /// </summary>
    public virtual void SetRotationLocked(bool value, IGlobalContext GlobalContext)
    {
      this.Hidden = value;
    }
    
    /// <summary>
    /// colorType 1 sets the foreground and 2 sets the background. Any other value returns and
    /// changes nothing. The stored colour keeps only its low 32 bits.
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
    
    /// <summary>
    /// This flag decides in Paint whether the foreground and background colours trade places.
    /// </summary>
    public virtual void SetEnabledState(bool value, IGlobalContext GlobalContext)
    {
      this.ColorsSwapped = value;
    }
    
    /// <summary>
    /// Sets bits in Flags: the value is ORed in and bits already set stay set. SetOffset is the
    /// matching call that clears bits.
    /// </summary>
    public virtual void SetTimestamp(long value, IGlobalContext GlobalContext)
    {
      this.Flags = ((this.Flags | value) & 4294967295L);
    }
    
    /// <summary>
    /// Draws the box first and the caption second, so the text stays on top. When Hidden is false,
    /// the box is filled with the background colour (or the foreground colour when ColorsSwapped).
    /// When Hidden is true, only the text is drawn. Nothing is drawn when Text or the pen equals
    /// E.yd.
    /// </summary>
    public virtual void Paint(IVisuPaintContext context, bool redraw, IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      VisualElement element = null;
      FontSettings font = new FontSettings(GlobalContext);
      long flags = 0;
      ElementLook look = new ElementLook(GlobalContext);
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      if ((this.Text != __globalcontext.Visuelembase.E.yd))
      {
        element = context.GetPen(GlobalContext);
        if ((element != __globalcontext.Visuelembase.E.yd))
        {
          flags = (this.Flags & 4294967295L);
          if ((this.Angle != 0))
          {
            // A non-zero Angle adds the E.biy bit to this call's flags only. The stored Flags are
            // not changed, so setting Angle back to 0 removes the bit on the next paint.
            flags = ((flags | __globalcontext.Visuelembase.E.biy) & 4294967295L);
          }
          // Paint works on a copy of Style, so setting the colour below never changes the stored
          // font.
          font = ((FontSettings)(this.Style.__getDeepCopy(GlobalContext)));
          if ((this.Hidden == false))
          {
            font.Color = (this.ForeColor & 4294967295L);
            colors.SecondaryColor = (this.BackColor & 4294967295L);
            // ColorsSwapped exchanges the text and fill colours for this paint only; ForeColor and
            // BackColor keep their values.
            if ((this.ColorsSwapped == true))
            {
              font.Color = (this.BackColor & 4294967295L);
              colors.SecondaryColor = (this.ForeColor & 4294967295L);
            }
            // The primary and secondary fill colours are set to the same value, so the box is one
            // solid colour.
            colors.PrimaryColor = (colors.SecondaryColor & 4294967295L);
            look.ValueB = 0;
            look.Version = 1;
            look.ValueA = 0;
            element.DrawRegionEdges(Geometry, 0, look, colors, redraw, context.GetSurface(GlobalContext), context.GetBrush(GlobalContext), GlobalContext);
          }
          else
          {
            // Without the box, only the text colour is picked, and the same swap rule applies.
            font.Color = (this.ForeColor & 4294967295L);
            if ((this.ColorsSwapped == true))
            {
              font.Color = (this.BackColor & 4294967295L);
            }
          }
          // The caption always uses Geometry, so it is placed by the same four corners as the box.
          element.DrawCharText(this.Geometry, font, this.Text, true, flags, redraw, context.GetSurface(GlobalContext), context.GetBrush(GlobalContext), GlobalContext);
        }
      }
    }
    
    /// <summary>
    /// The incoming geometry is copied, so later changes to the caller's object do not move this
    /// caption. Calling SetAngle with the current Angle applies no new angle.
    /// </summary>
    public virtual void SetBaseElement(ChildSlots geometry, IGlobalContext GlobalContext)
    {
      geometry = ((ChildSlots)(geometry.__getDeepCopy(GlobalContext)));
      this.Geometry = ((ChildSlots)(geometry.__getDeepCopy(GlobalContext)));
      this.SetAngle(this.Angle, GlobalContext);
    }
    
    public virtual void Release(IGlobalContext GlobalContext)
    {
    }
    
    /// <summary>
    /// Clears every bit of value from Flags and leaves the other bits as they were, then keeps the
    /// low 32 bits.
    /// </summary>
    public virtual void SetOffset(long value, IGlobalContext GlobalContext)
    {
      this.Flags = ((this.Flags & ~value) & 4294967295L);
    }
    
    /// <summary>
    /// Returns a copy, so changing the result does not move the caption.
    /// </summary>
    public virtual ChildSlots GetBaseElement(IGlobalContext GlobalContext)
    {
      ChildSlots result = new ChildSlots(GlobalContext);
      result = ((ChildSlots)(Geometry.__getDeepCopy(GlobalContext)));
      return result;
    }
  }
  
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
  
  public class DiagramConfigList
  {
    
    private List<IVisuStructPlotDiagramConfig> _vector;

    public DiagramConfigList(IGlobalContext GlobalContext)
    {
      this._vector = new List<IVisuStructPlotDiagramConfig>();
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      DiagramConfigList __deepcopy = new DiagramConfigList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      DiagramConfigList source = ((DiagramConfigList)(__obj));
      this._vector.Clear();
      this._vector.AddRange(source._vector);
    }
    public int GetCapacity(IGlobalContext GlobalContext)
    {
      return _vector.Capacity;
    }
    
    public int GetCount(IGlobalContext GlobalContext)
    {
      return _vector.Count;
    }

    public void Clear(IGlobalContext GlobalContext)
    {
      this._vector.Clear();
    }
    
    /// <summary>
    /// An index at or past the end returns a new default item that is not added to the list.
    /// </summary>
    public IVisuStructPlotDiagramConfig GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      IVisuStructPlotDiagramConfig result = null;
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      else
      {
        result = new PlotDiagramConfig(GlobalContext);
      }
      return result;
    }
    
    public long AddItem(IVisuStructPlotDiagramConfig item, IGlobalContext GlobalContext)
    {
      _vector.Add(item);
      return ((long)(0));
    }
    
    public void SetAt(long Index, IVisuStructPlotDiagramConfig item, IGlobalContext GlobalContext)
    {
      if ((_vector.Count <= Index))
      {
        this.AddItem(item, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = item;
      }
    }
  }
  
  public class PlotConfigList
  {
    
    private List<IVisuStructPlotConfig> _vector;

    public PlotConfigList(IGlobalContext GlobalContext)
    {
      this._vector = new List<IVisuStructPlotConfig>();
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      PlotConfigList __deepcopy = new PlotConfigList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      PlotConfigList source = ((PlotConfigList)(__obj));
      this._vector.Clear();
      this._vector.AddRange(source._vector);
    }
    public int GetCapacity(IGlobalContext GlobalContext)
    {
      return _vector.Capacity;
    }
    
    public int GetCount(IGlobalContext GlobalContext)
    {
      return _vector.Count;
    }

    public void Clear(IGlobalContext GlobalContext)
    {
      this._vector.Clear();
    }
    
    /// <summary>
    /// An index at or past the end returns a new default item that is not added to the list.
    /// </summary>
    public IVisuStructPlotConfig GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      IVisuStructPlotConfig result = null;
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      else
      {
        result = new PlotConfig(GlobalContext);
      }
      return result;
    }
    
    public long AddItem(IVisuStructPlotConfig item, IGlobalContext GlobalContext)
    {
      _vector.Add(item);
      return ((long)(0));
    }
    
    public void SetAt(long Index, IVisuStructPlotConfig item, IGlobalContext GlobalContext)
    {
      if ((_vector.Count <= Index))
      {
        this.AddItem(item, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = item;
      }
    }
  }
  
  public class CursorList
  {
    
    private List<IFCursor> _vector;

    public CursorList(IGlobalContext GlobalContext)
    {
      this._vector = new List<IFCursor>();
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      CursorList __deepcopy = new CursorList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      CursorList source = ((CursorList)(__obj));
      this._vector.Clear();
      this._vector.AddRange(source._vector);
    }
    public int GetCapacity(IGlobalContext GlobalContext)
    {
      return _vector.Capacity;
    }
    
    public int GetCount(IGlobalContext GlobalContext)
    {
      return _vector.Count;
    }

    /// <summary>
    /// Removing an item moves every later item down by one position.
    /// </summary>
    public void RemoveAt(long Nativeindex, IGlobalContext GlobalContext)
    {
      this._vector.RemoveAt(((int)(Nativeindex)));
    }

    public void Clear(IGlobalContext GlobalContext)
    {
      this._vector.Clear();
    }
    
    /// <summary>
    /// An index at or past the end returns a new default cursor that is not added to the list.
    /// </summary>
    public IFCursor GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      IFCursor result = null;
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      else
      {
        result = new PlotCursor(GlobalContext);
      }
      return result;
    }
    
    public long AddItem(IFCursor item, IGlobalContext GlobalContext)
    {
      _vector.Add(item);
      return ((long)(0));
    }
    
    public void SetAt(long Index, IFCursor item, IGlobalContext GlobalContext)
    {
      if ((_vector.Count <= Index))
      {
        this.AddItem(item, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = item;
      }
    }
  }
}
