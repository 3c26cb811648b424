#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
    
    
    public class AnalogClock : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Error code set by SetErrorState. Any nonzero value is mixed into the update counter, so
        /// a change forces a repaint. Paint draws the error frame when this is nonzero, bit 31 is
        /// clear and bit 1 of the paint flags is set.
        /// </summary>
        protected long errorState = 0L;
        
        /// <summary>
        /// Text shown inside the error frame. It stays three question marks until SetErrorText
        /// replaces it.
        /// </summary>
        protected string errorText = "???";
        
        /// <summary>
        /// The time the hands show. Update replaces or overwrites it every cycle. When the system
        /// clock is the source, GetUpdateCounter uses its Second field, so the element asks for a
        /// repaint once per second.
        /// </summary>
        public SystemTimeDateValues currentTime;
        
        public SystemTimeDateValues previousTime;
        
        /// <summary>
        /// Background image id, resolved by GetImageId during Initialize. Paint draws the image
        /// only when this string is non-empty and the frame option is off.
        /// </summary>
        public __IecString imageId;
        
        public long borderColor;
        
        /// <summary>
        /// Initialize sets SecondaryColor on all four colour schemes from the style or from
        /// settings. It copies PrimaryColor only for draw style 1, so in style 0 the primary colour
        /// keeps the value it had before.
        /// </summary>
        public FilledColorScheme secondHandColors;
        
        public FilledColorScheme minuteHandColors;
        
        public FilledColorScheme hourHandColors;
        
        public FilledColorScheme centerColors;
        
        /// <summary>
        /// Font for the hour numbers. Initialize replaces this object with the style font when
        /// colorSource is 0, or with a deep copy of settings.Value.Element otherwise. Its Height
        /// also sizes each number box in GetNumberRect.
        /// </summary>
        public FontSettings numberFont;
        
        /// <summary>
        /// Flags for the background image, chosen by scaleMode in Initialize with one mask for mode
        /// 0 and another for mode 1. Paint adds one more constant when it draws the image.
        /// </summary>
        public long imageFlags;
        
        /// <summary>
        /// Current bounding boxes of the three hands. UpdateHandRect refreshes each one right after
        /// that hand is drawn.
        /// </summary>
        public VisuRectangle hourHandRect;
        
        public VisuRectangle minuteHandRect;
        
        public VisuRectangle secondHandRect;
        
        /// <summary>
        /// Each holds the previous box of its hand. It is replaced only when the hand's box
        /// actually changes, so HandsAreaChanged can give the canvas both the old and the new area.
        /// </summary>
        public VisuRectangle hourHandOldRect;
        
        public VisuRectangle minuteHandOldRect;
        
        public VisuRectangle secondHandOldRect;
        
        /// <summary>
        /// When set, every tick or marker is first drawn two units wider in a darker colour, and
        /// the normal mark is drawn on top. Initialize starts from settings.Border.IsRounded and
        /// lets the ElementClock3DLines style override it.
        /// </summary>
        public bool drawShadow;
        
        /// <summary>
        /// Guards the one-time UpdatePivot call made in the first Update. __init clears it, and
        /// Update sets it.
        /// </summary>
        public bool initialized;
        
        /// <summary>
        /// Makes Paint use DrawScaleFloat instead of DrawScale. Initialize sets it when the feature
        /// flag setting has the bit with value 4.
        /// </summary>
        public bool useFloatDrawing;
        
        /// <summary>
        /// Percentage by which the tick circle is pulled in from the dial edge. The tick radius is
        /// half the smaller side times (100 - scaleInset) / 100, in whole numbers.
        /// </summary>
        public short scaleInset;
        
        /// <summary>
        /// The same kind of pull-in for the number circle, used by GetNumberRect. It is computed as
        /// (100 - numberInset) / 100 of half the smaller side.
        /// </summary>
        public short numberInset;
        
        /// <summary>
        /// Global hand size factor in percent. Each hand's length is the radius times its own
        /// percentage times this factor divided by 100. A value of zero or less makes DrawHands
        /// skip all three hands.
        /// </summary>
        public short handLengthPercent;
        
        /// <summary>
        /// Per-hand length percentages of the dial radius. __init sets them to 40, 60 and 80 for
        /// hour, minute and second, and nothing shown here changes them.
        /// </summary>
        public short hourHandLength;
        
        public short minuteHandLength;
        
        public short secondHandLength;
        
        /// <summary>
        /// Two squares around the dial centre, built by UpdatePivot with corners in the order
        /// top-left, top-right, bottom-right, bottom-left. Both go to the hand painter, and
        /// pivotOuter also seeds every hand box in UpdateHandRect.
        /// </summary>
        public ChildSlots pivotInner;
        
        public ChildSlots pivotOuter;
        
        /// <summary>
        /// Dial centre in local coordinates, half the clock size on each axis. UpdatePivot sets it,
        /// and every DrawHand call passes it to the painter.
        /// </summary>
        public CartesianPoint centerPoint;
        
        /// <summary>
        /// Draw style, 0 or 1, read from the ElementMeterCommonArrowDesign style (CLASSIC or
        /// MODERN). It picks the hand scale factors, decides whether primary hand colours are set,
        /// and is passed to the hand painter.
        /// </summary>
        public short drawStyle;
        
        public DateTimeValueState clientState;
        
        /// <summary>
        /// A value of -1 means no client slot is held. Initialize takes slot 0 when the framework
        /// is running, ReleaseClientData gives the slot back and resets this to -1, and
        /// GetElementStatus marks clientState active only while a slot is held.
        /// </summary>
        public int clientDataIndex;
        
        public ElementLayer2 elementLayer;
        
        /// <summary>
        /// __init points this at the elementLayer object. __MOVE takes the source's reference as it
        /// is.
        /// </summary>
        public IPaintable paintable;
        
        /// <summary>
        /// The single observer registered through Subscribe. It starts as the default, which is
        /// null.
        /// </summary>
        public IObserver observer;
        
        /// <summary>
        /// Value type code of the bound variable, taken from the reference in Update. It decides
        /// whether the raw value is scaled before conversion.
        /// </summary>
        public short valueType;
        
        /// <summary>
        /// Chooses the time source. When IsVisible is true, the system clock is read. Otherwise
        /// Reference, when present, supplies a bound variable whose value or checksum drives the
        /// clock.
        /// </summary>
        public ElementStateHolder timeSource;
        
        /// <summary>
        /// When 0, Initialize takes colours, the number font and the insets from the style. Any
        /// other value takes them from fields of settings.
        /// </summary>
        public short colorSource;
        
        /// <summary>
        /// Configured properties, filled by SetValuesGeneric and read by Initialize, Paint and the
        /// drawing helpers. Several sub-fields are reused for clock purposes under their own names.
        /// For example, Border.Thickness picks the mark layout and Position.Left picks the hand
        /// scale factors.
        /// </summary>
        public DateTimeElementSet settings;
        
        /// <summary>
        /// Mode 0 draws a square dial scaled into the element's bounds, and mode 1 stretches the
        /// dial to Position through the renderer's layered calls. Any other value skips both
        /// transforms. The default is 1.
        /// </summary>
        public short scaleMode;
        
        public bool needsRedraw;
        
        /// <summary>
        /// Runs Activate, which calls __init, so every field has its default before Initialize or
        /// __MOVE fills real values.
        /// </summary>
        public AnalogClock(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets all fields to their defaults, with the base part first. Composite fields get
        /// fresh objects, the hand lengths start at 40, 60 and 80, scaleMode starts at 1,
        /// clientDataIndex starts at -1 (no slot) and needsRedraw starts as true.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            this.currentTime = new SystemTimeDateValues(GlobalContext);
            this.previousTime = new SystemTimeDateValues(GlobalContext);
            this.imageId = new __IecString();
            this.borderColor = 0L;
            this.secondHandColors = new FilledColorScheme(GlobalContext);
            this.minuteHandColors = new FilledColorScheme(GlobalContext);
            this.hourHandColors = new FilledColorScheme(GlobalContext);
            this.centerColors = new FilledColorScheme(GlobalContext);
            this.numberFont = new FontSettings(GlobalContext);
            this.imageFlags = 0L;
            this.hourHandRect = new VisuRectangle(GlobalContext);
            this.minuteHandRect = new VisuRectangle(GlobalContext);
            this.secondHandRect = new VisuRectangle(GlobalContext);
            this.hourHandOldRect = new VisuRectangle(GlobalContext);
            this.minuteHandOldRect = new VisuRectangle(GlobalContext);
            this.secondHandOldRect = new VisuRectangle(GlobalContext);
            this.drawShadow = false;
            this.initialized = false;
            this.useFloatDrawing = false;
            this.scaleInset = ((short)(0));
            this.numberInset = ((short)(0));
            this.handLengthPercent = ((short)(0));
            this.hourHandLength = ((short)(40));
            this.minuteHandLength = ((short)(60));
            this.secondHandLength = ((short)(80));
            this.pivotInner = new ChildSlots(GlobalContext);
            this.pivotOuter = new ChildSlots(GlobalContext);
            this.centerPoint = new CartesianPoint(GlobalContext);
            this.drawStyle = ((short)(0));
            this.clientState = new DateTimeValueState(GlobalContext);
            this.clientDataIndex = -1;
            this.elementLayer = new ElementLayer2(GlobalContext);
            // paintable shares the elementLayer object just created rather than getting one of its
            // own.
            this.paintable = this.elementLayer;
            this.observer = default(IObserver);
            this.valueType = ((short)(0));
            this.timeSource = new ElementStateHolder(GlobalContext);
            this.colorSource = ((short)(0));
            this.settings = new DateTimeElementSet(GlobalContext);
            this.scaleMode = ((short)(1));
            this.needsRedraw = true;
        }
        
        /// <summary>
        /// The constructor has already run __init on the new object, and __MOVE then overwrites its
        /// fields with this element's state.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            AnalogClock __CopyAnalogClock = new AnalogClock(GlobalContext);
            __CopyAnalogClock.__MOVE(this, GlobalContext);
            return __CopyAnalogClock;
        }
        
        /// <summary>
        /// Copies state from another AnalogClock; the cast throws if obj is any other type. Data,
        /// Visualisation, Owner, clientState, paintable and observer are shared with the source.
        /// The points, rectangles, colour schemes, font, timeSource and settings are deep-copied,
        /// so drawing on the copy does not move the source's hands or boxes.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            AnalogClock __obj = ((AnalogClock)(obj));
            this.Data = __obj.Data;
            this.Visualisation = __obj.Visualisation;
            this.Owner = __obj.Owner;
            this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(__obj.Toggle.__getDeepCopy(GlobalContext)));
            this.StaticStateSet = __obj.StaticStateSet;
            this.IsEnabled = __obj.IsEnabled;
            this.LineWidth = __obj.LineWidth;
            this.LastIndex = __obj.LastIndex;
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(__obj.Position.__getDeepCopy(GlobalContext)));
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__obj.Bounds.__getDeepCopy(GlobalContext)));
            this.currentTime = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(__obj.currentTime.__getDeepCopy(GlobalContext)));
            this.previousTime = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(__obj.previousTime.__getDeepCopy(GlobalContext)));
            // imageId is moved into the existing string object instead of being replaced by
            // another one.
            this.imageId.__MOVE(__obj.imageId);
            this.borderColor = __obj.borderColor;
            this.secondHandColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__obj.secondHandColors.__getDeepCopy(GlobalContext)));
            this.minuteHandColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__obj.minuteHandColors.__getDeepCopy(GlobalContext)));
            this.hourHandColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__obj.hourHandColors.__getDeepCopy(GlobalContext)));
            this.centerColors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(__obj.centerColors.__getDeepCopy(GlobalContext)));
            this.numberFont = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(__obj.numberFont.__getDeepCopy(GlobalContext)));
            this.imageFlags = __obj.imageFlags;
            this.hourHandRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.hourHandRect.__getDeepCopy(GlobalContext)));
            this.minuteHandRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.minuteHandRect.__getDeepCopy(GlobalContext)));
            this.secondHandRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.secondHandRect.__getDeepCopy(GlobalContext)));
            this.hourHandOldRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.hourHandOldRect.__getDeepCopy(GlobalContext)));
            this.minuteHandOldRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.minuteHandOldRect.__getDeepCopy(GlobalContext)));
            this.secondHandOldRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__obj.secondHandOldRect.__getDeepCopy(GlobalContext)));
            this.drawShadow = __obj.drawShadow;
            this.initialized = __obj.initialized;
            this.useFloatDrawing = __obj.useFloatDrawing;
            this.scaleInset = __obj.scaleInset;
            this.numberInset = __obj.numberInset;
            this.handLengthPercent = __obj.handLengthPercent;
            this.hourHandLength = __obj.hourHandLength;
            this.minuteHandLength = __obj.minuteHandLength;
            this.secondHandLength = __obj.secondHandLength;
            this.pivotInner = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__obj.pivotInner.__getDeepCopy(GlobalContext)));
            this.pivotOuter = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(__obj.pivotOuter.__getDeepCopy(GlobalContext)));
            this.centerPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)(__obj.centerPoint.__getDeepCopy(GlobalContext)));
            this.drawStyle = __obj.drawStyle;
            this.clientState = __obj.clientState;
            this.clientDataIndex = __obj.clientDataIndex;
            this.elementLayer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)(__obj.elementLayer.__getDeepCopy(GlobalContext)));
            this.paintable = __obj.paintable;
            this.observer = __obj.observer;
            this.valueType = __obj.valueType;
            this.timeSource = ((ElementStateHolder)(__obj.timeSource.__getDeepCopy(GlobalContext)));
            this.colorSource = __obj.colorSource;
            this.settings = ((DateTimeElementSet)(__obj.settings.__getDeepCopy(GlobalContext)));
            this.scaleMode = __obj.scaleMode;
            this.needsRedraw = __obj.needsRedraw;
        }
        
        /// <summary>
        /// Applies configured values from a table keyed by numeric ids, each id tied to one field.
        /// Every key has its own try with an empty catch, so a bad value is dropped quietly and
        /// later keys still apply. Flags accept only real bool values. Text fields need a string,
        /// and any other type fails the cast and is dropped.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            object __id = null;
            object __value = null;
            try
            {
                __id = ((long)(2359708574));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if ((__value is bool))
                        {
                            // A bool here sets timeSource.IsVisible. That makes Update read the
                            // system clock and GetUpdateCounter follow the seconds.
                            this.timeSource.IsVisible = ((bool)(__value));
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3671420192));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        // Stores the bound variable's name. Reference must already exist, and
                        // CreateAnimationInstances creates it for this same id. If it is null, the
                        // assignment throws and the empty catch swallows it. Element is then
                        // pointed back at this clock.
                        this.timeSource.Reference.VariableName = ((string)(__value));
                        this.timeSource.Reference.Element = this;
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3229483693));
                short __tmp4;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        // Every numeric key below follows this pattern. A string that parses is
                        // stored, a string that does not parse leaves the field unchanged, and any
                        // other value goes through Convert. For example, "2" stores 2, "x" keeps
                        // the old value, 2.6 becomes 3, and 40000 overflows a short, throws and is
                        // dropped.
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp4)))
                        {
                            this.colorSource = __tmp4;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.colorSource = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1016715431));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        // Label.Content feeds the style identifier that GetImageId uses when the
                        // style text is "<default>".
                        this.settings.Label.Content = new __IecString(((string)(__value)));
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3485760611));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        // Label.Style.Text decides the background image id in GetImageId.
                        this.settings.Label.Style.Text = new __IecString(((string)(__value)));
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3181972252));
                long __tmp12;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp12)))
                        {
                            // BackColor goes with the background image when Paint draws it.
                            this.settings.Label.Style.BackColor = __tmp12;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Label.Style.BackColor = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(2267769220));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if ((__value is bool))
                        {
                            // IsBold works here as a frame switch. When it is true, Paint draws a
                            // frame around the clock area and skips the background image.
                            this.settings.Label.Style.IsBold = ((bool)(__value));
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(535291607));
                long __tmp15;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp15)))
                        {
                            // ForeColor becomes both frame colours in Paint.
                            this.settings.Label.Style.ForeColor = __tmp15;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Label.Style.ForeColor = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1886388174));
                short __tmp13;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp13)))
                        {
                            // Position.Left picks the hand scale factors in DrawHands and is also
                            // passed to the hand painter in DrawHand.
                            this.settings.Position.Left = __tmp13;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Position.Left = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(628018127));
                long __tmp14;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp14)))
                        {
                            // Top, Width and Height supply the hour, minute and second hand
                            // colours when colorSource is not 0. They are long fields, so the long
                            // parser and converter are used.
                            this.settings.Position.Top = __tmp14;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Position.Top = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(2618034165));
                long __tmp16;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp16)))
                        {
                            this.settings.Position.Width = __tmp16;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Position.Width = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1853280807));
                long __tmp17;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp17)))
                        {
                            this.settings.Position.Height = __tmp17;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Position.Height = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1106086171));
                short __tmp18;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp18)))
                        {
                            // Border.Thickness selects the dial marks: 1 gives twelve lines, 2
                            // gives sixty lines, 3 gives twelve squares, and 0 gives none.
                            this.settings.Border.Thickness = __tmp18;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Border.Thickness = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3586995320));
                long __tmp27;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp27)))
                        {
                            // Border.Color is the colour of the ticks and their shadows. When
                            // colorSource is not 0, it is also the border colour.
                            this.settings.Border.Color = __tmp27;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Border.Color = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(447039797));
                short __tmp19;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp19)))
                        {
                            // Border.Style is the base line width for tick lines, or the side
                            // length of square markers.
                            this.settings.Border.Style = __tmp19;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Border.Style = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(169019283));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if ((__value is bool))
                        {
                            // IsRounded seeds drawShadow in Initialize before the style gets a
                            // chance to override it.
                            this.settings.Border.IsRounded = ((bool)(__value));
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(2790292859));
                short __tmp6;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp6)))
                        {
                            // Value.Index 2 draws all twelve numbers, 1 draws only 3, 6, 9 and 12,
                            // and any other value draws none.
                            this.settings.Value.Index = __tmp6;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Value.Index = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1197230841));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        // The Value.Element font settings become numberFont when colorSource is
                        // not 0.
                        this.settings.Value.Element.FaceName = new __IecString(((string)(__value)));
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1205728695));
                short __tmp7;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp7)))
                        {
                            this.settings.Value.Element.Height = __tmp7;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Value.Element.Height = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(639553795));
                long __tmp20;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp20)))
                        {
                            this.settings.Value.Element.Style = __tmp20;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Value.Element.Style = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1122050907));
                long __tmp21;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp21)))
                        {
                            this.settings.Value.Element.Weight = __tmp21;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Value.Element.Weight = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1263392848));
                long __tmp8;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp8)))
                        {
                            this.settings.Value.Element.Color = __tmp8;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Value.Element.Color = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(315367132));
                long __tmp22;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && long.TryParse(((string)(__value)), out __tmp22)))
                        {
                            // Color.Value supplies the centre colour when colorSource is not 0.
                            this.settings.Color.Value = __tmp22;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Color.Value = System.Convert.ToInt64(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1537823185));
                short __tmp2;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp2)))
                        {
                            // Model.Mode 1 makes Initialize take the insets and hand size from
                            // Layout instead of the style. Layout.Height is the scale inset, Width
                            // the number inset and Spacing the hand size factor.
                            this.settings.Model.Mode = __tmp2;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Model.Mode = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3196535978));
                short __tmp3;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp3)))
                        {
                            this.settings.Model.Layout.Width = __tmp3;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Model.Layout.Width = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(4047543716));
                short __tmp5;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp5)))
                        {
                            this.settings.Model.Layout.Height = __tmp5;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Model.Layout.Height = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(449366769));
                short __tmp9;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp9)))
                        {
                            this.settings.Model.Layout.Spacing = __tmp9;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.settings.Model.Layout.Spacing = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1764602086));
                short __tmp1;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp1)))
                        {
                            // Initialize reads scaleMode to choose imageFlags, so a change made
                            // after Initialize only affects Paint and GetUpdateRects.
                            this.scaleMode = __tmp1;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.scaleMode = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1620583531));
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if ((__value is bool))
                        {
                            this.needsRedraw = ((bool)(__value));
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(1649127785));
                short __tmp28;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp28)))
                        {
                            // Position is the element's placement. X and Y are its origin, and
                            // Extra1 and Extra2 act as width and height in GetClockRect and Paint.
                            this.Position.X = __tmp28;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.Position.X = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(357335551));
                short __tmp29;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp29)))
                        {
                            this.Position.Y = __tmp29;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.Position.Y = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(2422045748));
                short __tmp30;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp30)))
                        {
                            this.Position.Extra1 = __tmp30;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.Position.Extra1 = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(2134141914));
                short __tmp31;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp31)))
                        {
                            this.Position.Extra2 = __tmp31;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.Position.Extra2 = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                __id = ((long)(3719097617));
                short __tmp23;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __value = ((object)(values[__id]));
                        if (((__value is string) 
                                    && short.TryParse(((string)(__value)), out __tmp23)))
                        {
                            this.Position.Extra3 = __tmp23;
                        }
                        else
                        {
                            if ((!(__value is string)))
                            {
                                this.Position.Extra3 = System.Convert.ToInt16(__value);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception __e)
            {
                // Only exceptions raised outside the per-key blocks reach this handler, such as a
                // null table at the first ContainsKey. It writes the last id and value tried to
                // the console, followed by the stack trace.
                System.Console.WriteLine(((("Invalid assignment: id = " 
                                + (__id + ", value = ")) 
                                + (__value + ""))));
                System.Console.WriteLine(__e.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates a fresh OnlineVariableValue2 for timeSource.Reference when either of two ids is
        /// present, replacing any earlier reference. It has to run before SetValuesGeneric, or the
        /// variable name for the first id cannot be stored.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object __id = null;
            try
            {
                __id = ((long)(3671420192));
                if (values.ContainsKey(__id))
                {
                    this.timeSource.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue2(GlobalContext);
                }
                __id = ((long)(3496102064));
                if (values.ContainsKey(__id))
                {
                    this.timeSource.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue2(GlobalContext);
                }
            }
            catch (System.Exception __e)
            {
                System.Console.WriteLine(__e.StackTrace);
            }
        }
        
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object __id = null;
            try
            {
                __id = ((long)(3196535978));
                if (values.ContainsKey(__id))
                {
                }
                __id = ((long)(4047543716));
                if (values.ContainsKey(__id))
                {
                }
                __id = ((long)(449366769));
                if (values.ContainsKey(__id))
                {
                }
            }
            catch (System.Exception __e)
            {
                System.Console.WriteLine(__e.StackTrace);
            }
        }
        
        public void SetErrorState(long dwError)
        {
            // errorState feeds GetUpdateCounter, so setting a different code makes GetUpdateRects
            // invalidate the clock for every client.
            this.errorState = dwError;
        }
        
        public void SetErrorText(string stError)
        {
            this.errorText = stError;
        }
        
        /// <summary>
        /// Resets the element through __init whatever the initialize and retain flags say, and
        /// always returns false.
        /// </summary>
        public override bool Activate(bool initialize, bool retain, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool msg = false;
            return msg;
        }
        
        /// <summary>
        /// Invalidates the clock area for one client when the update counter differs from the value
        /// that client saw last. The counter is stored in the client entry's Flags, so a second
        /// call with an unchanged time does nothing. If the client's stored bounds differ from the
        /// new area, they are invalidated as well, so a moved or resized clock leaves no old pixels
        /// behind. The method always returns false.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientElement;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clockArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasHandle;
            long counter;
            counter = 0L;
            // Returns at once when the framework reports that this client needs no update for the
            // current command counter.
            if ((!(__globalcontext.Visuelembase.IsUpdateRequired(clientIndex, __globalcontext.Visuelembase.Commands.Counter, GlobalContext))))
            {
                return msg;
            }
            // Only the low 32 bits of the counter are compared, the same width that is stored into
            // Flags below.
            counter = (GetUpdateCounter(GlobalContext) & 4294967295L);
            // clientIndex indexes the client list directly, so it must lie inside Items.
            clientElement = this.Data.Info.Items[((int)(clientIndex))];
            if ((!(counter == clientElement.Flags)))
            {
                hasHandle = false;
                // ORing with false keeps the handle result unchanged. When the result is true,
                // handleRect is filled for the intersection below.
                hasHandle = (this.Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext) | hasHandle);
                // Uses the element's real Position and the current scaleMode, so mode 0 gives the
                // square area and other modes give the full bounds.
                this.GetClockRect(this.Position, clockArea, this.scaleMode, GlobalContext);
                // The area is moved into region space by the renderer's offset and turned into the
                // rectangle that is invalidated.
                updateRect = __globalcontext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(clockArea, GlobalContext), GlobalContext);
                if (hasHandle)
                {
                    updateRect = __globalcontext.Visuelembase.IntersectRects(updateRect, handleRect, GlobalContext);
                }
                this.Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                clientElement.Flags = (counter & 4294967295L);
                // When a client has no stored bounds, only the new area is invalidated and no
                // bounds are recorded for it.
                if ((!(((object)(clientElement.Bounds)) == __globalcontext.Visuelembase.Constants2.NullObject)))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = clientElement.Bounds;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle currentRect = updateRect;
                    bool unchanged;
                    unchanged = __globalcontext.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
                    if ((!(unchanged)))
                    {
                        this.Data.GlobalData.Canvas.Invalidate(clientElement.Bounds, GlobalContext);
                    }
                    // A deep copy is stored, so the client's record does not share an object with
                    // updateRect.
                    clientElement.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(updateRect.__getDeepCopy(GlobalContext)));
                }
            }
            return msg;
        }
        
        /// <summary>
        /// Computes one hand's length and width and passes everything to the shared painter. The
        /// radius is half the smaller side of bounds minus one, and the length is radius times
        /// lengthPercent / 100 times handLengthPercent / 100. For bounds of 200 by 150, hour
        /// percentage 40 and factor 100, the radius is 74 and the length is 74 * 0.4 = 29.6 before
        /// REAL_TO_INT. bounds and colors are copied first, so the caller's objects stay unchanged.
        /// </summary>
        public virtual bool DrawHand(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, short lengthPercent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList hand, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, short angle, bool isSecondHand, float scale, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] handPoints;
            int pointIndex;
            short handLength;
            short handWidth;
            short lengthFactor;
            float radius;
            int[] __vla_bounds_2_0 = new int[1];
            __vla_bounds_2_0[0] = 256;
            // A 256-point scratch buffer, with each slot given its own VisuPoint, is handed to the
            // painter.
            handPoints = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])(__ArrayCopy.__CREATE_0(__vla_bounds_2_0, GlobalContext)));
            for (pointIndex = 0; (pointIndex < 256); pointIndex = (pointIndex + 1))
            {
                handPoints[pointIndex] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
            handLength = 0;
            handWidth = 0;
            lengthFactor = 0;
            radius = 0;
            // lengthFactor is the global handLengthPercent, while lengthPercent is this hand's own
            // share of the radius.
            lengthFactor = this.handLengthPercent;
            // The smaller of Extra1 and Extra2 is used, so the hand fits the shorter side of the
            // element.
            if ((bounds.Extra1 > bounds.Extra2))
            {
                radius = ((float)(((bounds.Extra2 / 2f) - 1d)));
                handLength = __ConversionFunctions.REAL_TO_INT(((float)((radius * (((lengthPercent / 100f) * lengthFactor) / 100f)))));
            }
            else
            {
                radius = ((float)(((bounds.Extra1 / 2f) - 1d)));
                handLength = __ConversionFunctions.REAL_TO_INT(((float)((radius * (((lengthPercent / 100f) * lengthFactor) / 100f)))));
            }
            // Width is three quarters of the length, truncated by the integer cast; a 30-pixel
            // hand gets width 22.
            handWidth = __ConversionFunctions.DINT_TO_INT(((int)((handLength * 0.75))));
            // The angle is converted to radians before the call. The pivot squares, centre colours, the
            // style value and the scale factor all go to the shared hand painter.
            __globalcontext.Visuelembase.Commands.Drawer.DrawByMode(hand, this.Data.GlobalData.ChartMath, this.Data.PaintBuffer, this.Data, false, handLength, handWidth, this.GetClockSize(0, GlobalContext), this.centerPoint, ((float)(__globalcontext.Visuelembase.DegreesToRadians(angle, GlobalContext))), false, ((float)(0)), ((float)(0)), this.pivotInner, this.pivotOuter, colors, this.centerColors, isSecondHand, this.settings.Position.Left, this.drawStyle, handPoints, scale, GlobalContext);
            return msg;
        }
        
        /// <summary>
        /// Builds the value that GetUpdateRects compares. With the system clock, it is the current
        /// second, so the clock repaints once a second. With a bound variable, it is that
        /// variable's checksum, and it is 0 when no reference exists. errorState is then mixed in
        /// through VisuFctAddChecksum, so an error change also triggers a repaint.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            long counter;
            counter = 0L;
            if (this.timeSource.IsVisible)
            {
                counter = (((long)(this.currentTime.Second)) & 4294967295L);
            }
            else
            {
                // The reference is compared with the framework's null marker rather than with a
                // plain C# null check.
                if ((!(((object)(this.timeSource.Reference)) == __globalcontext.Visuelembase.Constants2.NullObject)))
                {
                    counter = (this.timeSource.Reference.GetChecksum(GlobalContext) & 4294967295L);
                }
            }
            counter = __globalcontext.Visuelembase.VisuFctAddChecksum(counter, this.errorState, GlobalContext);
            return counter;
        }
        
        /// <summary>
        /// Builds an unrotated two-point tick below the dial centre, which RotateTick then turns
        /// into place. Types 1 and 2 give a radial line whose length is the smaller side minus one,
        /// divided by 20 or 27. Type 3 gives two points that are size apart horizontally, which
        /// DrawScale uses as a square marker. Any other type leaves tick untouched.
        /// </summary>
        public virtual bool BuildTick(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tick, short tickType, short size, IGlobalContext GlobalContext)
        {
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] tickPoints;
            int pointIndex;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point2;
            short x;
            short y;
            short tickLength;
            short divisor;
            short radius;
            int[] __vla_bounds_2_0 = new int[1];
            __vla_bounds_2_0[0] = 256;
            tickPoints = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])(__ArrayCopy.__CREATE_0(__vla_bounds_2_0, GlobalContext)));
            for (pointIndex = 0; (pointIndex < 256); pointIndex = (pointIndex + 1))
            {
                tickPoints[pointIndex] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
            point1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            x = 0;
            y = 0;
            tickLength = 0;
            divisor = 0;
            radius = 0;
            if ((bounds.Extra1 > bounds.Extra2))
            {
                // Example: for a 200 by 200 box at the origin with scaleInset 10, the radius is
                // 100 * 90 / 100 = 90.
                radius = ((short)((((bounds.Extra2 / 2) 
                                * (100 - this.scaleInset)) / 100)));
            }
            else
            {
                radius = ((short)((((bounds.Extra1 / 2) 
                                * (100 - this.scaleInset)) / 100)));
            }
            if (((tickType == 1) 
                        || (tickType == 2)))
            {
                if ((tickType == 1))
                {
                    divisor = 20;
                }
                else
                {
                    if ((tickType == 2))
                    {
                        divisor = 27;
                    }
                }
                if ((bounds.Extra1 > bounds.Extra2))
                {
                    // Continuing the example for the else branch: point1 is (99, 90). Type 1 gives
                    // length 199 / 20 = 9, so point2 is (99, 99); type 2 gives 199 / 27 = 7.
                    point1.X = ((short)((bounds.X 
                                    + ((bounds.Extra2 - 1) / 2))));
                    point1.Y = ((short)((bounds.Y + radius)));
                    tickLength = ((short)(((bounds.Extra2 - 1) / divisor)));
                }
                else
                {
                    point1.X = ((short)((bounds.X 
                                    + ((bounds.Extra1 - 1) / 2))));
                    point1.Y = ((short)((bounds.Y + radius)));
                    tickLength = ((short)(((bounds.Extra1 - 1) / divisor)));
                }
                point2.X = point1.X;
                point2.Y = ((short)((point1.Y + tickLength)));
                tickPoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point1.__getDeepCopy(GlobalContext)));
                tickPoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point2.__getDeepCopy(GlobalContext)));
                // tick takes the whole 256-slot array, and Count 2 marks only the first two slots
                // as used.
                tick.Points = tickPoints;
                tick.Count = ((short)(2));
            }
            else
            {
                // Square markers: point1 is moved half the marker size past the radius, and point2
                // lies size to the right. DrawScale reads that horizontal gap back as the side
                // length before rotation.
                if ((tickType == 3))
                {
                    if ((bounds.Extra1 > bounds.Extra2))
                    {
                        x = ((short)((bounds.X 
                                        + ((bounds.Extra2 - 1) / 2))));
                        y = ((short)(((bounds.Y 
                                        + (size / 2)) + radius)));
                        point1.X = x;
                        point1.Y = y;
                    }
                    else
                    {
                        x = ((short)((bounds.X 
                                        + ((bounds.Extra1 - 1) / 2))));
                        y = ((short)(((bounds.Y 
                                        + (size / 2)) + radius)));
                        point1.X = x;
                        point1.Y = y;
                    }
                    point2.X = ((short)((point1.X + size)));
                    point2.Y = ((short)((point1.Y + (size / 2))));
                    tickPoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point1.__getDeepCopy(GlobalContext)));
                    tickPoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point2.__getDeepCopy(GlobalContext)));
                    tick.Points = tickPoints;
                    tick.Count = ((short)(2));
                }
            }
            return msg;
        }
        
        /// <summary>
        /// The static state is always cleared. The static state flag is passed to PaintsInThisPass in Paint.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool msg = false;
            this.StaticStateSet = false;
            return msg;
        }
        
        /// <summary>
        /// Draws the hour numbers on the circle set by numberInset. middle is the centre of area:
        /// its first corner plus half the width and half the height. Each number goes to angle hour
        /// * 30, so 3 sits at 90 and 12 at 360. GetNumberRect turns the angle into a box, and
        /// DrawCharText writes the digits into it with numberFont.
        /// </summary>
        public virtual bool DrawNumbers(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, IGlobalContext GlobalContext)
        {
            area = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(area.__getDeepCopy(GlobalContext)));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint middle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots numberRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString numberText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short hour;
            bool drawDisabled;
            drawDisabled = false;
            middle.X = ((short)((area.Items[0].X 
                            + ((area.Items[1].X - area.Items[0].X) / 2))));
            middle.Y = ((short)((area.Items[0].Y 
                            + ((area.Items[3].Y - area.Items[0].Y) / 2))));
            // Value.Index 2 draws all twelve numbers, 1 only the quarter hours, and any other
            // value draws nothing.
            if ((this.settings.Value.Index == 2))
            {
                for (hour = 1; (hour <= 12); hour = ((short)((hour + 1))))
                {
                    numberText.__MOVE(__ConversionFunctions.INT_TO_STRING(hour));
                    this.GetNumberRect(bounds, middle, ((short)((hour * 30))), this.numberFont.Height, numberRect, GlobalContext);
                    this.Data.GlobalData.ChartMath.DrawCharText(numberRect, this.numberFont, numberText.value, false, 5L, drawDisabled, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            else
            {
                if ((this.settings.Value.Index == 1))
                {
                    for (hour = 3; (hour <= 12); hour = ((short)((hour + 3))))
                    {
                        numberText.__MOVE(__ConversionFunctions.INT_TO_STRING(hour));
                        this.GetNumberRect(bounds, middle, ((short)((hour * 30))), this.numberFont.Height, numberRect, GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawCharText(numberRect, this.numberFont, numberText.value, false, 5L, drawDisabled, this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                }
            }
            return msg;
        }
        
        /// <summary>
        /// Refreshes currentTime after the base update. While the framework runs, IsVisible selects
        /// the system clock; otherwise the bound reference is converted and read, or the default
        /// time is used when there is no reference. When the framework is not running, 12:15:30 is
        /// shown. The first call also builds the pivot squares, which needs valid Bounds.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool msg = false;
            long timeValue;
            long rawValue;
            timeValue = 0L;
            rawValue = 0L;
            base.Update(GlobalContext);
            if (__globalcontext.Visuelembase.Commands.IsRunning)
            {
                if (this.timeSource.IsVisible)
                {
                    // ReadSystemTime moves the local time into the existing currentTime object.
                    this.ReadSystemTime(this.currentTime, GlobalContext);
                }
                else
                {
                    if ((!(((object)(this.timeSource.Reference)) == __globalcontext.Visuelembase.Constants2.NullObject)))
                    {
                        this.timeSource.Reference.Convert(GlobalContext);
                        this.valueType = this.timeSource.Reference.IntValue;
                        // For the value type that matches ScalarCodeThirtyFive, the 64-bit raw
                        // value is divided by 1,000,000 before it becomes a time of day. All other
                        // types are read directly with GetValue.
                        if ((this.valueType == __globalcontext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
                        {
                            rawValue = __ConversionFunctions.LTIMEOFDAY_TO_LWORD(this.timeSource.Reference.GetZeroValue(GlobalContext));
                            timeValue = __ConversionFunctions.LWORD_TO_TIMEOFDAY(((long)((rawValue / 1000000L))));
                        }
                        else
                        {
                            timeValue = this.timeSource.Reference.GetValue(GlobalContext);
                        }
                        // Here currentTime is replaced by a new object, not written in place.
                        this.currentTime = this.TimeOfDayToDateTime(timeValue, GlobalContext);
                    }
                    else
                    {
                        this.SetDefaultTime(GlobalContext);
                    }
                }
            }
            else
            {
                this.SetDefaultTime(GlobalContext);
            }
            if ((!(this.initialized)))
            {
                this.initialized = true;
                this.UpdatePivot(GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Turns each tick point around a copy of pivot by angle + 180 through Co, writing the
        /// results back into tick. GetNumberRect passes its angle to Co without this 180 offset.
        /// </summary>
        public virtual bool RotateTick(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tick, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pivot, short angle, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            pivot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(pivot.__getDeepCopy(GlobalContext)));
            bool msg = false;
            short pointIndex;
            pointIndex = 0;
            for (pointIndex = 0; (pointIndex <= tick.Count); pointIndex = ((short)((pointIndex + 1))))
            {
                tick.Points[((int)(pointIndex))] = __globalcontext.Visuelembase.Co(tick.Points[((int)(pointIndex))], pivot, ((short)((angle + 180))), GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Draws the dial marks with integer points, chosen by settings.Border.Thickness. Value 2
        /// draws sixty lines, with every fifth longer and two wider. Value 1 draws twelve lines,
        /// with the four quarter ticks two wider. Value 3 draws twelve square markers, with the
        /// quarter ones 2 larger. Each mark is built below the centre by BuildTick, turned around
        /// the centre of area by RotateTick, then drawn.
        /// </summary>
        public virtual void DrawScale(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            area = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(area.__getDeepCopy(GlobalContext)));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint middle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tick = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tickLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            short squareLength;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots square = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short lineWidth;
            long shadowColor;
            short tickIndex;
            bool isMainTick;
            int[] __vla_bounds_2_0 = new int[1];
            __vla_bounds_2_0[0] = 2;
            linePoints = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])(__ArrayCopy.__CREATE_0(__vla_bounds_2_0, GlobalContext)));
            linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            squareLength = 0;
            lineWidth = 0;
            shadowColor = 0L;
            tickIndex = 0;
            look.ValueB = 0L;
            look.ValueA = 0L;
            look.LineWidth = 2;
            // With shadow on, the shadow colour is derived from Border.Color by AdjustBrightness
            // with 80 and reused for every shadow pass. SecondaryColor is always Border.Color.
            if (this.drawShadow)
            {
                shadowColor = (__globalcontext.Visuelembase.AdjustBrightness(this.settings.Border.Color, 80, GlobalContext) & 4294967295L);
                colors.PrimaryColor = (shadowColor & 4294967295L);
            }
            else
            {
                colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
            }
            colors.SecondaryColor = (this.settings.Border.Color & 4294967295L);
            middle.X = ((short)((area.Items[0].X 
                            + ((area.Items[1].X - area.Items[0].X) / 2))));
            middle.Y = ((short)((area.Items[0].Y 
                            + ((area.Items[3].Y - area.Items[0].Y) / 2))));
            if ((this.settings.Border.Thickness == 2))
            {
                lineWidth = this.settings.Border.Style;
                // Steps of 6 degrees. Indexes 0, 5, 10 and so on use type 1, the divisor-20 line,
                // which is longer than the divisor-27 line used for the rest, and their
                // look.Version is raised by 2.
                for (tickIndex = 0; (tickIndex <= 60); tickIndex = ((short)((tickIndex + 1))))
                {
                    look.Version = lineWidth;
                    if (((tickIndex % 5) == 0))
                    {
                        look.Version = ((short)((look.Version + 2)));
                        this.BuildTick(bounds, tick, 1, 0, GlobalContext);
                    }
                    else
                    {
                        this.BuildTick(bounds, tick, this.settings.Border.Thickness, 0, GlobalContext);
                    }
                    this.RotateTick(tick, middle, ((short)((tickIndex * 6))), GlobalContext);
                    // Both points are copied into a separate two-point list, so the drawn line
                    // always has exactly two points however many slots tick's array holds.
                    linePoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(tick.Points[0].__getDeepCopy(GlobalContext)));
                    linePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(tick.Points[1].__getDeepCopy(GlobalContext)));
                    tickLine.Points = linePoints;
                    tickLine.Count = ((short)(2));
                    // Shadow pass: draws the turned tick two units wider in the shadow colour,
                    // then restores the width and colour before the normal line is drawn on top.
                    if (this.drawShadow)
                    {
                        look.Version = ((short)((look.Version + 2)));
                        colors.PrimaryColor = (shadowColor & 4294967295L);
                        this.Data.GlobalData.ChartMath.DrawPolygon(tick, 1, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                        look.Version = ((short)((look.Version - 2)));
                        colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                    }
                    this.Data.GlobalData.ChartMath.DrawPolygon(tickLine, 1, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            else
            {
                if ((this.settings.Border.Thickness == 1))
                {
                    lineWidth = this.settings.Border.Style;
                    for (tickIndex = 0; (tickIndex <= 11); tickIndex = ((short)((tickIndex + 1))))
                    {
                        look.Version = lineWidth;
                        this.BuildTick(bounds, tick, this.settings.Border.Thickness, 0, GlobalContext);
                        this.RotateTick(tick, middle, ((short)((tickIndex * 30))), GlobalContext);
                        linePoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(tick.Points[0].__getDeepCopy(GlobalContext)));
                        linePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(tick.Points[1].__getDeepCopy(GlobalContext)));
                        tickLine.Points = linePoints;
                        tickLine.Count = ((short)(2));
                        isMainTick = false;
                        // Indexes 0, 3, 6 and 9 are the ticks at 0, 90, 180 and 270 degrees, the
                        // quarter positions.
                        isMainTick = ((tickIndex == 0) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 3) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 6) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 9) 
                                    | isMainTick);
                        if (isMainTick)
                        {
                            look.Version = ((short)((look.Version + 2)));
                        }
                        if (this.drawShadow)
                        {
                            look.Version = ((short)((look.Version + 2)));
                            colors.PrimaryColor = (shadowColor & 4294967295L);
                            this.Data.GlobalData.ChartMath.DrawPolygon(tick, 1, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                            look.Version = ((short)((look.Version - 2)));
                            colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                        }
                        this.Data.GlobalData.ChartMath.DrawPolygon(tickLine, 1, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                }
                else
                {
                    if ((this.settings.Border.Thickness == 3))
                    {
                        // Markers start from a fixed look.Version of 1, and each shadow pass adds
                        // 2 and then takes it off again.
                        look.Version = 1;
                        for (tickIndex = 0; (tickIndex <= 11); tickIndex = ((short)((tickIndex + 1))))
                        {
                            isMainTick = false;
                            isMainTick = ((tickIndex == 0) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 3) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 6) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 9) 
                                        | isMainTick);
                            if (isMainTick)
                            {
                                this.BuildTick(bounds, tick, this.settings.Border.Thickness, ((short)((this.settings.Border.Style + 2))), GlobalContext);
                            }
                            else
                            {
                                this.BuildTick(bounds, tick, this.settings.Border.Thickness, this.settings.Border.Style, GlobalContext);
                            }
                            // The side length is read before rotation, while point2 is exactly
                            // size to the right of point1. For Border.Style 4, quarter markers are
                            // 6 wide and the others 4 wide.
                            squareLength = ((short)((tick.Points[1].X - tick.Points[0].X)));
                            this.RotateTick(tick, middle, ((short)((tickIndex * 30))), GlobalContext);
                            // The square is centred on the turned first point, with corners
                            // top-left, top-right, bottom-right, bottom-left and each side
                            // squareLength long.
                            square.Items[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(tick.Points[0].__getDeepCopy(GlobalContext)));
                            square.Items[0].X = ((short)((square.Items[0].X - (squareLength / 2))));
                            square.Items[0].Y = ((short)((square.Items[0].Y - (squareLength / 2))));
                            square.Items[1].X = ((short)((square.Items[0].X + squareLength)));
                            square.Items[1].Y = square.Items[0].Y;
                            square.Items[2].X = square.Items[1].X;
                            square.Items[2].Y = ((short)((square.Items[0].Y + squareLength)));
                            square.Items[3].X = square.Items[0].X;
                            square.Items[3].Y = square.Items[2].Y;
                            if (this.drawShadow)
                            {
                                look.Version = ((short)((look.Version + 2)));
                                colors.PrimaryColor = (shadowColor & 4294967295L);
                                this.Data.GlobalData.ChartMath.DrawElementFrame(square, 2, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                                look.Version = ((short)((look.Version - 2)));
                                colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                            }
                            this.Data.GlobalData.ChartMath.DrawElementFrame(square, 2, look, colors, this.Data, this.Data.PaintBuffer, GlobalContext);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes the client data on to the base class. The cast throws if the object is not a
        /// ClientData2.
        /// </summary>
        public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            bool msg = false;
            base.SetClientData(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData)), GlobalContext);
            return msg;
        }
        
        /// <summary>
        /// Floating point twin of BuildTick. It fills a PolygonShape with Point2D vertices and sets
        /// kind to 2 where BuildTick sets Count. The radius is still computed in whole numbers and
        /// then stored as a float, and tickLength stays a short, so only the final coordinates
        /// carry fractions.
        /// </summary>
        public virtual bool BuildTickFloat(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape tick, short tickType, short size, IGlobalContext GlobalContext)
        {
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] tickPoints;
            int pointIndex;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point2;
            float x;
            float y;
            short tickLength;
            short divisor;
            float radius;
            int[] __vla_bounds_2_0 = new int[1];
            __vla_bounds_2_0[0] = 256;
            tickPoints = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[])(__ArrayCopy.__CREATE_2(__vla_bounds_2_0, GlobalContext)));
            for (pointIndex = 0; (pointIndex < 256); pointIndex = (pointIndex + 1))
            {
                tickPoints[pointIndex] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            }
            point1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            point2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            x = 0;
            y = 0;
            tickLength = 0;
            divisor = 0;
            radius = 0;
            if ((bounds.Extra1 > bounds.Extra2))
            {
                radius = ((float)((bounds.Extra2 / 2 * ((100 - this.scaleInset)) / 100)));
            }
            else
            {
                radius = ((float)((bounds.Extra1 / 2 * ((100 - this.scaleInset)) / 100)));
            }
            if (((tickType == 1) 
                        || (tickType == 2)))
            {
                if ((tickType == 1))
                {
                    divisor = 20;
                }
                else
                {
                    if ((tickType == 2))
                    {
                        divisor = 27;
                    }
                }
                if ((bounds.Extra1 > bounds.Extra2))
                {
                    point1.X = ((float)((bounds.X 
                                    + ((bounds.Extra2 - 1) / 2))));
                    point1.Y = ((float)((bounds.Y 
                                    + radius)));
                    tickLength = ((short)(((bounds.Extra2 - 1) / divisor)));
                }
                else
                {
                    point1.X = ((float)((bounds.X 
                                    + ((bounds.Extra1 - 1) / 2))));
                    point1.Y = ((float)((bounds.Y 
                                    + radius)));
                    tickLength = ((short)(((bounds.Extra1 - 1) / divisor)));
                }
                point2.X = ((float)(point1.X));
                point2.Y = ((float)((point1.Y 
                                + tickLength)));
                tickPoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(point1.__getDeepCopy(GlobalContext)));
                tickPoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(point2.__getDeepCopy(GlobalContext)));
                tick.vertices = tickPoints;
                tick.kind = ((short)(2));
            }
            else
            {
                if ((tickType == 3))
                {
                    if ((bounds.Extra1 > bounds.Extra2))
                    {
                        x = ((float)((bounds.X 
                                        + ((bounds.Extra2 - 1) / 2))));
                        // Same placement as BuildTick's type 3 branch, computed in two steps.
                        y = ((float)((bounds.Y 
                                        + (size / 2))));
                        y = ((float)((y + radius)));
                        point1.X = ((float)(x));
                        point1.Y = ((float)(y));
                    }
                    else
                    {
                        x = ((float)((bounds.X 
                                        + ((bounds.Extra1 - 1) / 2))));
                        y = ((float)((bounds.Y + (size / 2))));
                        y = ((float)((y + radius)));
                        point1.X = ((float)(x));
                        point1.Y = ((float)(y));
                    }
                    point2.X = ((float)((point1.X + size)));
                    point2.Y = ((float)((point1.Y 
                                + (size / 2))));
                    tickPoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(point1.__getDeepCopy(GlobalContext)));
                    tickPoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(point2.__getDeepCopy(GlobalContext)));
                    tick.vertices = tickPoints;
                    tick.kind = ((short)(2));
                }
            }
            return msg;
        }
        
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Centres the hand pivot in local coordinates and builds two nested squares around it.
        /// cornerLength is 2.5 percent of the clock size, truncated. For a clock size of 200, the
        /// centre is (100, 100), cornerLength is 5, the outer square runs from (95, 95) to (105,
        /// 105), and the inner one from (96, 96) to (104, 104). It reads Bounds, so it needs the
        /// element's bounds to be set.
        /// </summary>
        public virtual bool UpdatePivot(IGlobalContext GlobalContext)
        {
            bool msg = false;
            short cornerLength;
            short clockSize;
            float cornerFactor;
            clockSize = 0;
            cornerLength = 0;
            cornerFactor = 0.025f;
            clockSize = this.GetClockSize(0, GlobalContext);
            this.centerPoint.SetXY(((float)((clockSize * 0.5f))), ((float)((clockSize * 0.5f))), GlobalContext);
            cornerLength = __ConversionFunctions.DINT_TO_INT(((int)((this.GetClockSize(0, GlobalContext) * cornerFactor))));
            // The + 0.5 rounds the top-left corner to the nearest pixel, while the bottom-right
            // corner below is truncated.
            this.pivotOuter.Items[0].X = __ConversionFunctions.DINT_TO_INT(((int)(((this.centerPoint.GetX(GlobalContext) - cornerLength) + 0.5f))));
            this.pivotOuter.Items[0].Y = __ConversionFunctions.DINT_TO_INT(((int)(((this.centerPoint.GetY(GlobalContext) - cornerLength) + 0.5f))));
            this.pivotOuter.Items[2].X = __ConversionFunctions.DINT_TO_INT(((int)((this.centerPoint.GetX(GlobalContext) + cornerLength))));
            this.pivotOuter.Items[2].Y = __ConversionFunctions.DINT_TO_INT(((int)((this.centerPoint.GetY(GlobalContext) + cornerLength))));
            this.pivotOuter.Items[3].X = this.pivotOuter.Items[0].X;
            this.pivotOuter.Items[3].Y = this.pivotOuter.Items[2].Y;
            this.pivotOuter.Items[1].X = this.pivotOuter.Items[2].X;
            this.pivotOuter.Items[1].Y = this.pivotOuter.Items[0].Y;
            // The inner square is the outer one shrunk by one pixel on every side.
            this.pivotInner.Items[0].X = ((short)((this.pivotOuter.Items[0].X + 1)));
            this.pivotInner.Items[0].Y = ((short)((this.pivotOuter.Items[0].Y + 1)));
            this.pivotInner.Items[1].X = ((short)((this.pivotOuter.Items[1].X - 1)));
            this.pivotInner.Items[1].Y = ((short)((this.pivotOuter.Items[1].Y + 1)));
            this.pivotInner.Items[2].X = ((short)((this.pivotOuter.Items[2].X - 1)));
            this.pivotInner.Items[2].Y = ((short)((this.pivotOuter.Items[2].Y - 1)));
            this.pivotInner.Items[3].X = ((short)((this.pivotOuter.Items[3].X + 1)));
            this.pivotInner.Items[3].Y = ((short)((this.pivotOuter.Items[3].Y - 1)));
            return msg;
        }
        
        /// <summary>
        /// Paints the clock when the paint pass allows it and the clock area is visible. It
        /// optionally draws the background image, installs a zoom for scaleMode 0 or a stretch for
        /// scaleMode 1, and switches to bounds at the origin. It then draws the frame, marks and
        /// numbers, then the hands, and finally undoes the transform. The error frame is checked
        /// separately at the end and always uses the real Bounds.
        /// </summary>
        public override bool Paint(long paintFlags, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clockArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer textLayer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme frameColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement savedContext = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots squareArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short squareSize;
            short visibleSize;
            float scale;
            short offsetX;
            short offsetY;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint localBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint zoomPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle zoomRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool forceRedraw;
            bool paintIntoOffscreen;
            bool useLocal;
            bool visibleAreaChanged;
            bool rescaled;
            bool repaintAllowed;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IExtendedElementHandler handler;
            bool isVisible;
            bool edgeFlag;
            long firstRunTicks;
            bool bufferHandling;
            forceRedraw = false;
            paintIntoOffscreen = false;
            useLocal = false;
            visibleAreaChanged = false;
            rescaled = false;
            repaintAllowed = true;
            handler = null;
            isVisible = false;
            edgeFlag = false;
            firstRunTicks = 0L;
            bufferHandling = false;
            squareSize = 0;
            visibleSize = 0;
            scale = 0f;
            offsetX = 0;
            offsetY = 0;
            // forceRedraw and bufferHandling are both false here, so this test depends on PaintsInThisPass
            // alone.
            if ((__globalcontext.Visuelembase.PaintsInThisPass(paintFlags, this.StaticStateSet, GlobalContext) | (forceRedraw & bufferHandling)))
            {
                target = this.Data.PaintBuffer;
                this.GetClockRect(this.Position, clockArea, this.scaleMode, GlobalContext);
                renderer = this.Data.GlobalData.ChartMath;
                // DrawRegion decides whether the clock area is visible. When it is not, only the
                // error frame check below can draw anything.
                isVisible = this.Data.GlobalData.ChartMath.DrawRegion(clockArea, this.Data, GlobalContext);
                if (isVisible)
                {
                    textLayer.Layer = 0;
                    textLayer.Offset = 5L;
                    if (((!(bufferHandling)) 
                                & forceRedraw))
                    {
                        return msg;
                    }
                    paintIntoOffscreen = false;
                    useLocal = false;
                    // Without buffer handling, the whole dial is repainted on every pass.
                    if ((!(bufferHandling)))
                    {
                        paintIntoOffscreen = true;
                    }
                    else
                    {
                        // In the buffered path, the dial is repainted only when the visible region
                        // changed or HandsAreaChanged reports a moved hand.
                        handler = this.Data.GlobalData.ChartMath;
                        visibleAreaChanged = handler.DrawRegion(clockArea, this.Data, GlobalContext);
                        rescaled = this.HandsAreaChanged(GlobalContext);
                        if (((visibleAreaChanged | rescaled) 
                                    & repaintAllowed))
                        {
                            paintIntoOffscreen = true;
                        }
                    }
                    if (paintIntoOffscreen)
                    {
                        // The background image is only drawn when an image id is set and the frame
                        // option Label.Style.IsBold is off.
                        if (((__IecString.__LEN(this.imageId) > 0) 
                                    && (this.settings.Label.Style.IsBold == false)))
                        {
                            // The image is looked up in the owning visualisation's namespace and
                            // drawn with Label.Style.BackColor behind it.
                            renderer.ry(new __IecString(this.Visualisation.GetNamespace(((IGlobalContext)(GlobalContext)))), this.imageId, clockArea, (this.imageFlags | __globalcontext.Visuelembase.Constants2.FourLong), textLayer, 0L, this.settings.Label.Style.BackColor, true, this.Data, target, GlobalContext);
                        }
                    }
                    // scaleMode 0 saves the current draw context and sets a zoom that fits a
                    // square of side squareSize into its visible part. For a square of 200 with
                    // 150 visible, the scale is 0.75. The saved context is put back after the
                    // hands are drawn.
                    if ((this.scaleMode == 0))
                    {
                        savedContext = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                        squareSize = System.Math.Min(((short)((this.Bounds.Items[1].X - this.Bounds.Items[0].X))), ((short)((this.Bounds.Items[3].Y - this.Bounds.Items[0].Y))));
                        squareArea.Items[0].X = this.Bounds.Items[0].X;
                        squareArea.Items[0].Y = this.Bounds.Items[0].Y;
                        squareArea.Items[1].X = ((short)((squareArea.Items[0].X + squareSize)));
                        squareArea.Items[1].Y = squareArea.Items[0].Y;
                        squareArea.Items[2].X = squareArea.Items[1].X;
                        squareArea.Items[2].Y = ((short)((squareArea.Items[0].Y + squareSize)));
                        squareArea.Items[3].X = squareArea.Items[0].X;
                        squareArea.Items[3].Y = squareArea.Items[2].Y;
                        // regionArea is the same object as squareArea, so any change
                        // EnumerateElements makes to it is what visibleSize reads next.
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots regionArea = squareArea;
                        this.Data.GlobalData.ChartMath.EnumerateElements(regionArea, GlobalContext);
                        visibleSize = System.Math.Min(((short)((squareArea.Items[1].X - squareArea.Items[0].X))), ((short)((squareArea.Items[3].Y - squareArea.Items[0].Y))));
                        scale = ((float)(((1f * visibleSize) / squareSize)));
                        offsetX = squareArea.Items[0].X;
                        offsetY = squareArea.Items[0].Y;
                        zoom.SetWithDivisors(offsetX, offsetY, ((float)(scale)), ((float)(scale)), 1f, 1f, GlobalContext);
                        this.Data.GlobalData.ChartMath.CloneSummary(zoom, GlobalContext);
                    }
                    else
                    {
                        // For scaleMode 1, zoomPoint holds the clock size on both axes and
                        // zoomRect the element's placement. The matching SetElementState call
                        // after the hands uses the same pair.
                        if ((this.scaleMode == 1))
                        {
                            zoomPoint.X = this.GetClockSize(0, GlobalContext);
                            zoomPoint.Y = zoomPoint.X;
                            zoomRect.TopLeft.X = this.Position.X;
                            zoomRect.TopLeft.Y = this.Position.Y;
                            zoomRect.BottomRight.X = ((short)((this.Position.Extra1 + this.Position.X)));
                            zoomRect.BottomRight.Y = ((short)((this.Position.Extra2 + this.Position.Y)));
                            renderer.RenderLayeredCore(zoomPoint, zoomRect, false, false, false, 0, target, GlobalContext);
                        }
                    }
                    // From here on, all drawing uses bounds at the origin with the element's size,
                    // and clockArea is rebuilt as a square in those local coordinates.
                    localBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext)));
                    localBounds.X = 0;
                    localBounds.Y = 0;
                    this.GetClockRect(localBounds, clockArea, 0, GlobalContext);
                    if (paintIntoOffscreen)
                    {
                        // The frame is drawn using the colour from Label.Style.ForeColor for both colours.
                        if (this.settings.Label.Style.IsBold)
                        {
                            look.ValueB = 5L;
                            look.ValueA = 0L;
                            frameColors.PrimaryColor = (this.settings.Label.Style.ForeColor & 4294967295L);
                            frameColors.SecondaryColor = (frameColors.PrimaryColor & 4294967295L);
                            renderer.DrawRegionEdges(clockArea, 2, look, frameColors, edgeFlag, this.Data, target, GlobalContext);
                            look.ValueB = 0L;
                        }
                        // Border.Thickness 0 skips the marks, but the numbers are still drawn.
                        if ((this.settings.Border.Thickness != 0))
                        {
                            if (this.useFloatDrawing)
                            {
                                this.DrawScaleFloat(clockArea, localBounds, GlobalContext);
                            }
                            else
                            {
                                this.DrawScale(clockArea, localBounds, GlobalContext);
                            }
                        }
                        this.DrawNumbers(clockArea, localBounds, GlobalContext);
                        if (useLocal)
                        {
                            renderer.DrawPixel(0, this.Data, GlobalContext);
                        }
                    }
                    if ((!(useLocal)))
                    {
                        // Hands are drawn after the dial, so they lie on top of the marks and
                        // numbers.
                        this.DrawHands(this.currentTime, localBounds, GlobalContext);
                        // firstRunTicks is 0 here, so the client state's ticks are reset to 0
                        // after each hand pass.
                        this.clientState.Ticks = (firstRunTicks & 4294967295L);
                    }
                    if ((this.scaleMode == 0))
                    {
                        // Puts back the draw context saved before the zoom.
                        this.Data.GlobalData.ChartMath.CloneSummary(savedContext, GlobalContext);
                    }
                    if ((this.scaleMode == 1))
                    {
                        // Closes the scaleMode 1 setup begun by RenderLayeredCore, using the same
                        // point and rectangle.
                        renderer.SetElementState(zoomPoint, zoomRect, false, false, false, 0, target, GlobalContext);
                    }
                }
            }
            // The error frame can appear even when the clock itself was not painted, provided an
            // error is set, bit 31 of errorState is clear and bit 1 of paintFlags is set.
            if (((this.errorState != 0L) 
                        && ((this.errorState & 2147483648L) == 0L) 
                        && ((paintFlags & 2L) == 2L)))
            {
                __globalcontext.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.errorText, GlobalContext);
            }
            return msg;
        }
        
        public virtual void Subscribe(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IObserver newObserver, IGlobalContext GlobalContext)
        {
            // Keeps only one observer; each call replaces the previous one.
            this.observer = newObserver;
        }
        
        /// <summary>
        /// Splits a time of day in milliseconds into hour, minute, second and millisecond in a new
        /// structure. Values above one day wrap with modulo. Exactly 86,400,000 is left as it is
        /// and fails the next test, so the fields keep their constructed values. Example:
        /// 45,296,789 ms gives 12 h, 34 min, 56 s and 789 ms. Date fields are never set here.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues TimeOfDayToDateTime(long timeOfDay, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues ret_temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            long milliseconds;
            milliseconds = 0L;
            milliseconds = (__ConversionFunctions.TIMEOFDAY_TO_UDINT(timeOfDay) & 4294967295L);
            if ((milliseconds > 86400000L))
            {
                milliseconds = ((milliseconds % 86400000L) & 4294967295L);
            }
            if ((milliseconds < 86400000L))
            {
                // Each step divides by its unit and keeps the remainder for the next step, and
                // each result is masked to 16 bits.
                result.Hour = (__ConversionFunctions.UDINT_TO_UINT((milliseconds / 3600000L)) & 65535);
                milliseconds = ((milliseconds % 3600000L) & 4294967295L);
                result.Minute = (__ConversionFunctions.UDINT_TO_UINT((milliseconds / 60000L)) & 65535);
                milliseconds = ((milliseconds % 60000L) & 4294967295L);
                result.Second = (__ConversionFunctions.UDINT_TO_UINT((milliseconds / 1000L)) & 65535);
                result.Milliseconds = (__ConversionFunctions.UDINT_TO_UINT((milliseconds % 1000L)) & 65535);
            }
            ret_temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(result.__getDeepCopy(GlobalContext)));
            return ret_temp;
        }
        
        /// <summary>
        /// Resolves the background image id from Label.Style.Text. "&lt;default&gt;" builds an id
        /// from the style identifier of Label.Content with the "__VisualizationStyle." prefix.
        /// Empty text yields EmptyText, and any other text is used as the id.
        /// </summary>
        public virtual __IecString GetImageId(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            __IecString ret_temp = new __IecString();
            __IecString styleName = new __IecString();
            if (this.settings.Label.Style.Text.Equals("<default>"))
            {
                styleName.__MOVE(__globalcontext.Visuelembase.GetStyleIdentifier(this.settings.Label.Content, GlobalContext));
                ret_temp.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", styleName));
            }
            else
            {
                if (this.settings.Label.Style.Text.Equals(""))
                {
                    ret_temp.__MOVE(__GlobalContext.EmptyText);
                }
                else
                {
                    ret_temp.__MOVE(this.settings.Label.Style.Text);
                }
            }
            return ret_temp;
        }
        
        /// <summary>
        /// Copies the local date and time into target. The day of week is renumbered so Monday is 1
        /// and Sunday is 7, instead of .NET's Sunday 0.
        /// </summary>
        public virtual bool ReadSystemTime(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues target, IGlobalContext GlobalContext)
        {
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues now = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            System.DateTime myDateTime = System.DateTime.Now;
            now.DayOfWeek = (((int)myDateTime.DayOfWeek == 0) ? 7 : (int)myDateTime.DayOfWeek);
            now.DayOfYear = myDateTime.DayOfYear;
            now.Year = myDateTime.Year;
            now.Month = myDateTime.Month;
            now.Hour = myDateTime.Hour;
            now.Minute = myDateTime.Minute;
            now.Second = myDateTime.Second;
            now.Milliseconds = myDateTime.Millisecond;
            target.__MOVE(now, GlobalContext);
            return msg;
        }
        
        /// <summary>
        /// Always answers AccessNone. As a side effect, when the requested info equals yy and a
        /// client slot is held, clientState is marked active.
        /// </summary>
        public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            short msg = 0;
            msg = __globalcontext.Visuelembase.InfoCodeSet.AccessNone;
            if ((__globalcontext.Visuelembase.InfoCodeSet.yy == info.RequestedInfo))
            {
                if ((this.clientDataIndex != -1))
                {
                    this.clientState.IsActive = true;
                }
            }
            return msg;
        }
        
        /// <summary>
        /// Computes the box for one hour number. The anchor starts below the centre, at the radius
        /// plus half the font height plus one. It is turned by angle through Co and becomes a box 2
        /// * fontHeight + 1 wide and fontHeight tall around the anchor. For a 200 box at the
        /// origin, numberInset 80 and font height 12, the radius is 20 and the anchor is (100, 27)
        /// before turning.
        /// </summary>
        public virtual bool GetNumberRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pivot, short angle, short fontHeight, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            pivot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(pivot.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint textPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short radius;
            if ((bounds.Extra1 > bounds.Extra2))
            {
                radius = ((short)((((bounds.Extra2 / 2) 
                                * (100 - this.numberInset)) / 100)));
            }
            else
            {
                radius = ((short)((((bounds.Extra1 / 2) 
                                * (100 - this.numberInset)) / 100)));
            }
            if ((bounds.Extra1 > bounds.Extra2))
            {
                // Unlike the ticks, X here uses half the side rather than half of the side minus
                // one.
                textPoint.X = ((short)((bounds.X 
                                + (bounds.Extra2 / 2))));
                textPoint.Y = __ConversionFunctions.LREAL_TO_INT((((bounds.Y + radius) 
                                + (fontHeight * 0.5)) + 1d));
            }
            else
            {
                textPoint.X = ((short)((bounds.X 
                                + (bounds.Extra1 / 2))));
                textPoint.Y = __ConversionFunctions.LREAL_TO_INT((((bounds.Y + radius) 
                                + (fontHeight * 0.5)) + 1d));
            }
            textPoint = __globalcontext.Visuelembase.Co(textPoint, pivot, angle, GlobalContext);
            topLeft.X = ((short)((textPoint.X 
                            - fontHeight)));
            topLeft.Y = __ConversionFunctions.LREAL_TO_INT((textPoint.Y 
                            - (fontHeight * 0.5)));
            bottomRight.X = ((short)(((textPoint.X 
                            + fontHeight) + 1)));
            bottomRight.Y = __ConversionFunctions.LREAL_TO_INT((textPoint.Y 
                            + (fontHeight * 0.5)));
            __globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rect, GlobalContext);
            return msg;
        }
        
        /// <summary>
        /// Reads configuration into working fields. Colours, the number font, the insets and the
        /// hand size come from the style when colorSource is 0, and from settings otherwise, with
        /// insets from Model.Layout only in Model.Mode 1. Then drawShadow, imageFlags, imageId, the
        /// pivot squares and drawStyle are set, followed by the hand colours for that style. A
        /// running framework also gives the element client slot 0 when it holds none.
        /// </summary>
        public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleValue;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString defaultValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            LongWrapper result = new LongWrapper();
            result.value = 0L;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings defaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            long hourColor;
            long minuteColor;
            long secondColor;
            long centerColor;
            hourColor = 0L;
            minuteColor = 0L;
            secondColor = 0L;
            centerColor = 0L;
            int drawingFlags;
            this.Visualisation = visualisation;
            drawingFlags = __globalcontext.Visuelembase.Commands.SettingsManager.GetDintValue(__globalcontext.Visuelembase.VariableNames.FeatureFlagKey.GetString(), 0, GlobalContext);
            // The feature flag bit with value 4 turns on floating point mark drawing. Nothing here
            // turns it off, so a value set earlier stays.
            if (((__ConversionFunctions.DINT_TO_UDINT(drawingFlags) & 4L) != 0L))
            {
                this.useFloatDrawing = true;
            }
            if ((this.colorSource == 0))
            {
                // result is the same wrapper for every lookup. The checks further down read it
                // right after the GetString call they follow.
                hourColor = (__globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementClockHandsHourHandColor.GetString(), 4278190080L, result, GlobalContext) & 4294967295L);
                minuteColor = (__globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementClockHandsMinuteHandColor.GetString(), 4278190080L, result, GlobalContext) & 4294967295L);
                secondColor = (__globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementClockHandsSecondsHandColor.GetString(), 4278190080L, result, GlobalContext) & 4294967295L);
                this.borderColor = (__globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementClockLinesColor.GetString(), 4293717228L, result, GlobalContext) & 4294967295L);
                centerColor = (__globalcontext.Visuelembase.Commands.Style.GetColor(__globalcontext.Visuelembase.StyleKeys.ElementClockCenterPointColor.GetString(), 4278190080L, result, GlobalContext) & 4294967295L);
                this.numberFont = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)((object)(__globalcontext.Visuelembase.Commands.Style.GetFontWithColor(__globalcontext.Visuelembase.StyleKeys.FontStandard.GetString(), ((IVisuStructFont)(defaultFont)), __globalcontext.Visuelembase.StyleKeys.ElementClockNumericsFontColor.GetString(), 4293717228L, result, GlobalContext))));
                this.scaleInset = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningLineMovement.GetString(), 100L, result, GlobalContext));
                this.numberInset = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningNumericsMovement.GetString(), 80L, result, GlobalContext));
                this.handLengthPercent = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningHandSizeFactor.GetString(), 100L, result, GlobalContext));
            }
            else
            {
                // Position.Top, Width and Height carry the hour, minute and second hand colours,
                // and Color.Value the centre colour, each cut to 32 bits.
                hourColor = (this.settings.Position.Top & 4294967295L);
                minuteColor = (this.settings.Position.Width & 4294967295L);
                secondColor = (this.settings.Position.Height & 4294967295L);
                this.borderColor = (this.settings.Border.Color & 4294967295L);
                centerColor = (this.settings.Color.Value & 4294967295L);
                // The font is deep-copied, so later changes to settings do not alter the font
                // already in use.
                this.numberFont = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(this.settings.Value.Element.__getDeepCopy(GlobalContext)));
                if ((this.settings.Model.Mode == 1))
                {
                    this.scaleInset = this.settings.Model.Layout.Height;
                    this.numberInset = this.settings.Model.Layout.Width;
                    this.handLengthPercent = this.settings.Model.Layout.Spacing;
                }
                else
                {
                    this.scaleInset = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningLineMovement.GetString(), 100L, result, GlobalContext));
                    this.numberInset = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningNumericsMovement.GetString(), 80L, result, GlobalContext));
                    this.handLengthPercent = __ConversionFunctions.UDINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetUDINT(__globalcontext.Visuelembase.StyleKeys.ElementClockPositioningHandSizeFactor.GetString(), 100L, result, GlobalContext));
                }
            }
            this.drawShadow = this.settings.Border.IsRounded;
            defaultValue.__MOVE(__GlobalContext.FalseText);
            styleValue = new __IecString(__globalcontext.Visuelembase.Commands.Style.GetString(__globalcontext.Visuelembase.StyleKeys.ElementClock3DLines.GetString(), defaultValue.GetString(), result, GlobalContext));
            // The style text overrides IsRounded only when the lookup reports ErrorCode0 and the
            // value is exactly TRUE or FALSE. Any other result keeps the IsRounded setting.
            if ((result.value == __globalcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
            {
                if (styleValue.Equals(((object)("TRUE"))))
                {
                    this.drawShadow = true;
                }
                else
                {
                    if (styleValue.Equals(((object)("FALSE"))))
                    {
                        this.drawShadow = false;
                    }
                }
            }
            // Only scaleMode 0 and 1 set imageFlags; any other value keeps the previous flags.
            if ((this.scaleMode == 0))
            {
                this.imageFlags = (__globalcontext.Visuelembase.Constants2.Mask4096 & 4294967295L);
            }
            else
            {
                if ((this.scaleMode == 1))
                {
                    this.imageFlags = (__globalcontext.Visuelembase.Constants2.Mask8192 & 4294967295L);
                }
            }
            this.imageId.__MOVE(this.GetImageId(GlobalContext));
            // The pivot squares are rebuilt here as well as in the first Update, so they follow
            // the bounds known at this point.
            this.UpdatePivot(GlobalContext);
            defaultValue.__MOVE(__GlobalContext.ClassicStyleName);
            styleValue = new __IecString(__globalcontext.Visuelembase.Commands.Style.GetString(__globalcontext.Visuelembase.StyleKeys.ElementMeterCommonArrowDesign.GetString(), defaultValue.GetString(), result, GlobalContext));
            // CLASSIC gives style 0 and MODERN gives style 1. Any other text or a failed lookup
            // keeps the current drawStyle.
            if ((result.value == __globalcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0))
            {
                if (styleValue.Equals(((object)("CLASSIC"))))
                {
                    this.drawStyle = ((short)(0));
                }
                else
                {
                    if (styleValue.Equals(((object)("MODERN"))))
                    {
                        this.drawStyle = ((short)(1));
                    }
                }
            }
            this.secondHandColors.SecondaryColor = (secondColor & 4294967295L);
            this.minuteHandColors.SecondaryColor = (minuteColor & 4294967295L);
            this.hourHandColors.SecondaryColor = (hourColor & 4294967295L);
            this.centerColors.SecondaryColor = (centerColor & 4294967295L);
            // Only the modern style also fills PrimaryColor; in classic style PrimaryColor keeps
            // its earlier value.
            if ((this.drawStyle == 1))
            {
                this.secondHandColors.PrimaryColor = (secondColor & 4294967295L);
                this.minuteHandColors.PrimaryColor = (minuteColor & 4294967295L);
                this.hourHandColors.PrimaryColor = (hourColor & 4294967295L);
                this.centerColors.PrimaryColor = (centerColor & 4294967295L);
            }
            if (((this.clientDataIndex == -1) 
                        && __globalcontext.Visuelembase.Commands.IsRunning))
            {
                this.clientDataIndex = 0;
            }
            return msg;
        }
        
        /// <summary>
        /// Fills rect with the clock's drawing area. Mode 0 gives a square anchored at the top-left
        /// of bounds with the smaller side as its edge, so bounds at (10, 20) sized 300 by 200 give
        /// (10, 20) to (210, 220). Any other mode turns the full bounds into a rectangle with
        /// ShapeToRectangle. bounds is copied, so the caller's object stays unchanged.
        /// </summary>
        public virtual bool GetClockRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, short mode, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            if ((mode == 0))
            {
                topLeft.X = bounds.X;
                topLeft.Y = bounds.Y;
                bottomRight.X = ((short)((bounds.X 
                                + System.Math.Min(bounds.Extra1, bounds.Extra2))));
                bottomRight.Y = ((short)((bounds.Y 
                                + System.Math.Min(bounds.Extra1, bounds.Extra2))));
                __globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rect, GlobalContext);
            }
            else
            {
                __globalcontext.Visuelembase.ShapeToRectangle(bounds, rect, GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Reports whether any hand area needs repainting within the element's surrounding
        /// rectangle. It checks hour, then minute, then second, and stops at the first hand that
        /// does. It compares the current and previous boxes kept by UpdateHandRect, so it only has
        /// real data once DrawHands has run.
        /// </summary>
        public virtual bool HandsAreaChanged(IGlobalContext GlobalContext)
        {
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingRect;
            surroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            surroundingRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((object)(GetSurroundingRect(GlobalContext))));
            // CloneBounds produces the rectangle that is then passed to every PartNeedsRepaint
            // check.
            surroundingRect = this.Data.GlobalData.ChartMath.CloneBounds(surroundingRect, GlobalContext);
            msg = this.Data.GlobalData.Canvas.PartNeedsRepaint(surroundingRect, this.hourHandRect, this.hourHandOldRect, GlobalContext);
            if ((!(msg)))
            {
                msg = this.Data.GlobalData.Canvas.PartNeedsRepaint(surroundingRect, this.minuteHandRect, this.minuteHandOldRect, GlobalContext);
            }
            if ((!(msg)))
            {
                msg = this.Data.GlobalData.Canvas.PartNeedsRepaint(surroundingRect, this.secondHandRect, this.secondHandOldRect, GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Gives the client slot back only when not retaining and when time reading is enabled. The
        /// index is then set to -1.
        /// </summary>
        public virtual bool ReleaseClientData(bool retain, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool msg = false;
            if (((!(retain)) 
                        && __globalcontext.Visuelembase.Commands.IsRunning))
            {
                if ((this.clientDataIndex != -1))
                {
                    // The index is reset right after Release, so a second call finds -1 and
                    // releases nothing.
                    __globalcontext.Visuelembase.Commands.Pump.Release(this.clientDataIndex, GlobalContext);
                    this.clientDataIndex = -1;
                }
            }
            return msg;
        }
        
        /// <summary>
        /// Draws the hour, minute and second hands from a copy of time and stores each hand's box.
        /// Angles are 90 minus the clockwise clock angle, so 12 o'clock is 90 and 3 o'clock is 0. A
        /// scale factor chosen from settings.Position.Left and drawStyle is passed to DrawHand, and
        /// combinations not listed keep 1.0. A handLengthPercent of zero or less skips all three
        /// hands.
        /// </summary>
        public virtual bool DrawHands(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues time, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, IGlobalContext GlobalContext)
        {
            time = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(time.__getDeepCopy(GlobalContext)));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            bool msg = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList secondHand = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList minuteHand = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList hourHand = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            short angle;
            float scale;
            if ((this.handLengthPercent > 0))
            {
                // The hour angle is 30 per hour plus half a degree per minute, with the minutes
                // halved by integer division. At 3:30 this gives 90 + 15 = 105, which becomes -105
                // + 90 = -15.
                angle = ((short)(((__ConversionFunctions.UINT_TO_INT(30) 
                                    * __ConversionFunctions.UINT_TO_INT(time.Hour)) 
                                + __ConversionFunctions.UINT_TO_INT(time.Minute / 2))));
                angle = ((short)(((angle * -1) 
                                + 90)));
                scale = 1.0f;
                // Hour hand scales: Left 0 with style 0 gives 1.5. Left 1 with style 1, Left 3 and
                // Left 5 give 1.8. Left 4 gives 2 in style 0 and 3 in style 1.
                if (((this.settings.Position.Left == 0) 
                            && (this.drawStyle == 0)))
                {
                    scale = 1.5f;
                }
                else
                {
                    if (((this.settings.Position.Left == 1) 
                                && (this.drawStyle == 1)))
                    {
                        scale = 1.8f;
                    }
                    else
                    {
                        if ((this.settings.Position.Left == 3))
                        {
                            scale = 1.8f;
                        }
                        else
                        {
                            if ((this.settings.Position.Left == 4))
                            {
                                if ((this.drawStyle == 0))
                                {
                                    scale = 2f;
                                }
                                else
                                {
                                    scale = 3f;
                                }
                            }
                            else
                            {
                                if ((this.settings.Position.Left == 5))
                                {
                                    scale = 1.8f;
                                }
                            }
                        }
                    }
                }
                this.DrawHand(bounds, this.hourHandLength, hourHand, this.hourHandColors, angle, false, ((float)(scale)), GlobalContext);
                // The box is updated right after each DrawHand, while hand still holds what that
                // call left in it.
                this.UpdateHandRect(this.hourHandRect, this.hourHandOldRect, hourHand, GlobalContext);
            }
            if ((this.handLengthPercent > 0))
            {
                // The minute angle is 6 per minute plus 1 per ten whole seconds. At 30 min 45 s
                // this gives 180 + 4 = 184, which becomes -94.
                angle = ((short)(((__ConversionFunctions.UINT_TO_INT(6) 
                                    * __ConversionFunctions.UINT_TO_INT(time.Minute)) 
                                + __ConversionFunctions.UINT_TO_INT(time.Second / 10))));
                angle = ((short)(((angle * -1) 
                                + 90)));
                scale = 1.0f;
                // Minute hand scales: Left 0 with style 1 gives 0.8. Left 1 gives 0.6 or 1.2 for
                // style 0 or 1, and Left 3 gives 1.5. Left 4 with style 1 gives 3, and Left 2
                // gives 0.7 or 0.6.
                if (((this.settings.Position.Left == 0) 
                            && (this.drawStyle == 1)))
                {
                    scale = 0.8f;
                }
                else
                {
                    if ((this.settings.Position.Left == 1))
                    {
                        if ((this.drawStyle == 0))
                        {
                            scale = 0.6f;
                        }
                        else
                        {
                            scale = 1.2f;
                        }
                    }
                    else
                    {
                        if ((this.settings.Position.Left == 3))
                        {
                            scale = 1.5f;
                        }
                        else
                        {
                            if (((this.settings.Position.Left == 4) 
                                        && (this.drawStyle == 1)))
                            {
                                scale = 3f;
                            }
                            else
                            {
                                if ((this.settings.Position.Left == 2))
                                {
                                    if ((this.drawStyle == 0))
                                    {
                                        scale = 0.7f;
                                    }
                                    else
                                    {
                                        scale = 0.6f;
                                    }
                                }
                            }
                        }
                    }
                }
                this.DrawHand(bounds, this.minuteHandLength, minuteHand, this.minuteHandColors, angle, false, ((float)(scale)), GlobalContext);
                this.UpdateHandRect(this.minuteHandRect, this.minuteHandOldRect, minuteHand, GlobalContext);
            }
            if ((this.handLengthPercent > 0))
            {
                // The second angle is 6 per second with no sub-second part, so the hand jumps once
                // a second. 45 s gives 270, which becomes -180.
                angle = ((short)((__ConversionFunctions.UINT_TO_INT(6) 
                                    * __ConversionFunctions.UINT_TO_INT(time.Second))));
                angle = ((short)(((angle * -1) 
                                + 90)));
                scale = 1.0f;
                // Second hand scales: Left 0 gives 0.5, and Left 2 gives 0.4 or 0.3 for style 0 or
                // 1. Left 1 gives 0.3 or 0.7, Left 3 gives 0.7, Left 4 gives 0.6 and Left 5 gives
                // 0.4.
                if ((this.settings.Position.Left == 0))
                {
                    scale = 0.5f;
                }
                else
                {
                    if ((this.settings.Position.Left == 2))
                    {
                        if ((this.drawStyle == 0))
                        {
                            scale = 0.4f;
                        }
                        else
                        {
                            scale = 0.3f;
                        }
                    }
                    else
                    {
                        if ((this.settings.Position.Left == 1))
                        {
                            if ((this.drawStyle == 0))
                            {
                                scale = 0.3f;
                            }
                            else
                            {
                                scale = 0.7f;
                            }
                        }
                        else
                        {
                            if ((this.settings.Position.Left == 3))
                            {
                                scale = 0.7f;
                            }
                            else
                            {
                                if ((this.settings.Position.Left == 4))
                                {
                                    scale = 0.6f;
                                }
                                else
                                {
                                    if ((this.settings.Position.Left == 5))
                                    {
                                        scale = 0.4f;
                                    }
                                }
                            }
                        }
                    }
                }
                // Only the second hand is flagged as such for the painter.
                this.DrawHand(bounds, this.secondHandLength, secondHand, this.secondHandColors, angle, true, ((float)(scale)), GlobalContext);
                this.UpdateHandRect(this.secondHandRect, this.secondHandOldRect, secondHand, GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Sets handRect to the bounding box of the outer pivot square and the hand's points, with
        /// the bottom-right corner one past the largest coordinate. The previous box goes to
        /// oldRect only when the new box differs, so oldRect keeps the last distinct position. For
        /// a pivot square from 95 to 105 and hand points reaching up to (100, 30), the box is (95,
        /// 30) to (106, 106).
        /// </summary>
        public virtual void UpdateHandRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handRect, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList hand, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short minX;
            short maxX;
            short minY;
            short maxY;
            short pointIndex;
            previousRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(handRect.__getDeepCopy(GlobalContext)));
            minX = this.pivotOuter.Items[0].X;
            minY = this.pivotOuter.Items[0].Y;
            maxX = this.pivotOuter.Items[0].X;
            maxY = this.pivotOuter.Items[0].Y;
            for (pointIndex = 1; (pointIndex <= 3); pointIndex = ((short)((pointIndex + 1))))
            {
                minX = System.Math.Min(minX, this.pivotOuter.Items[((int)(pointIndex))].X);
                minY = System.Math.Min(minY, this.pivotOuter.Items[((int)(pointIndex))].Y);
                maxX = System.Math.Max(maxX, this.pivotOuter.Items[((int)(pointIndex))].X);
                maxY = System.Math.Max(maxY, this.pivotOuter.Items[((int)(pointIndex))].Y);
            }
            // With a Count of 0, this loop adds nothing and the box stays the pivot square.
            for (pointIndex = 0; (pointIndex <= (hand.Count - 1)); pointIndex = ((short)((pointIndex + 1))))
            {
                minX = System.Math.Min(minX, hand.Points[((int)(pointIndex))].X);
                minY = System.Math.Min(minY, hand.Points[((int)(pointIndex))].Y);
                maxX = System.Math.Max(maxX, hand.Points[((int)(pointIndex))].X);
                maxY = System.Math.Max(maxY, hand.Points[((int)(pointIndex))].Y);
            }
            handRect.TopLeft.X = minX;
            handRect.TopLeft.Y = minY;
            handRect.BottomRight.X = maxX;
            handRect.BottomRight.Y = maxY;
            handRect.BottomRight.X = ((short)((handRect.BottomRight.X + 1)));
            handRect.BottomRight.Y = ((short)((handRect.BottomRight.Y + 1)));
            if ((!(__globalcontext.Visuelembase.RectsEqual(handRect, previousRect, GlobalContext))))
            {
                oldRect.__MOVE(previousRect, GlobalContext);
            }
        }
        
        /// <summary>
        /// Returns the smaller of the element's width and height in mode 0, and the width alone in
        /// any other mode; a 300 by 200 element gives 200 in mode 0. Width is corner 1 minus corner
        /// 0 on X, and height is corner 2 minus corner 1 on Y.
        /// </summary>
        public virtual short GetClockSize(short mode, IGlobalContext GlobalContext)
        {
            short msg = 0;
            if ((mode == 0))
            {
                if (((this.Bounds.Items[1].X - this.Bounds.Items[0].X) 
                            > (this.Bounds.Items[2].Y - this.Bounds.Items[1].Y)))
                {
                    msg = ((short)((this.Bounds.Items[2].Y - this.Bounds.Items[1].Y)));
                }
                else
                {
                    msg = ((short)((this.Bounds.Items[1].X - this.Bounds.Items[0].X)));
                }
            }
            else
            {
                msg = ((short)((this.Bounds.Items[1].X - this.Bounds.Items[0].X)));
            }
            return msg;
        }
        
        /// <summary>
        /// Floating point twin of DrawScale, with the same three mark layouts, line widths and
        /// shadow passes. Marks are built by BuildTickFloat, turned by RotateTickFloat, and drawn
        /// with RenderPolygonPath for lines and RenderDisplayed for squares. Paint calls it instead
        /// of DrawScale when useFloatDrawing is set.
        /// </summary>
        public virtual void DrawScaleFloat(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            area = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(area.__getDeepCopy(GlobalContext)));
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(bounds.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint middle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape tick = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape tickLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] linePoints;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            float squareLength;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad square = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad(GlobalContext);
            short lineWidth;
            long shadowColor;
            short tickIndex;
            bool isMainTick;
            int[] __vla_bounds_2_0 = new int[1];
            __vla_bounds_2_0[0] = 2;
            linePoints = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[])(__ArrayCopy.__CREATE_2(__vla_bounds_2_0, GlobalContext)));
            linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            squareLength = 0f;
            lineWidth = 0;
            shadowColor = 0L;
            tickIndex = 0;
            look.ValueB = 0L;
            look.ValueA = 0L;
            look.LineWidth = 2;
            if (this.drawShadow)
            {
                shadowColor = (__globalcontext.Visuelembase.AdjustBrightness(this.settings.Border.Color, 80, GlobalContext) & 4294967295L);
                colors.PrimaryColor = (shadowColor & 4294967295L);
            }
            else
            {
                colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
            }
            colors.SecondaryColor = (this.settings.Border.Color & 4294967295L);
            middle.X = ((short)((area.Items[0].X 
                            + ((area.Items[1].X - area.Items[0].X) / 2))));
            middle.Y = ((short)((area.Items[0].Y 
                            + ((area.Items[3].Y - area.Items[0].Y) / 2))));
            if ((this.settings.Border.Thickness == 2))
            {
                lineWidth = this.settings.Border.Style;
                for (tickIndex = 0; (tickIndex <= 60); tickIndex = ((short)((tickIndex + 1))))
                {
                    look.Version = lineWidth;
                    if (((tickIndex % 5) == 0))
                    {
                        look.Version = ((short)((look.Version + 2)));
                        this.BuildTickFloat(bounds, tick, 1, 0, GlobalContext);
                    }
                    else
                    {
                        this.BuildTickFloat(bounds, tick, this.settings.Border.Thickness, 0, GlobalContext);
                    }
                    this.RotateTickFloat(tick, middle, ((short)((tickIndex * 6))), GlobalContext);
                    linePoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(tick.vertices[0].__getDeepCopy(GlobalContext)));
                    linePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(tick.vertices[1].__getDeepCopy(GlobalContext)));
                    tickLine.vertices = linePoints;
                    tickLine.kind = ((short)(2));
                    if (this.drawShadow)
                    {
                        look.Version = ((short)((look.Version + 2)));
                        colors.PrimaryColor = (shadowColor & 4294967295L);
                        this.Data.GlobalData.ChartMath.RenderPolygonPath(tick, 1, look, colors, false, false, this.Data, this.Data.PaintBuffer, GlobalContext);
                        look.Version = ((short)((look.Version - 2)));
                        colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                    }
                    this.Data.GlobalData.ChartMath.RenderPolygonPath(tickLine, 1, look, colors, false, false, this.Data, this.Data.PaintBuffer, GlobalContext);
                }
            }
            else
            {
                if ((this.settings.Border.Thickness == 1))
                {
                    lineWidth = this.settings.Border.Style;
                    for (tickIndex = 0; (tickIndex <= 11); tickIndex = ((short)((tickIndex + 1))))
                    {
                        look.Version = lineWidth;
                        this.BuildTickFloat(bounds, tick, this.settings.Border.Thickness, 0, GlobalContext);
                        this.RotateTickFloat(tick, middle, ((short)((tickIndex * 30))), GlobalContext);
                        linePoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(tick.vertices[0].__getDeepCopy(GlobalContext)));
                        linePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(tick.vertices[1].__getDeepCopy(GlobalContext)));
                        tickLine.vertices = linePoints;
                        tickLine.kind = ((short)(2));
                        isMainTick = false;
                        isMainTick = ((tickIndex == 0) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 3) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 6) 
                                    | isMainTick);
                        isMainTick = ((tickIndex == 9) 
                                    | isMainTick);
                        if (isMainTick)
                        {
                            look.Version = ((short)((look.Version + 2)));
                        }
                        if (this.drawShadow)
                        {
                            look.Version = ((short)((look.Version + 2)));
                            colors.PrimaryColor = (shadowColor & 4294967295L);
                            this.Data.GlobalData.ChartMath.RenderPolygonPath(tick, 1, look, colors, false, false, this.Data, this.Data.PaintBuffer, GlobalContext);
                            look.Version = ((short)((look.Version - 2)));
                            colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                        }
                        this.Data.GlobalData.ChartMath.RenderPolygonPath(tickLine, 1, look, colors, false, false, this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                }
                else
                {
                    if ((this.settings.Border.Thickness == 3))
                    {
                        look.Version = 1;
                        for (tickIndex = 0; (tickIndex <= 11); tickIndex = ((short)((tickIndex + 1))))
                        {
                            isMainTick = false;
                            isMainTick = ((tickIndex == 0) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 3) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 6) 
                                        | isMainTick);
                            isMainTick = ((tickIndex == 9) 
                                        | isMainTick);
                            if (isMainTick)
                            {
                                this.BuildTickFloat(bounds, tick, this.settings.Border.Thickness, ((short)((this.settings.Border.Style + 2))), GlobalContext);
                            }
                            else
                            {
                                this.BuildTickFloat(bounds, tick, this.settings.Border.Thickness, this.settings.Border.Style, GlobalContext);
                            }
                            // As in DrawScale, the marker side is measured before rotation, but
                            // here it stays a float and is halved without rounding.
                            squareLength = ((float)((tick.vertices[1].X - tick.vertices[0].X)));
                            this.RotateTickFloat(tick, middle, ((short)((tickIndex * 30))), GlobalContext);
                            square.points[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(tick.vertices[0].__getDeepCopy(GlobalContext)));
                            square.points[0].X = ((float)((square.points[0].X - (squareLength / 2d))));
                            square.points[0].Y = ((float)((square.points[0].Y - (squareLength / 2d))));
                            square.points[1].X = ((float)((square.points[0].X + squareLength)));
                            square.points[1].Y = ((float)(square.points[0].Y));
                            square.points[2].X = ((float)(square.points[1].X));
                            square.points[2].Y = ((float)((square.points[0].Y + squareLength)));
                            square.points[3].X = ((float)(square.points[0].X));
                            square.points[3].Y = ((float)(square.points[2].Y));
                            if (this.drawShadow)
                            {
                                look.Version = ((short)((look.Version + 2)));
                                colors.PrimaryColor = (shadowColor & 4294967295L);
                                this.Data.GlobalData.ChartMath.RenderDisplayed(square, 2, look, colors, false, this.Data, this.Data.PaintBuffer, true, GlobalContext);
                                look.Version = ((short)((look.Version - 2)));
                                colors.PrimaryColor = (this.settings.Border.Color & 4294967295L);
                            }
                            this.Data.GlobalData.ChartMath.RenderDisplayed(square, 2, look, colors, false, this.Data, this.Data.PaintBuffer, true, GlobalContext);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same as RotateTick for Point2D vertices, using RotatePoint2D. The loop is bounded by kind.
        /// </summary>
        public virtual bool RotateTickFloat(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape tick, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pivot, short angle, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            pivot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(pivot.__getDeepCopy(GlobalContext)));
            bool msg = false;
            short pointIndex;
            pointIndex = 0;
            for (pointIndex = 0; (pointIndex <= tick.kind); pointIndex = ((short)((pointIndex + 1))))
            {
                tick.vertices[((int)(pointIndex))] = __globalcontext.Visuelembase.RotatePoint2D(tick.vertices[((int)(pointIndex))], pivot, ((short)((angle + 180))), GlobalContext);
            }
            return msg;
        }
        
        /// <summary>
        /// Shows 12:15:30 when no live time is available. Only hour, minute and second are set, so
        /// milliseconds and date fields keep their previous values.
        /// </summary>
        public virtual void SetDefaultTime(IGlobalContext GlobalContext)
        {
            this.currentTime.Minute = 15;
            this.currentTime.Second = 30;
            this.currentTime.Hour = 12;
        }
    }
}
#pragma warning restore 219
