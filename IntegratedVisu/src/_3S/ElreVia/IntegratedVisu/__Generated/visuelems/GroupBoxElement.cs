/*
 * Implements a group-box visual element that draws a frame with a gap for its caption, keeps the
 * caption's measured size, and passes input to an input handler or to child elements.
 * Configuration arrives as a Hashtable keyed by numeric ids. CreateAnimationInstances and
 * CreateMultipleUsageInstances first replace the sub-objects the ids will write into, and
 * SetValuesGeneric then writes the values. Update turns the measured caption size in MeasureState
 * into the caption geometry in ContentRect, which the frame-drawing, text-drawing and visibility
 * methods all read. Paint detects caption and zoom changes and sends asynchronous measure
 * requests, and HandleInput stores the answers that come back as MeasureResult events. The frame
 * shape drawn by PaintFocusFrame and the rectangle reported by GetCompleteSurroundingRect both
 * depend on the same global frame style value.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    
    /// <summary>
    /// Generated visualization element for visu element GroupBox
    /// </summary>
    public class GroupBoxElement : _3S.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElement3, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Starts at 5 from __init. Initialize replaces it with the style provider's text-size
        /// value and uses the current value as the fallback. The provider returns a DINT, which
        /// DINT_TO_INT narrows to this short.
        /// </summary>
        public short TextSize;
        /// <summary>
        /// Caption geometry shared by several methods. Update sets X to Placement.X + 10 and keeps
        /// Placement's Y. Extra1 is the width of the gap left in the frame's top edge and Extra2 is
        /// the caption height. MeasureTextSize fills zero sizes with an estimate, and the frame,
        /// text and visibility code read Extra1 and Extra2.
        /// </summary>
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint ContentRect;
        /// <summary>
        /// Measurement state that Paint, UpdateMeasureCounter, PrepareElementInfo, HandleInput,
        /// Update and GetUpdateCounter all read or write. It holds the measured size, the
        /// outstanding request handle, the caption checksum, the last zoom factor and the retry
        /// flags. __MOVE copies only the reference, so an element and its copy share one
        /// measurement state until __init gives one of them a new object.
        /// </summary>
        public StateElement MeasureState;
        /// <summary>
        /// -1 means there is no client-data registration. Initialize turns -1 into 0 in client
        /// mode, and ReleaseSlot unregisters any value other than -1 and leaves 0 behind.
        /// </summary>
        public int ClientDataHandle;
        /// <summary>
        /// Filled by Initialize from the style provider and masked to 32 bits. DrawCollapsedFrame
        /// uses it as both frame colours.
        /// </summary>
        public long BackColor;
        /// <summary>
        /// Starts false and can be set through SetValuesGeneric with a bool value. It is the sole
        /// input for both IsActive5 and GetEnabledFlag.
        /// </summary>
        public bool IsVisible;
        
        /// <summary>
        /// Activate calls __init, so every field has its default value as soon as construction
        /// finishes.
        /// </summary>
        public GroupBoxElement(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
             // A non-null context of any other type makes this explicit cast throw
             // InvalidCastException, so construction fails before Activate runs.
             __GlobalContext f = (__GlobalContext) GlobalContext;
            // Activate ignores both flags and runs __init, so the field defaults are in place when
            // the constructor returns. Its false return value is not used.
            Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Field initialisers run before the constructor body, and neither Activate nor __init
        /// touches this field. It therefore stays 0, which means no alarm frame, until
        /// SetErrorState changes it. Paint and GetUpdateCounter both read it.
        /// </summary>
        protected long ErrorState = ((long)(0));
        
        /// <summary>
        /// Passed to DrawErrorFrame in Paint. Like ErrorState, __init does not reset it.
        /// </summary>
        protected string ErrorText2 = "???";
        
        /// <summary>
        /// Defaults: text size 5, no client-data handle (-1), background colour 0, not visible.
        /// </summary>
        public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The base class is reset first, so base-class fields have their defaults before this
            // class sets its own.
            base.__init(GlobalContext);
             __GlobalContext f = (__GlobalContext) GlobalContext;
            this.TextSize = ((short)(5));
            // A new ShapePoint discards any caption geometry from before the reset. It holds
            // useful sizes again only after the next Update.
            this.ContentRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            // A new StateElement also detaches this element from any measurement state it shared
            // with another element through __MOVE.
            this.MeasureState = new StateElement(GlobalContext);
            // -1 is the "no handle" value that Initialize and ReleaseSlot test for.
            this.ClientDataHandle = ((int)(-1));
            this.BackColor = ((long)(0));
            this.IsVisible = false;
        }
        
        /// <summary>
        /// Builds a fresh element, which runs __init, and then overwrites it with this element's
        /// state.
        /// </summary>
        public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext 
                    GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            // The constructor already runs Activate and __init, so the new element starts from
            // defaults before __MOVE overwrites its fields.
            GroupBoxElement result = new GroupBoxElement(GlobalContext);
            // __MOVE reads from this and writes into result. Its mix of deep copies and shared
            // references decides which sub-objects the copy shares with this element.
            result.__MOVE(this, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Copies all state from another GroupBoxElement. Value-like structures are deep-copied,
        /// while handlers, texts, MeasureState and similar members are assigned by reference and so
        /// are shared with the source. PartList is copied element-wise into this element's own
        /// array.
        /// </summary>
        public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext 
                    GlobalContext)
        {
            // A non-null object of another type throws InvalidCastException here. A null argument
            // leaves t null, and the next line then throws NullReferenceException.
            GroupBoxElement t = ((GroupBoxElement)(obj));
            // The client data is shared, not copied, so both elements draw through the same Data
            // object.
            this.Data = t.Data;
            this.Visualisation = t.Visualisation;
            this.Owner = t.Owner;
            // The focus and enabled flags are deep-copied, so toggling focus on one element leaves
            // the other unchanged. Every deep-copied member must be non-null in the source,
            // because __getDeepCopy is called on it.
            Toggle = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(t.Toggle.__getDeepCopy(GlobalContext)));
            // The child set is a separate object after this line. When SetValuesGeneric later
            // assigns whole arrays into the copy's set, the source's set is not affected.
            ChildElements = ((VisualElementSet)(t.ChildElements.__getDeepCopy(GlobalContext)));
            ScrollOffset = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(t.ScrollOffset.__getDeepCopy(GlobalContext)));
            TextState = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(t.TextState.__getDeepCopy(GlobalContext)));
            this.LastHidden = t.LastHidden;
            this.IsStatic = t.IsStatic;
            this.HasScrolled = t.HasScrolled;
            this.SelectedIndex = t.SelectedIndex;
            // The visibility table is assigned by reference, so both elements see the same table
            // object.
            this.VisibilityTable = t.VisibilityTable;
            this.HasVisibilityTable = t.HasVisibilityTable;
            this.PaintFirst = t.PaintFirst;
            this.LayerOrder = t.LayerOrder;
            this.HasLayerOrder = t.HasLayerOrder;
            this.OffsetX = t.OffsetX;
            this.OffsetY = t.OffsetY;
            this.RenderCache = t.RenderCache;
            this.IsEnabled = t.IsEnabled;
            this.HasFocusFrame = t.HasFocusFrame;
            this.DisplayMode = t.DisplayMode;
            // Placement, OffsetVector, Colors and Geometry are deep-copied. Per-id writes in
            // SetValuesGeneric to fields such as Placement.X therefore change only this element.
            Placement = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(t.Placement.__getDeepCopy(GlobalContext)));
            OffsetVector = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(t.OffsetVector.__getDeepCopy(GlobalContext)));
            Colors = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks)(t.Colors.__getDeepCopy(GlobalContext)));
            Geometry = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState)(t.Geometry.__getDeepCopy(GlobalContext)));
            // The text fields are assigned by reference. SetValuesGeneric assigns a new value to
            // the field instead of editing the shared one, so a later text assignment on one
            // element does not change the other element's field.
            this.PrimaryText = t.PrimaryText;
            this.SecondaryText = t.SecondaryText;
            CaptionInfo = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextBuffer)(t.CaptionInfo.__getDeepCopy(GlobalContext)));
            // Metrics and the animation objects that follow are shared by reference.
            // SetValuesGeneric writes into their members, so such a write on the copy also shows
            // in the source unless CreateAnimationInstances or CreateMultipleUsageInstances has
            // first replaced the object with a fresh one.
            this.Metrics = t.Metrics;
            this.PositionAnimation = t.PositionAnimation;
            this.ColorAnimation = t.ColorAnimation;
            // The tooltip object is shared as well. When SetValuesGeneric sets its OwningElement
            // to the writing element, both elements see that change.
            this.Tooltip = t.Tooltip;
            this.LabelData = t.LabelData;
            this.ValueBinding = t.ValueBinding;
            this.TimedAnimation = t.TimedAnimation;
            this.EventDispatch = t.EventDispatch;
            this.StateHandler = t.StateHandler;
            // InputHandler is shared, so both elements dispatch events to the same handler object.
            this.InputHandler = t.InputHandler;
            // Bounds is deep-copied. The drawing methods take another deep copy of it before
            // converting it to screen coordinates.
            Bounds = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(t.Bounds.__getDeepCopy(GlobalContext)));
            this.LastChecksum = t.LastChecksum;
            LayoutState = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)(t.LayoutState.__getDeepCopy(GlobalContext)));
            MainPart = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)(t.MainPart.__getDeepCopy(GlobalContext)));
            this.MainPartRef = t.MainPartRef;
            this.Owner3 = t.Owner3;
            // The values are copied into the array this element already holds. The array object
            // stays the same, so any reference to this.PartList stays valid.
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(t.PartList, this.PartList, GlobalContext);
            this.State = t.State;
            this.SlotIndex = t.SlotIndex;
            this.TextSize = t.TextSize;
            // ContentRect is deep-copied here, but Update replaces it with a fresh object on its
            // next run anyway.
            ContentRect = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(t.ContentRect.__getDeepCopy(GlobalContext)));
            // MeasureState is shared, so a measurement result that HandleInput stores for one
            // element also appears in the other.
            this.MeasureState = t.MeasureState;
            // The handle value is copied, so both elements hold the same client-data handle
            // number.
            this.ClientDataHandle = t.ClientDataHandle;
            this.BackColor = t.BackColor;
            this.IsVisible = t.IsVisible;
        }
        
        /// <summary>
        /// Applies configured values by numeric id. Each id is handled on its own and any failure
        /// is silently skipped. A string is parsed with TryParse, and a string that does not parse
        /// leaves the field unchanged. Other values go through Convert, so out-of-range numbers
        /// throw and are skipped. Targets such as PositionAnimation or Metrics must already exist
        /// (see CreateAnimationInstances and CreateMultipleUsageInstances), or the write fails and
        /// is dropped.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // rhs holds the id being processed as a boxed long. Hashtable compares keys with
            // Equals, and a boxed Int32 never equals a boxed Int64. A value stored under an int
            // key with the same number is therefore not found.
            object rhs = null;
            // val keeps the last value read, so the outer catch can print it next to the id.
            object val = null;
            try
            {
                rhs = 2182350452L;
                // A null table makes ContainsKey throw NullReferenceException outside any per-id
                // try block. The outer catch then prints this first id with an empty value, and no
                // id is applied.
                if (values.ContainsKey(rhs))
                {
                    // Each id has its own try block, so a bad value for one id does not stop the
                    // ids after it.
                    try
                    {
                        val = values[rhs];
                        // Only a real bool is accepted for flags. A string such as "true" or a
                        // number such as 1 fails the test and leaves IsVisible unchanged, with no
                        // message.
                        if (val is bool)
                        {
                            this.IsVisible = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 1165035537L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if (val is bool)
                        {
                            this.IsEnabled = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 394923068L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if (val is bool)
                        {
                            this.HasFocusFrame = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 3549563837L;
                // tptemp is one scratch variable shared by every short-valued id below. It is read
                // only after TryParse has succeeded.
                short tptemp;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        // String values are parsed with short.TryParse under the current culture.
                        // "300" sets 300, and " -12 " sets -12 because surrounding white space and
                        // a sign are allowed. "12.5" and "40000" fail, so DisplayMode keeps its
                        // value.
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.DisplayMode = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            // Non-string values go through Convert.ToInt16. A double 12.5 gives 12
                            // and 13.5 gives 14 (round half to even), true gives 1, and a null
                            // value gives 0. An int 40000 throws OverflowException, which the
                            // catch below swallows.
                            this.DisplayMode = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // The write goes into this element's own Placement object. Update copies Placement
                // into ContentRect and adds 10 to X, so a new X shifts the caption on the next
                // Update.
                rhs = 1649127785L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Placement.X = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Placement.X = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Placement.Y reaches ContentRect.Y unchanged through that same copy in Update.
                rhs = 357335551L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Placement.Y = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Placement.Y = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Placement.Extra1 reaches ContentRect through Update's copy but is overwritten
                // there by the caption gap width. Placement as a whole is also the source
                // rectangle for GetCompleteSurroundingRect.
                rhs = 2422045748L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Placement.Extra1 = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Placement.Extra1 = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Update's copy also carries Placement.Extra2 into ContentRect, where it is
                // overwritten by the measured caption height, so it does not set the caption
                // height.
                rhs = 2134141914L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Placement.Extra2 = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Placement.Extra2 = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Extra3 is carried over into ContentRect by Update's copy and, like Y, is not
                // changed there.
                rhs = 3719097617L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Placement.Extra3 = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Placement.Extra3 = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // OffsetVector follows the same parsing rules as DisplayMode. __MOVE deep-copies
                // it, so this write stays local to this element.
                rhs = 550940142L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.OffsetVector.X = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.OffsetVector.X = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // A string that fails to parse leaves OffsetVector.Y unchanged, and no message is
                // written.
                rhs = 1473355128L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.OffsetVector.Y = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.OffsetVector.Y = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 2341735680L;
                // tptemp0 is the scratch variable for every 64-bit id and is used the same way as
                // tptemp.
                long tptemp0;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        // 64-bit fields use long.TryParse and Convert.ToInt64. A string
                        // "4294967295" fits and is stored. A ulong above long.MaxValue makes
                        // Convert.ToInt64 throw OverflowException, and the field keeps its old
                        // value.
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Colors.ColorMaskHigh = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Colors.ColorMaskHigh = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // ColorMaskLow follows the same long rules as ColorMaskHigh. Colors is deep-copied
                // in __MOVE, so the write stays local.
                rhs = 438423234L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Colors.ColorMaskLow = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Colors.ColorMaskLow = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Geometry is deep-copied in __MOVE, so its State and Step writes stay local to
                // this element.
                rhs = 2678395525L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Geometry.State = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Geometry.State = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // A float 2.5 becomes 2 and 3.5 becomes 4 through Convert.ToInt16's round half to
                // even.
                rhs = 2827249010L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Geometry.Step = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Geometry.Step = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Text ids have no type test. Any value that is not a string makes the cast throw
                // InvalidCastException, and the field keeps its value. A null value casts to
                // string without error and is passed on to __toCharArray.
                rhs = 823443203L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.PrimaryText = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // SecondaryText follows the same cast rule. Like PrimaryText it is a field
                // assignment, so an element that shares the old text through __MOVE keeps it.
                rhs = 3438453433L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.SecondaryText = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // CaptionInfo is deep-copied in __MOVE, so Caption and Hint writes change only
                // this element.
                rhs = 390574330L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.CaptionInfo.Caption = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // Hint uses the same string cast as Caption. A number or bool value is skipped
                // silently.
                rhs = 571893170L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.CaptionInfo.Hint = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // This writes into Metrics in place. If CreateMultipleUsageInstances saw none of
                // the text-style ids, Metrics is the object the element already had, which may be
                // shared with another element through __MOVE.
                rhs = 2340015797L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Metrics.Style = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Style = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // DrawText combines Size and Alignment with a bitwise OR into one flags argument.
                rhs = 2565699834L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Metrics.Size = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Size = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Alignment is the other half of that OR in DrawText, so its value range should be
                // kept apart from Size's.
                rhs = 4134387352L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Metrics.Alignment = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Alignment = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Font names are wrapped in a new __IecString. A non-string value fails the cast
                // and is skipped.
                rhs = 1603690730L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.Metrics.Font.Name = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // Metrics is one of the inputs ResolveTextStyle reads. When the resolved height is
                // 12, a missing caption height is estimated at 1.3 × 12 in MeasureTextSize.
                rhs = 4253639993L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.Metrics.Font.Height = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Font.Height = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Update passes the resolved font flags to the offline measurement together with
                // the name and height.
                rhs = 2729990903L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Metrics.Font.Flags = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Font.Flags = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // CharSet is a 64-bit field and follows the long parsing and conversion rules.
                rhs = 1213979116L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Metrics.Font.CharSet = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Font.CharSet = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Font.Color is 64-bit as well. A string such as "16711680" parses with
                // long.TryParse.
                rhs = 3488306084L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Metrics.Font.Color = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Font.Color = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Metrics.Color is a separate field from Metrics.Font.Color. Both are 64-bit and
                // follow the long rules.
                rhs = 663104332L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.Metrics.Color = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.Metrics.Color = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // PositionAnimation must exist. CreateAnimationInstances creates a new one when
                // any of its five ids is present, so writing a single coordinate leaves the others
                // at the fresh object's defaults.
                rhs = 3560616238L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.PositionAnimation.Effect.Origin.X = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.PositionAnimation.Effect.Origin.X = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Origin.Y uses the short rules. A decimal string such as "10.0" fails TryParse
                // and is ignored.
                rhs = 2738717112L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.PositionAnimation.Effect.Origin.Y = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.PositionAnimation.Effect.Origin.Y = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // A value outside the short range, such as 70000, is dropped whether it arrives as
                // a string (TryParse fails) or as a number (Convert throws).
                rhs = 2277200375L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.PositionAnimation.Effect.ScaleX = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.PositionAnimation.Effect.ScaleX = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 1097714728L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.PositionAnimation.Effect.ScaleY = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.PositionAnimation.Effect.ScaleY = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 2858320360L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.PositionAnimation.Effect.Angle = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.PositionAnimation.Effect.Angle = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // ColorAnimation is handled the same way: CreateAnimationInstances creates a new
                // object for any of its four ids.
                rhs = 3528305787L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ColorAnimation.StartHandle.X = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ColorAnimation.StartHandle.X = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 2773130477L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ColorAnimation.StartHandle.Y = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ColorAnimation.StartHandle.Y = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 874137650L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ColorAnimation.EndHandle.X = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ColorAnimation.EndHandle.X = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 1126004900L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ColorAnimation.EndHandle.Y = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ColorAnimation.EndHandle.Y = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 2477733581L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        // Changing a bound variable, tooltip or text list marks the tooltip as
                        // unregistered and makes this element its owner, so that the tooltip is
                        // registered again. Changing the conversion strings does not do this.
                        this.Tooltip.VarText = ((string)(val));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                // The conversion-string ids are not among the ids checked in
                // CreateAnimationInstances. A conversion string on its own therefore writes into
                // the Tooltip object the element already holds.
                rhs = 2477733598L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.Tooltip.TextConversion = ((string)(val));
                    }
                    catch
                    {
                    }
                }
                // VarTooltip behaves like VarText: the tooltip is marked unregistered and this
                // element becomes its owner.
                rhs = 4168582468L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.Tooltip.VarTooltip = ((string)(val));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                // Like TextConversion, this writes into the existing Tooltip object and does not
                // change its registration state.
                rhs = 4168582485L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.Tooltip.TooltipConversion = ((string)(val));
                    }
                    catch
                    {
                    }
                }
                // Int-sized ids use int.TryParse and Convert.ToInt32. A long 3000000000, for
                // example, overflows and is dropped.
                rhs = 2589246937L;
                // tptemp1 is the int scratch variable and is used the same way as tptemp and
                // tptemp0.
                int tptemp1;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.Tooltip.TypeCode = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.Tooltip.TypeCode = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // A text-list change also sets OwningElement and clears IsRegistered, so the
                // tooltip is registered again with the new list.
                rhs = 2852968045L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.Tooltip.TextListName = ((string)(val));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                // CreateAnimationInstances gives LabelData a fresh object when any of its four ids
                // is present.
                rhs = 2114174855L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.LabelData.Text = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // BoolTextFalse, like Text and AltText, is wrapped in a new __IecString. A
                // non-string value is skipped.
                rhs = 3774423699L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.LabelData.BoolTextFalse = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                rhs = 1759708742L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.LabelData.AltText = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                rhs = 1965383614L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.LabelData.TextIndex = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.LabelData.TextIndex = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // ValueBinding gets a fresh object when any of its eight ids is present.
                // ResolveTextStyle reads it together with Metrics.
                rhs = 3913753950L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.ValueBinding.Source.Name = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch
                    {
                    }
                }
                // Source.Height is a short, so "32768" or a number above 32767 is dropped.
                rhs = 2073431371L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ValueBinding.Source.Height = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.Source.Height = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 1845689383L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.ValueBinding.Source.Flags = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.Source.Flags = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 4141274772L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.ValueBinding.Source.CharSet = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.Source.CharSet = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 55702900L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.ValueBinding.Source.Color = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.Source.Color = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // ColorValue is 64-bit. A string with a sign and surrounding spaces still parses.
                rhs = 303799588L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.ValueBinding.ColorValue = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.ColorValue = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // RawBits takes any value in the long range. A hexadecimal string such as "FF"
                // does not parse with long.TryParse and is ignored.
                rhs = 3718999670L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.ValueBinding.RawBits = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.RawBits = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // ChangeFlags is an int and follows the int rules.
                rhs = 518523764L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.ValueBinding.ChangeFlags = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.ValueBinding.ChangeFlags = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Flags inside the sub-objects follow the same bool-only rule as the top-level
                // flags.
                rhs = 1999528970L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is bool))
                        {
                            this.TimedAnimation.IsActive = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                // TimedAnimation.Source colour masks follow the long rules. TimedAnimation is
                // recreated when any of its four ids is present.
                rhs = 2175578022L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.TimedAnimation.Source.ColorMaskHigh = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.TimedAnimation.Source.ColorMaskHigh = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 573394764L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.TimedAnimation.Source.ColorMaskLow = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.TimedAnimation.Source.ColorMaskLow = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // TimedAnimation.Flags is an int. A double 1.5 becomes 2 through Convert.ToInt32's
                // round half to even.
                rhs = 2801311658L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.TimedAnimation.Flags = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.TimedAnimation.Flags = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // EventDispatch is recreated when any of its three ids is present.
                rhs = 1271844420L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.EventDispatch.Look.Version = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.EventDispatch.Look.Version = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Look.ValueB is 64-bit and follows the long rules.
                rhs = 4110469609L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && long.TryParse(((string)(val)), out tptemp0))
                        {
                            this.EventDispatch.Look.ValueB = tptemp0;
                        }
                        else if ((val is string) == false)
                        {
                            this.EventDispatch.Look.ValueB = System.Convert.ToInt64(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // EventMask is an int. A string that fails int.TryParse leaves it unchanged.
                rhs = 3812933378L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.EventDispatch.EventMask = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.EventDispatch.EventMask = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // StateHandler is recreated when any of its five ids is present. Its four flags
                // accept only real bool values.
                rhs = 2880254039L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is bool))
                        {
                            this.StateHandler.Source.IsEnabled = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                // Like the other StateHandler flags, a string "false" is not accepted and the
                // field keeps its value.
                rhs = 2496894244L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is bool))
                        {
                            this.StateHandler.Source.IsFocused = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 2032199554L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is bool))
                        {
                            this.StateHandler.Source.IsVisible = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 684573748L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is bool))
                        {
                            this.StateHandler.Source.IsLocked = ((bool)(val));
                        }
                    }
                    catch
                    {
                    }
                }
                // ChangeMask is an int and follows the int rules.
                rhs = 1992176533L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && int.TryParse(((string)(val)), out tptemp1))
                        {
                            this.StateHandler.ChangeMask = tptemp1;
                        }
                        else if ((val is string) == false)
                        {
                            this.StateHandler.ChangeMask = System.Convert.ToInt32(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // A null value casts to null without error and clears the handler, and HandleInput
                // then skips every handler dispatch. A value of another type fails the cast and is
                // skipped.
                rhs = 2831247615L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.InputHandler = ((_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(val));
                    }
                    catch
                    {
                    }
                }
                // The array is stored by reference, not copied, so later changes the caller makes
                // to it are seen by this element.
                rhs = 3783246333L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Elements = ((_3S.ElreVia.VisuGenerated.IVisualElementIEC[])(val));
                    }
                    catch
                    {
                    }
                }
                // The value must be exactly a short[]. An int[] fails the cast and Indices keeps
                // its array.
                rhs = 157864806L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Indices = ((short[])(val));
                    }
                    catch
                    {
                    }
                }
                // HandleInput loops over the first Flags entries of Elements. With Flags 3 it
                // passes the event to indices 0, 1 and 2.
                rhs = 3990508630L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ChildElements.Flags = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ChildElements.Flags = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // Offsets also needs a short[]. The array is stored by reference, like Indices.
                rhs = 2110522711L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Offsets = ((short[])(val));
                    }
                    catch
                    {
                    }
                }
                // Count is stored as given. HandleInput uses Flags, not Count, as its loop bound.
                rhs = 3682077714L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ChildElements.Count = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ChildElements.Count = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                // The ids near long.MaxValue write the same fields as the ids above. Both are
                // applied in this order, so when both are present these values win.
                rhs = 9223372036854775793L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        this.InputHandler = ((_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(val));
                    }
                    catch
                    {
                    }
                }
                // The high-id group follows the same order as the first group: Elements, Indices,
                // Flags, Offsets, Count.
                rhs = 9223372036854775794L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Elements = ((_3S.ElreVia.VisuGenerated.IVisualElementIEC[])(val));
                    }
                    catch
                    {
                    }
                }
                rhs = 9223372036854775798L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Indices = ((short[])(val));
                    }
                    catch
                    {
                    }
                }
                rhs = 9223372036854775795L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ChildElements.Flags = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ChildElements.Flags = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
                rhs = 9223372036854775796L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        ChildElements.Offsets = ((short[])(val));
                    }
                    catch
                    {
                    }
                }
                rhs = 9223372036854775797L;
                if (values.ContainsKey(rhs))
                {
                    try
                    {
                        val = values[rhs];
                        if ((val is string) 
                                    && short.TryParse(((string)(val)), out tptemp))
                        {
                            this.ChildElements.Count = tptemp;
                        }
                        else if ((val is string) == false)
                        {
                            this.ChildElements.Count = System.Convert.ToInt16(val);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Only exceptions outside the per-id try blocks reach this point. rhs and val then
                // name the id being processed.
                System.Console.WriteLine("Invalid assignment: id = " + 
                        rhs + ", value = " + val);
                // Only the stack trace is printed. The exception is not rethrown, so the caller
                // cannot tell that the remaining ids were skipped.
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates fresh sub-objects for every animation group that has at least one id present.
        /// This must run before SetValuesGeneric writes into them. Several ids map to one group, so
        /// the object may be replaced several times; that is harmless because it is still empty at
        /// this stage.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // rhs follows the id being checked, but the catch below prints only the stack trace.
            object rhs = null;
            try
            {
                // These five ids are the ones SetValuesGeneric writes into PositionAnimation.
                rhs = 3560616238L;
                if (values.ContainsKey(rhs))
                {
                    PositionAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                rhs = 2738717112L;
                if (values.ContainsKey(rhs))
                {
                    PositionAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                rhs = 2277200375L;
                if (values.ContainsKey(rhs))
                {
                    PositionAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                rhs = 1097714728L;
                if (values.ContainsKey(rhs))
                {
                    PositionAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                rhs = 2858320360L;
                if (values.ContainsKey(rhs))
                {
                    PositionAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                // The four ids SetValuesGeneric writes into ColorAnimation. Any of them gives a
                // fresh RotationHandles.
                rhs = 3528305787L;
                if (values.ContainsKey(rhs))
                {
                    ColorAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                rhs = 2773130477L;
                if (values.ContainsKey(rhs))
                {
                    ColorAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                rhs = 874137650L;
                if (values.ContainsKey(rhs))
                {
                    ColorAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                rhs = 1126004900L;
                if (values.ContainsKey(rhs))
                {
                    ColorAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                // Tooltip is recreated for the variable, tooltip, type and text-list ids. Any
                // tooltip fields set before this call are lost, because each new
                // TextVariableElement starts from its own defaults.
                rhs = 2477733581L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                // This id and the ids at the next three checks have no branch in SetValuesGeneric.
                // Their presence only gives the element a fresh Tooltip.
                rhs = 3079812980L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 4168582468L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 356777407L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 2029024410L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 1154294896L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 2589246937L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                rhs = 2852968045L;
                if (values.ContainsKey(rhs))
                {
                    Tooltip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                // The four LabelData ids from SetValuesGeneric.
                rhs = 2114174855L;
                if (values.ContainsKey(rhs))
                {
                    LabelData = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                rhs = 3774423699L;
                if (values.ContainsKey(rhs))
                {
                    LabelData = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                rhs = 1759708742L;
                if (values.ContainsKey(rhs))
                {
                    LabelData = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                rhs = 1965383614L;
                if (values.ContainsKey(rhs))
                {
                    LabelData = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                // The eight ValueBinding ids. Each one present creates a new RecordSlot, and the
                // last one created is kept.
                rhs = 3913753950L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 2073431371L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 1845689383L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 4141274772L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 55702900L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 303799588L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 3718999670L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                rhs = 518523764L;
                if (values.ContainsKey(rhs))
                {
                    ValueBinding = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                // The four TimedAnimation ids.
                rhs = 1999528970L;
                if (values.ContainsKey(rhs))
                {
                    TimedAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                rhs = 2175578022L;
                if (values.ContainsKey(rhs))
                {
                    TimedAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                rhs = 573394764L;
                if (values.ContainsKey(rhs))
                {
                    TimedAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                rhs = 2801311658L;
                if (values.ContainsKey(rhs))
                {
                    TimedAnimation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                // The three EventDispatch ids.
                rhs = 1271844420L;
                if (values.ContainsKey(rhs))
                {
                    EventDispatch = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EventDispatcher(GlobalContext);
                }
                rhs = 4110469609L;
                if (values.ContainsKey(rhs))
                {
                    EventDispatch = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EventDispatcher(GlobalContext);
                }
                rhs = 3812933378L;
                if (values.ContainsKey(rhs))
                {
                    EventDispatch = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.EventDispatcher(GlobalContext);
                }
                // The five StateHandler ids.
                rhs = 2880254039L;
                if (values.ContainsKey(rhs))
                {
                    StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                rhs = 2496894244L;
                if (values.ContainsKey(rhs))
                {
                    StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                rhs = 2032199554L;
                if (values.ContainsKey(rhs))
                {
                    StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                rhs = 684573748L;
                if (values.ContainsKey(rhs))
                {
                    StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                rhs = 1992176533L;
                if (values.ContainsKey(rhs))
                {
                    StateHandler = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception exc)
            {
                // Exceptions are only printed. Sub-objects created before the failure remain
                // assigned.
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Same pattern for the text style (Metrics): any of its ids creates a new TextStyle before
        /// the values are applied.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object rhs = null;
            try
            {
                // These nine ids are the ones SetValuesGeneric writes into Metrics and
                // Metrics.Font. A new TextStyle also means that an element made by __getDeepCopy
                // stops sharing its text style with the source.
                rhs = 2340015797L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 2565699834L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 4134387352L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 1603690730L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 4253639993L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 2729990903L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 1213979116L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 3488306084L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                rhs = 663104332L;
                if (values.ContainsKey(rhs))
                {
                    Metrics = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
            }
            catch (System.Exception exc)
            {
                // As in CreateAnimationInstances, only the stack trace is printed.
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Is called by the alarm management, if alarm state changes.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            // A non-zero state with bit 31 clear makes Paint draw the alarm frame. The value is
            // also part of the update counter, so a change causes a repaint.
            ErrorState = dwError;
        }
        
        /// <summary>
        /// Is called by the alarm management, if error text changes.
        /// </summary>
        public void SetErrorText(string stError)
        {
            // This text is shown in the alarm frame. The default is "???".
            ErrorText2 = stError;
        }
        
        /// <summary>
        /// Resets all fields through __init and always returns false.
        /// </summary>
        public override bool Activate(bool retain, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext 
                    GlobalContext)
        {
            // retain and inCopyCode are not read, so a retained activation resets the fields just
            // like a cold one.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Draws one pass of the rounded frame: caption-line stubs, edges and two lower corner arcs
        /// with radius px = 5. Rect, look and colors are deep-copied first, so the AdjustRect call
        /// below does not change the caller's rectangle.
        /// </summary>
        public virtual bool DrawConnectorPart(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            // rect is replaced by a deep copy, so the AdjustRect call below changes only this
            // method's copy.
            rect = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            look = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            colors = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            bool result = false;
            // recta receives the bounding box of each corner arc, built by RectFromPoints.
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tpc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] tmcrFrame;
            short px;
            int[] tmpVar0 = new int[] {2};
            // A two-entry point array. Each segment below is drawn by rewriting these two points
            // and drawing again.
            tmcrFrame = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(tmpVar0, GlobalContext);
            tmcrFrame[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // px is the corner radius used by the arcs and by the edge offsets around them.
            px = ((short)(5));
            // The left caption stub runs from left + 9, where the caption gap starts, back to left
            // + 1. With left 100 it goes from x 109 to x 101 on the caption line.
            tmcrFrame[0].X = ((short)((rect.Items[((int)(0))].X + 9)));
            // The top line sits at half the caption height, plus 1 px to offset it from the other
            // pass. Example: Extra2 14 puts it 8 px below the top.
            tmcrFrame[0].Y = ((short)(((rect.Items[((int)(0))].Y 
                        + (ContentRect.Extra2 / 2)) 
                        + 1)));
            tmcrFrame[1].X = ((short)((rect.Items[((int)(0))].X + 1)));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            tpc.Count = ((short)(2));
            // tpc keeps a reference to tmcrFrame, so the next DrawPolyline picks up each change to
            // the two points without Points being assigned again.
            tpc.Points = tmcrFrame;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // The left edge starts where the stub ended and runs straight down to the bottom-left
            // corner's Y.
            tmcrFrame[0].X = tmcrFrame[1].X;
            tmcrFrame[0].Y = tmcrFrame[1].Y;
            tmcrFrame[1].Y = ((short)(rect.Items[((int)(3))].Y));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // The right edge sits 1 px inside the right side and runs from the caption line down
            // to 1 px above the bottom.
            tmcrFrame[0].X = ((short)(((rect.Items[((int)(2))].X - 1) 
                        - 0)));
            tmcrFrame[0].Y = ((short)(((rect.Items[((int)(0))].Y 
                        + (ContentRect.Extra2 / 2)) 
                        + 1)));
            tmcrFrame[1].X = ((short)(((rect.Items[((int)(2))].X - 1) 
                        - 0)));
            tmcrFrame[1].Y = ((short)(((rect.Items[((int)(3))].Y - 1) 
                        - 0)));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // The line to the right of the caption starts after the caption gap, but never beyond
            // right − 5. A caption wider than the box therefore cannot push the start past the
            // end.
            tmcrFrame[0].X = System.Math.Min(((short)((((rect.Items[((int)(0))].X + 9) + 1) + ContentRect.Extra1))), 
                        ((short)((rect.Items[((int)(2))].X - px))));
            tmcrFrame[0].Y = ((short)(((rect.Items[((int)(0))].Y 
                        + (ContentRect.Extra2 / 2)) 
                        + 1)));
            tmcrFrame[1].X = ((short)(((rect.Items[((int)(2))].X - 1) 
                        - 0)));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // Narrows the rectangle by 1 px on the left before the corner arcs, so the arcs line
            // up with the left edge drawn above.
            f.Visuelembase.AdjustRect(rect, 1, 0, -1, 0, GlobalContext);
            // The lower-left arc box spans px + 1 px on both axes. With bottom 200 it goes from y
            // 194 to y 200, starting at the left edge as narrowed by AdjustRect.
            tmcrFrame[0].X = rect.Items[((int)(0))].X;
            tmcrFrame[0].Y = ((short)(((rect.Items[((int)(3))].Y - 1) 
                        - px)));
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 90, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            // The bottom edge runs between the two lower arcs. With left L and right R it goes
            // from L + 4 to R − 4 on the bottom line.
            tmcrFrame[0].X = ((short)(((rect.Items[((int)(0))].X + px) - 1)));
            tmcrFrame[0].Y = ((short)(rect.Items[((int)(2))].Y));
            tmcrFrame[1].X = ((short)(((rect.Items[((int)(2))].X + 1) 
                        - px)));
            tmcrFrame[1].Y = ((short)(rect.Items[((int)(2))].Y));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // The lower-right arc box is placed relative to the bottom edge's end point: 2 px left
            // of it and px + 1 px above it, again 6 px square.
            tmcrFrame[0].X = ((short)(((tmcrFrame[1].X - 1) - 1)));
            tmcrFrame[0].Y = ((short)(((tmcrFrame[1].Y - 1) - px)));
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 0, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// The change counter folds in the measured caption width and the alarm state. A new
        /// measurement or a change of ErrorState therefore counts as a change and triggers a
        /// repaint. Intermediate results are masked to 32 bits.
        /// </summary>
        public override long GetUpdateCounter(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            long result = ((long)(0));
            // The base counter is masked first, so the checksum helper starts from a 32-bit value.
            result = base.GetUpdateCounter(GlobalContext) & 4294967295L;
            // The measured caption width goes through INT_TO_UDINT before it is folded in.
            // Update's caption gap depends on this width, so a new width must count as a change.
            result = f.Visuelembase.VisuFctAddChecksum(result, 
                        _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.MeasureState.MeasuredSize.X), 
                        GlobalContext) & 4294967295L;
            // ErrorState is folded in last, so a change made by SetErrorState alters the result
            // even when nothing else changed.
            result = f.Visuelembase.VisuFctAddChecksum(result, this.ErrorState, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Reports whether any of the four frame strips overlaps the dirty region. The inside of
        /// the box is not tested, so a change there alone does not repaint the frame. Each strip is
        /// 2 px wide (border). The top strip also covers the caption height (Extra2 + 2).
        /// </summary>
        public override bool TestVisibility(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            // The caller's rectangle is deep-copied, so nothing here can change it.
            rect = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots areaRect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // border is the strip thickness used for all four frame strips.
            short border = ((short)(2));
            // upper edge including the caption
            area.X = rect.Items[((int)(0))].X;
            area.Y = rect.Items[((int)(0))].Y;
            area.Extra1 = ((short)((rect.Items[((int)(2))].X - rect.Items[((int)(0))].X)));
            // With a caption height of 14 the top strip is 16 px high and covers both the caption
            // and the frame line through its middle.
            area.Extra2 = ((short)((this.ContentRect.Extra2 + border)));
            f.Visuelembase.ShapeToRect(area, areaRect, GlobalContext);
            if (clientData.GlobalData.ChartMath.IsRectDirty(areaRect, clientData, GlobalContext))
            {
                result = true;
            }
            // lower edge
            area.X = rect.Items[((int)(0))].X;
            // The bottom strip is the last 2 px above the bottom Y.
            area.Y = ((short)((rect.Items[((int)(3))].Y - border)));
            area.Extra1 = ((short)((rect.Items[((int)(2))].X - rect.Items[((int)(0))].X)));
            area.Extra2 = border;
            f.Visuelembase.ShapeToRect(area, areaRect, GlobalContext);
            if (clientData.GlobalData.ChartMath.IsRectDirty(areaRect, clientData, GlobalContext))
            {
                result = true;
            }
            // left edge
            area.X = rect.Items[((int)(0))].X;
            area.Y = rect.Items[((int)(0))].Y;
            area.Extra1 = border;
            // The side strips cover the full height, from the top Y to the bottom Y.
            area.Extra2 = ((short)((rect.Items[((int)(2))].Y - rect.Items[((int)(0))].Y)));
            f.Visuelembase.ShapeToRect(area, areaRect, GlobalContext);
            if (clientData.GlobalData.ChartMath.IsRectDirty(areaRect, clientData, GlobalContext))
            {
                result = true;
            }
            // right edge
            area.X = ((short)((rect.Items[((int)(2))].X - border)));
            area.Y = rect.Items[((int)(0))].Y;
            area.Extra1 = border;
            area.Extra2 = ((short)((rect.Items[((int)(2))].Y - rect.Items[((int)(0))].Y)));
            f.Visuelembase.ShapeToRect(area, areaRect, GlobalContext);
            if (clientData.GlobalData.ChartMath.IsRectDirty(areaRect, clientData, GlobalContext))
            {
                result = true;
            }
            // All four strips are tested even after one is found dirty. The result is true if any
            // of them is.
            return result;
        }
        
        /// <summary>
        /// Recomputes the caption geometry in ContentRect. Outside client mode the caption is
        /// measured synchronously here. In client mode the size comes from the asynchronous result
        /// stored by HandleInput. A null caption gives size 0×0.
        /// </summary>
        public override bool Update(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint textExtent = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            // The base update runs first, so base-class state is current before the caption
            // geometry is rebuilt.
            base.Update(GlobalContext);
            // In client mode this block is skipped, and MeasuredSize keeps whatever HandleInput
            // last stored.
            if ((f.Visuelembase.Settings.IsClientMode == false))
            {
                if (((object)(this.TextState.Caption) != f.Visuelembase.Defaults.Null))
                {
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle tmpVar0 = textStyle;
                    // The effective text style is built from Metrics and ValueBinding into the
                    // local textStyle. Only its font name, height and flags are used for the
                    // measurement.
                    f.Visuelembase.ResolveTextStyle(this.Metrics, this.ValueBinding, tmpVar0, GlobalContext);
                    // The measured extent comes back as an object and is cast to VisuPoint. Its X
                    // and Y become the width and height.
                    textExtent = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((object)(
                                f.Visuelembase.VisuFctMeasureStringOfflineSynchronously(this.TextState.Caption, 
                                    textStyle.Font.Name.GetString(), textStyle.Font.Height, textStyle.Font.Flags, 
                                    f.Visuelembase.Settings.UseUnicode, GlobalContext))));
                    this.MeasureState.MeasuredSize.X = textExtent.X;
                    this.MeasureState.MeasuredSize.Y = textExtent.Y;
                }
                else
                {
                    this.MeasureState.MeasuredSize.X = ((short)(0));
                    this.MeasureState.MeasuredSize.Y = ((short)(0));
                }
            }
            // ContentRect starts as a copy of Placement, so Y is inherited. Then X is shifted 10
            // px right and the size comes from the measurement. Example: Placement.X 100 and a
            // measured size of 60×14 give X 110, Extra1 68 (60+8) and Extra2 14.
            this.ContentRect = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.Placement.__getDeepCopy(GlobalContext)));
            // The 10 px shift places the caption just right of where the frame's caption stub
            // begins, at left + 9.
            this.ContentRect.X = ((short)((this.Placement.X + 10)));
            // The caption height is taken straight from the measurement, even when it is 0.
            this.ContentRect.Extra2 = this.MeasureState.MeasuredSize.Y;
            // A width of 2 or less counts as no caption: Extra1 becomes 0 and the frame line
            // closes without a gap. Zero also makes MeasureTextSize fall back to its estimate when
            // the text is drawn.
            if ((this.MeasureState.MeasuredSize.X > 2))
            {
                // 8 px are added to the text width so the frame gap leaves room around the
                // caption. DINT_TO_INT narrows the sum to a short.
                this.ContentRect.Extra1 = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(
                            (this.MeasureState.MeasuredSize.X + 8));
            }
            else
            {
                this.ContentRect.Extra1 = ((short)(0));
            }
            return result;
        }
        
        /// <summary>
        /// The caption is drawn in a rectangle that starts 13 px right of the screen bounds (10 +
        /// 3). It is ContentRect.Extra1 wide and Extra2 high. The corners are written in the order
        /// 0, 1, 2, 3 = top-left, top-right, bottom-right, bottom-left.
        /// </summary>
        public override bool DrawText(char[] text, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            // A deep copy of Bounds is converted to screen coordinates, so Bounds itself stays in
            // element coordinates.
            recta = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpVar0 = recta;
            Data.GlobalData.ChartMath.ToScreenRect(tmpVar0, GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle tmpVar1 = textStyle;
            // Font, size and alignment come from the style resolved from Metrics and ValueBinding.
            f.Visuelembase.ResolveTextStyle(this.Metrics, this.ValueBinding, tmpVar1, GlobalContext);
            // This must come before the rectangle is built. It can fill in a zero Extra1 or
            // Extra2, and the corner math below reads both.
            MeasureTextSize(text, textStyle, GlobalContext);
            // The top of the text rectangle stays at the frame's top Y, and only the left side
            // moves.
            recta.Items[0].X = ((short)(((recta.Items[0].X + 10) + 3)));
            // Corner 2 is set before corners 1 and 3, because they copy their coordinates from
            // corners 0 and 2.
            recta.Items[2].X = ((short)((recta.Items[0].X + ContentRect.Extra1)));
            recta.Items[2].Y = ((short)((recta.Items[0].Y + ContentRect.Extra2)));
            recta.Items[1].X = recta.Items[2].X;
            recta.Items[1].Y = recta.Items[0].Y;
            recta.Items[3].X = recta.Items[0].X;
            recta.Items[3].Y = recta.Items[2].Y;
            // Size and alignment are combined into one flags value with a bitwise OR, so their bit
            // ranges must not overlap.
            Data.GlobalData.ChartMath.DrawTextInRect(recta, textStyle.Font, text, f.Visuelembase.Settings.UseUnicode, 
                        (textStyle.Size | textStyle.Alignment), true, true, Data, target, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Picks the frame drawing from the global frame style. Style 0 draws the group frame, 8, 9
        /// and 10 draw the collapsed frame, and every other value draws the rounded edge borders.
        /// GetCompleteSurroundingRect uses the same three-way split.
        /// </summary>
        public override bool PaintFocusFrame(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            look = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            colors = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            bool result = false;
            short tmpEdgeType = ((short)(0));
            // The style is read on every call, so a change of the global style takes effect on the
            // next frame paint.
            tmpEdgeType = f.Visuelembase.GetFrameStyle(GlobalContext);
            if ((tmpEdgeType == 0))
            {
                // Style 0 draws the square two-colour frame.
                DrawGroupFrame(target, GlobalContext);
            }
            else if (((tmpEdgeType == 8) 
                        || ((tmpEdgeType == 9) 
                        || (tmpEdgeType == 10))))
            {
                // DrawCollapsedFrame uses BackColor instead of the fixed colours.
                DrawCollapsedFrame(target, GlobalContext);
            }
            else
            {
                // Every other style value, including negative ones, draws the rounded two-pass
                // frame.
                DrawEdgeBorders(target, GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Passes updateMode to the base implementation and returns false, whatever the base
        /// reports.
        /// </summary>
        public override bool GetUpdateRects(short updateMode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            base.GetUpdateRects(updateMode, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Draws the second pass of the rounded frame: all four arcs (start angles 180, 90, 0 and
        /// 270, each 90° wide) joined by straight edges. The top edge is split around the caption
        /// at the same x positions as the first pass.
        /// </summary>
        public virtual bool DrawConnectorRoute(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            // Copies are taken so the caller's rectangle, look and colours stay unchanged, as in
            // DrawConnectorPart.
            rect = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            look = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            colors = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tpc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] tmcrFrame;
            short px;
            int[] tmpVar0 = new int[] {2};
            tmcrFrame = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(tmpVar0, GlobalContext);
            tmcrFrame[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // The same 5 px corner radius as the first pass.
            px = ((short)(5));
            // short caption line to the left of the text
            tmcrFrame[0].X = ((short)((rect.Items[0].X + 9)));
            // Unlike DrawConnectorPart, no 1 px is added here, so the two passes' top lines lie on
            // adjacent rows. With top 50 and caption height 14 this line is at y 57 and the first
            // pass's line is at y 58.
            tmcrFrame[0].Y = ((short)((rect.Items[0].Y + (ContentRect.Extra2 / 2))));
            // The stub ends at left + 4, where the upper-left arc begins.
            tmcrFrame[1].X = ((short)(((rect.Items[0].X + px) - 1)));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            tpc.Count = ((short)(2));
            tpc.Points = tmcrFrame;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // upper left corner
            tmcrFrame[0].X = rect.Items[0].X;
            tmcrFrame[0].Y = ((short)((rect.Items[0].Y + (ContentRect.Extra2 / 2))));
            // Each arc box is px + 1 = 6 px on both axes and is built from its top-left point.
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 180, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            // left edge
            tmcrFrame[0].X = rect.Items[0].X;
            // Starts from the Y of the upper-left arc, so the left edge continues from the bottom
            // of that arc.
            tmcrFrame[0].Y = ((short)(((tmcrFrame[0].Y + px) - 1)));
            tmcrFrame[1].X = tmcrFrame[0].X;
            // The left edge stops at bottom + 1 − px, which leaves room for the lower-left arc.
            tmcrFrame[1].Y = ((short)(((rect.Items[3].Y + 1) - px)));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // lower left corner
            tmcrFrame[0].X = tmcrFrame[1].X;
            // The lower-left arc box starts 2 px above where the left edge ended.
            tmcrFrame[0].Y = ((short)((tmcrFrame[1].Y - 2)));
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 90, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            // bottom edge
            tmcrFrame[0].X = ((short)(((rect.Items[0].X + px) - 1)));
            // The bottom edge lies on the bottom Y itself, from left + 4 to right − 4.
            tmcrFrame[0].Y = rect.Items[2].Y;
            tmcrFrame[1].X = ((short)(((rect.Items[2].X + 1) - px)));
            tmcrFrame[1].Y = rect.Items[2].Y;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // lower right corner
            tmcrFrame[0].X = ((short)((tmcrFrame[1].X - 2)));
            // The lower-right arc box starts 2 px left of the bottom edge's end and px + 1 px
            // above it.
            tmcrFrame[0].Y = ((short)(((tmcrFrame[1].Y - 1) - px)));
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 0, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            // right edge
            tmcrFrame[0].X = rect.Items[2].X;
            // The right edge starts px − 1 below the caption line, below the upper-right arc, and
            // ends at bottom + 1 − px.
            tmcrFrame[0].Y = ((short)((((rect.Items[0].Y + (ContentRect.Extra2 / 2)) - 1) + px)));
            tmcrFrame[1].X = rect.Items[2].X;
            tmcrFrame[1].Y = ((short)(((rect.Items[3].Y + 1) - px)));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // upper right corner
            tmcrFrame[0].X = ((short)(((tmcrFrame[0].X - 1) - px)));
            tmcrFrame[0].Y = ((short)(((tmcrFrame[0].Y + 1) - px)));
            tmcrFrame[1].X = ((short)(((tmcrFrame[0].X + 1) + px)));
            tmcrFrame[1].Y = ((short)(((tmcrFrame[0].Y + 1) + px)));
            f.Visuelembase.RectFromPoints(tmcrFrame[0], tmcrFrame[1], recta, GlobalContext);
            Data.GlobalData.ChartMath.DrawArc(recta, 270, 90, 0, look, colors, true, true, Data, target, GlobalContext);
            // caption line to the right of the text
            tmcrFrame[0].X = System.Math.Min(((short)((((rect.Items[0].X + 9) + 1) + ContentRect.Extra1))), 
                        ((short)((rect.Items[2].X - px))));
            tmcrFrame[0].Y = ((short)((rect.Items[0].Y + (ContentRect.Extra2 / 2))));
            // The right caption line ends at right + 1 − px, where the upper-right arc begins.
            tmcrFrame[1].X = ((short)(((rect.Items[2].X + 1) - px)));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Bounds the measurement retries. RetryCount goes 0→1→2→3 over successive measuring paints
        /// and then stops counting. When the count is 2 and no result has come back, the request is
        /// armed again (NeedsMeasure set, IsMeasured cleared). Nothing happens while MeasuredSize.X
        /// is 0 or less, because Paint requests unconditionally in that state.
        /// </summary>
        public virtual bool UpdateMeasureCounter(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Trace with a width above 0 and no result: the first measuring paint moves the count
            // from 0 to 1 and the second from 1 to 2. The third re-arms the request and moves it
            // to 3. After that nothing changes until PrepareElementInfo sets the count back to 0.
            if (((this.MeasureState.RetryCount < 3) 
                        && (this.MeasureState.MeasuredSize.X > 0)))
            {
                // Once HasResult is true, the counter still advances but never re-arms a request.
                if (((this.MeasureState.RetryCount > 1) 
                            && (this.MeasureState.HasResult == false)))
                {
                    this.MeasureState.NeedsMeasure = true;
                    this.MeasureState.IsMeasured = false;
                }
                this.MeasureState.RetryCount = ((short)((this.MeasureState.RetryCount + 1)));
            }
            return result;
        }
        
        /// <summary>
        /// Activity is tied to the IsVisible flag only.
        /// </summary>
        public override bool IsActive5(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool tempResult = false;
            tempResult = this.IsVisible;
            result = tempResult;
            return result;
        }
        
        /// <summary>
        /// Draws the rounded frame twice. The first pass uses all-bits-set colours for both primary
        /// and secondary. The second pass uses LastChecksum shaded with amount 64. Both passes get
        /// the same screen rectangle, and the route callee offsets its lines from the part callee.
        /// </summary>
        public virtual bool DrawEdgeBorders(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            long tempMixinterpolation = ((long)(0));
            colors.SecondaryColor = 4294967295L;
            colors.PrimaryColor = 4294967295L;
            // The look (ValueA 1, ValueB 0, Version 1) is the same for both passes. Only the
            // colours change between them.
            look.ValueA = ((long)(1));
            look.ValueB = ((long)(0));
            look.Version = ((short)(1));
            // Both passes draw from one screen-space copy of Bounds, and each callee copies it
            // again before adjusting it.
            recta = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpVar0 = recta;
            Data.GlobalData.ChartMath.ToScreenRect(tmpVar0, GlobalContext);
            // The first pass must run first, because the second pass overwrites part of it.
            DrawConnectorPart(target, recta, look, colors, GlobalContext);
            // The shade is computed on every call, so a change of LastChecksum shows on the next
            // frame paint.
            tempMixinterpolation = f.Visuelembase.ShadeColor
                (LastChecksum, ((short)(64)), GlobalContext) & 4294967295L;
            colors.SecondaryColor = tempMixinterpolation & 4294967295L;
            colors.PrimaryColor = tempMixinterpolation & 4294967295L;
            DrawConnectorRoute(target, recta, look, colors, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Fills in a caption size that is still zero with an estimate from the font height, so the
        /// text rectangle is never empty. Sizes that are already set are left alone.
        /// </summary>
        public virtual bool MeasureTextSize(char[] text, 
                    _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            float widthRatio = ((float)(2.4f));
            int charCount = 0;
            // Only a width of exactly 0 is estimated, and a negative width is kept. An empty
            // caption (charCount 0) gives an estimate of 0, so Extra1 can still be 0 afterwards.
            if ((ContentRect.Extra1 == ((short)(0))))
            {
                if (f.Visuelembase.Settings.UseUnicode)
                {
                    charCount = f.Stringutils.WStringLength(text, GlobalContext);
                }
                else
                {
                    charCount = f.Stringutils.StringLength(text, GlobalContext);
                }
                // Estimated width per character is Height − Height/2.4. For Height 12 that is 12 −
                // 5 = 7 px, so 10 characters give 70. charCount follows the wide-char or
                // single-byte length to match the caption encoding.
                ContentRect.Extra1 = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT
                    (((float)(((style.Font.Height - (style.Font.Height / widthRatio)) * 
                        _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(charCount)))));
            }
            // A font height of 0 gives an estimate of 0, so Extra2 can also stay 0 after this
            // call.
            if ((ContentRect.Extra2 == ((short)(0))))
            {
                // The estimated height is 1.3 × font height. For Height 12 that is 15.6, which is
                // converted by REAL_TO_INT.
                ContentRect.Extra2 = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT
                    ((((float)(style.Font.Height * ((float)(1.3f))))));
            }
            return result;
        }
        
        /// <summary>
        /// Assignes a structure of client specific data
        /// </summary>
        public override bool SetClientData(_3S.ElreVia.VisuGenerated.IVisuStructClientData 
                    clientData, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // The cast throws InvalidCastException if the client data is not a ClientData2. In
            // that case Data is left unchanged and the base is not called.
            this.Data = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData));
            // The base class receives the same object, so Data and the base refer to one
            // client-data structure.
            base.SetClientData(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData)), 
                        GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Repaints the element. It first checks whether the zoom or the caption text changed and,
        /// if so, resets measurement. On paints with flag 4 it may send an asynchronous
        /// text-measure request. It then runs the base paint, with focus highlighting on where
        /// supported, and finally draws the alarm frame on top when ErrorState calls for it.
        /// </summary>
        public override bool Paint(long paintFlags, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer = null;
            bool checkText = false;
            bool focusPaint = false;
            long tempMixinterpolation = ((long)(0));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement tempOwner = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            float zoomFactor = ((float)(0f));
            checkText = true;
            // The zoom owner's vertical scale is used as the zoom factor.
            tempOwner = Data.GlobalData.ChartMath.GetZoomOwner(GlobalContext);
            zoomFactor = ((float)(tempOwner.GetScaleY(GlobalContext)));
            // A zoom change re-arms measurement, because the caption's pixel size depends on the
            // scale. LastZoom starts at 0, so the first paint only records the factor and does not
            // reset anything. Differences below 1E-4 are treated as float noise and do not trigger
            // a new measurement.
            if ((((zoomFactor != this.MeasureState.LastZoom) 
                        && (this.MeasureState.LastZoom != 0f)) 
                        && (((float)(System.Math.Abs((zoomFactor - this.MeasureState.LastZoom)))) >= 1E-4f)))
            {
                PrepareElementInfo(GlobalContext);
            }
            // LastZoom is stored on every paint, so each comparison is against the factor from the
            // previous paint.
            this.MeasureState.LastZoom = ((float)(zoomFactor));
            if (checkText)
            {
                // Hashes the caption over CharCount × CharSize bytes, so the same text gives the
                // same checksum in single-byte and wide-char modes. The result is masked to 32
                // bits so it can be compared with the stored TextChecksum. If the caption changes,
                // the cached size is dropped and a new measurement is requested.
                tempMixinterpolation = f.Visuelembase.ComputeChecksum(this.TextState.Caption, 
                            (f.Visuelembase.CharCount(this.TextState.Caption, GlobalContext) * f.Visuelembase.Settings.CharSize), 
                            GlobalContext) & 4294967295L;
                // Only a change counts. A caption equal to the one last hashed leaves the
                // measurement state alone.
                if ((tempMixinterpolation != this.MeasureState.TextChecksum))
                {
                    this.MeasureState.TextChecksum = tempMixinterpolation & 4294967295L;
                    this.MeasureState.IsMeasured = false;
                    PrepareElementInfo(GlobalContext);
                }
            }
            // A measurement request is issued only on paints whose flags include bit 4 (value 4).
            // A request needs Data.PaintBuffer, which is used as the channel for the asynchronous
            // request.
            if (((((paintFlags & 4L) == 0L) == false) 
                        && checkText))
            {
                // paintBuffer is taken from Data on each measuring paint and passed on as the
                // request channel.
                paintBuffer = Data.PaintBuffer;
                // This runs before the IsMeasured test so the retry counter advances on every such
                // paint, whether or not a request is sent.
                UpdateMeasureCounter(GlobalContext);
                if ((this.MeasureState.IsMeasured == false))
                {
                    // A new request is sent only while no usable width exists or a retry was
                    // armed. Once HandleInput stores a result, the width is at least 1, so this
                    // check stops repeated requests.
                    if (((this.MeasureState.MeasuredSize.X <= 0) 
                                || this.MeasureState.NeedsMeasure))
                    {
                        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle tmpVar0 = textStyle;
                        f.Visuelembase.ResolveTextStyle(this.Metrics, this.ValueBinding, tmpVar0, GlobalContext);
                        this.MeasureState.MeasureHandle = Data.GlobalData.ChartMath.RequestMeasureText(textStyle.Font, TextState.Caption, 
                                f.Visuelembase.Settings.UseUnicode, paintBuffer, 
                                GlobalContext);
                        // IsMeasured now means "request outstanding". HandleInput accepts a
                        // MeasureResult event only while this is true, and clears it when the
                        // result arrives.
                        this.MeasureState.IsMeasured = true;
                        this.MeasureState.NeedsMeasure = false;
                    }
                }
            }
            // Focus highlighting is switched on only around base.Paint and switched off right
            // after, so no other element paints with the highlight still on.
            if ((this.Toggle.IsFocused & Data.GlobalData.ChartMath.IsFocusHighlightSupported(GlobalContext)))
            {
                // Highlighting is switched on only when the element has focus and the chart
                // supports it. focusPaint records this so that the same condition switches it off
                // again.
                Data.GlobalData.ChartMath.SetFocusHighlight(true, GlobalContext);
                focusPaint = true;
            }
            // PaintFirst is set before every base paint. Its effect is decided in the base class.
            this.PaintFirst = true;
            // The base paint receives the same flags this method was given.
            base.Paint(paintFlags, GlobalContext);
            if (focusPaint)
            {
                Data.GlobalData.ChartMath.SetFocusHighlight(false, GlobalContext);
            }
            // The alarm frame is drawn after the element itself so that it sits on top. It needs a
            // non-zero ErrorState with bit 31 (2147483648) clear, and paint flag bit 2. For
            // example, ErrorState 5 with flags 2 draws the frame. ErrorState 0x80000005 or flags 4
            // does not.
            if (((this.ErrorState != ((long)(0))) 
                        && (((this.ErrorState & 2147483648L) == 0L) 
                        && ((paintFlags & 2L) == 2L))))
            {
                // The alarm frame is drawn with Bounds and the current ErrorText2.
                f.Visuelembase.DrawErrorFrame(Data, Bounds, ErrorText2, GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Resets every measurement flag together, so the next measuring paint sends a fresh
        /// request with a full retry budget. Resetting only some of them would leave Paint and
        /// HandleInput out of step.
        /// </summary>
        public override bool PrepareElementInfo(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            // Paint calls this on a zoom or caption change. NeedsMeasure true with IsMeasured
            // false lets the next measuring paint send a request even when MeasuredSize.X is
            // already positive.
            this.MeasureState.NeedsMeasure = true;
            // Clearing HasResult lets UpdateMeasureCounter re-arm again if the new request gets no
            // answer.
            this.MeasureState.HasResult = false;
            this.MeasureState.RetryCount = ((short)(0));
            this.MeasureState.IsMeasured = false;
            return result;
        }
        
        /// <summary>
        /// Reads the background colour and text size from the style provider, with the current
        /// values as defaults. The colour is masked to 32 bits. A handle of -1 means "none". In
        /// client mode it is set to 0 so that ReleaseSlot will unregister it later.
        /// </summary>
        public override bool Initialize(_3S.ElreVia.VisuGenerated.IVisualisationIEC visu, 
                    _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            // The base class is initialised first, before this element reads its style values.
            base.Initialize(visu, GlobalContext);
            // The colour for the background style key is looked up with the constant shown as the
            // fallback. The LongWrapper argument is passed as null.
            this.BackColor = f.Visuelembase.Settings.StyleProvider.GetColor
                (f.Visuelembase.StyleKeys.BackColorKey.GetString(), ((long)(4288059030L)), 
                        ((_3S.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext) 
                        & 4294967295L;
            // On the first Initialize the fallback is 5, set by __init. Later calls fall back to
            // whatever the previous call stored.
            this.TextSize = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT
                (f.Visuelembase.Settings.StyleProvider.GetDINT(f.Visuelembase.StyleKeys.TextSizeKey.GetString(), 
                        _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(this.TextSize), 
                        ((_3S.ElreVia.ConvertedIECCode.LongWrapper)(null)), GlobalContext));
            // The test for -1 makes sure an existing handle from an earlier Initialize is not
            // overwritten.
            if (((this.ClientDataHandle == -1) 
                        && (f.Visuelembase.Settings.IsClientMode == true)))
            {
                this.ClientDataHandle = ((int)(0));
            }
            return result;
        }
        
        /// <summary>
        /// Draws the square group frame as two polylines. The first is an 8-point line with
        /// all-bits-set colours. The second is a 6-point line in the shaded colour, set 1 px
        /// further out. Both leave a gap on the top edge for the caption, from x+9 to x+10+Extra1.
        /// </summary>
        public virtual bool DrawGroupFrame(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tpc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] tmcrFrame;
            int i;
            long tempMixinterpolation = ((long)(0));
            int[] tmpVar0 = new int[] {8};
            tmcrFrame = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(tmpVar0, GlobalContext);
            // All eight points are created up front, because both passes reuse the same array.
            for (i = 0; i <= 7; i++)
            {
                tmcrFrame[i] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            }
            tempMixinterpolation = 0L;
            colors.SecondaryColor = 4294967295L;
            colors.PrimaryColor = 4294967295L;
            look.ValueA = ((long)(1));
            look.ValueB = ((long)(0));
            look.Version = ((short)(1));
            recta = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpVar1 = recta;
            Data.GlobalData.ChartMath.ToScreenRect(tmpVar1, GlobalContext);
            // Worked trace for the first pass, with screen bounds left 100, top 50, right 300,
            // bottom 200, caption height 14 and gap width 68. The points are (109,57), (101,57),
            // (101,198), (100,200), (300,200), (300,56), (298,57) and (178,57). The line goes left
            // from the gap, down, across the bottom, up the right side and back left to the gap's
            // right end.
            tmcrFrame[0].X = (short)(((recta.Items[0].X + 9) 
                            - 0));
            tmcrFrame[0].Y = (short)(((recta.Items[0].Y + 
                            (ContentRect.Extra2 / 2)) - 0));
            tmcrFrame[1].X = (short)(((recta.Items[0].X + 1) 
                            - 0));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            tmcrFrame[2].X = tmcrFrame[1].X;
            tmcrFrame[2].Y = (short)(((recta.Items[3].Y - 2) 
                            - 0));
            tmcrFrame[3].X = (short)(((tmcrFrame[2].X - 1) 
                            - 0));
            tmcrFrame[3].Y = (short)(((tmcrFrame[2].Y + 2) 
                            - 0));
            tmcrFrame[4].X = (short)(recta.Items[2].X);
            tmcrFrame[4].Y = (short)(recta.Items[2].Y);
            tmcrFrame[5].X = tmcrFrame[4].X;
            tmcrFrame[5].Y = (short)(((tmcrFrame[1].Y - 1) -
                            0));
            tmcrFrame[6].X = (short)(((tmcrFrame[5].X - 2) 
                            - 0));
            tmcrFrame[6].Y = tmcrFrame[1].Y;
            // The caption gap is clamped to the right edge. A caption wider than the box then
            // shortens the top-right segment to zero length instead of reversing it.
            tmcrFrame[7].X = System.Math.Min
                        (((short)(((tmcrFrame[0].X + 1) + ContentRect.Extra1))), ((short)(tmcrFrame[6].X)));
            tmcrFrame[7].Y = tmcrFrame[6].Y;
            tpc.Count = ((short)(8));
            tpc.Points = tmcrFrame;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            // The shaded colour for the second pass comes from LastChecksum with amount 64, the
            // same shading DrawEdgeBorders uses.
            tempMixinterpolation = f.Visuelembase.ShadeColor(this.LastChecksum, 64, GlobalContext) & 
                        4294967295L;
            colors.SecondaryColor = tempMixinterpolation & 4294967295L;
            colors.PrimaryColor = tempMixinterpolation & 4294967295L;
            // With the same bounds the second pass gives (109,56), (100,56), (100,199), (299,199),
            // (299,56) and (178,56). Its top line is one row above the first pass's, and its left
            // side is 1 px further out.
            tmcrFrame[0].X = (short)(((recta.Items[0].X + 9) 
                            - 0));
            tmcrFrame[0].Y = (short)(((recta.Items[0].Y + 
                            (ContentRect.Extra2 / 2)) - 1));
            tmcrFrame[1].X = (short)(((recta.Items[0].X + 0) 
                            - 0));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            tmcrFrame[2].X = tmcrFrame[1].X;
            tmcrFrame[2].Y = (short)(((recta.Items[3].Y - 1) -
                            0));
            tmcrFrame[3].X = (short)(((recta.Items[2].X - 1) 
                            - 0));
            tmcrFrame[3].Y = (short)(((recta.Items[2].Y - 1) -
                            0));
            tmcrFrame[4].X = tmcrFrame[3].X;
            tmcrFrame[4].Y = tmcrFrame[1].Y;
            // This reads tmcrFrame[6].X as left by the first pass, so the second pass is clamped
            // against the first pass's right-edge position.
            tmcrFrame[5].X = System.Math.Min((short)(((tmcrFrame[0].X + 1) 
                            + ContentRect.Extra1)), ((short)(tmcrFrame[6].X)));
            tmcrFrame[5].Y = tmcrFrame[4].Y;
            // Count drops to 6 but Points still refers to the same 8-entry array. Entries 6 and 7
            // are simply not drawn.
            tpc.Count = ((short)(6));
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Unregisters client data only for a real release, not during copy code, and only when a
        /// handle is held (not -1). Afterwards the handle is 0.
        /// </summary>
        public override bool ReleaseSlot(bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            // During copy code nothing is released, so a copied element's registration stays in
            // place.
            if ((inCopyCode == false))
            {
                if ((this.ClientDataHandle != -1))
                {
                    // The registry is given the stored handle. Afterwards the field holds 0.
                    f.Visuelembase.Settings.ClientDataRegistry.Unregister(this.ClientDataHandle, GlobalContext);
                    this.ClientDataHandle = ((int)(0));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The frame for styles 8–10 is a single 6-point polyline in BackColor, with the same
        /// caption gap as the group frame, and look version 2.
        /// </summary>
        public virtual bool DrawCollapsedFrame(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget
                    target, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots recta = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tpc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] tmcrFrame;
            long tempMixinterpolation = ((long)(0));
            int[] tmpVar0 = new int[] {6};
            tmcrFrame = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(tmpVar0, GlobalContext);
            tmcrFrame[0] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[1] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[2] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[3] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[4] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmcrFrame[5] = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tempMixinterpolation = 0L;
            // Both colours are BackColor masked to 32 bits.
            colors.SecondaryColor = this.BackColor & 4294967295L;
            colors.PrimaryColor = this.BackColor & 4294967295L;
            look.ValueA = ((long)(1));
            look.ValueB = ((long)(0));
            // This frame uses look version 2, while the other frames use version 1.
            look.Version = ((short)(2));
            recta = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmpVar1 = recta;
            Data.GlobalData.ChartMath.ToScreenRect(tmpVar1, GlobalContext);
            // With the bounds from the DrawGroupFrame example (left 100, top 50, right 300, bottom
            // 200, caption height 14, gap width 68), the points are (109,57), (101,57), (101,200),
            // (300,200), (300,57) and (178,57).
            tmcrFrame[0].X = (short)(((recta.Items[0].X + 9) 
                            - 0));
            tmcrFrame[0].Y = (short)(((recta.Items[0].Y + 
                            (ContentRect.Extra2 / 2)) - 0));
            tmcrFrame[1].X = (short)(((recta.Items[0].X + 1) 
                            - 0));
            tmcrFrame[1].Y = tmcrFrame[0].Y;
            tmcrFrame[2].X = tmcrFrame[1].X;
            tmcrFrame[2].Y = (short)(recta.Items[3].Y);
            tmcrFrame[3].X = (short)(recta.Items[2].X);
            tmcrFrame[3].Y = (short)(recta.Items[2].Y);
            tmcrFrame[4].X = tmcrFrame[3].X;
            tmcrFrame[4].Y = tmcrFrame[1].Y;
            // Same clamp as in the group frame, here against the right edge at tmcrFrame[4].X.
            tmcrFrame[5].X = System.Math.Min
                        (((short)(((tmcrFrame[0].X + 1) + ContentRect.Extra1))), ((short)(tmcrFrame[4].X)));
            tmcrFrame[5].Y = tmcrFrame[4].Y;
            tpc.Count = ((short)(6));
            tpc.Points = tmcrFrame;
            Data.GlobalData.ChartMath.DrawPolyline(tpc, 1, look, colors, true, true, Data, target, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Returns a copy of Bounds that is 1 px smaller on the right and bottom. Bounds itself is
        /// not changed.
        /// </summary>
        public override _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetBoundsCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext 
                    GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // The returned object belongs to the caller, and changes to it never reach Bounds.
            result = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            f.Visuelembase.AdjustRect(result, 0, 0, -1, -1, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// The enabled flag also reflects IsVisible, not IsEnabled.
        /// </summary>
        public override bool GetEnabledFlag(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            bool tempResult = false;
            tempResult = this.IsVisible;
            result = tempResult;
            return result;
        }
        
        /// <summary>
        /// The reported outer rectangle is shrunk to match what each frame style actually draws.
        /// Style 0 is 1 px smaller on the right and bottom, styles 8–10 are 2 px smaller, and the
        /// rest are 2 px smaller on the right and 1 px smaller at the bottom.
        /// </summary>
        public override _3S.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(_3S.ElreVia.ConvertedIECCode.IGlobalContext 
                    GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            _3S.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short tmpEdgeType = ((short)(0));
            // This starts from Placement, the configured position and size, not from the
            // screen-space Bounds that the drawing methods use.
            f.Visuelembase.RectFromShape(Placement, area, GlobalContext);
            tmpEdgeType = f.Visuelembase.GetFrameStyle(GlobalContext);
            if ((tmpEdgeType == 0))
            {
                f.Visuelembase.AdjustRect(area, 0, 0, -1, -1, GlobalContext);
            }
            else if ((((tmpEdgeType == 8) 
                        || ((tmpEdgeType == 9) 
                        || (tmpEdgeType == 10))) 
                        == true))
            {
                f.Visuelembase.AdjustRect(area, 0, 0, -2, -2, GlobalContext);
            }
            else
            {
                f.Visuelembase.AdjustRect(area, 0, 0, -2, -1, GlobalContext);
            }
            // The adjusted rectangle is converted to the simple rectangle type that callers
            // receive.
            result = f.Visuelembase.ToSimpleRectangle(area, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Does nothing and does not call the base implementation.
        /// </summary>
        public override void Deactivate(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Routes one input event. When an input handler is set and the event comes from the
        /// configured input source, the handler gets the event directly. A MeasureResult event
        /// updates MeasureState and is passed to the first ChildElements.Flags children. Other
        /// events are processed only when Toggle.IsEnabled is false and input is not locked. The
        /// return value is what the handler or ProcessInputEvent reported, and false otherwise.
        /// </summary>
        public override bool HandleInput(_3S.ElreVia.VisuGenerated.IVisuStructEvent 
                    evt, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
             __GlobalContext f = (__GlobalContext) GlobalContext;
            bool result = false;
            // handler is read once at the start, so the later mouse-down dispatch uses this same
            // object.
            _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = this.InputHandler;
            short i = ((short)(0));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets translatedresult = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets(GlobalContext);
            bool forward = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState clipState = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
            result = false;
            // When an input handler is set and the event comes from the configured input source,
            // the event goes straight to the handler. Measurement results and child forwarding are
            // skipped.
            if ((((object)(this.InputHandler) != f.Visuelembase.Defaults.Null) 
                        && (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)).Source 
                        == f.Visuelembase.Defaults.InputSource)))
            {
                // The handler receives the event, the client data, this element and SelectedIndex.
                result = this.InputHandler.DispatchMouseEvent(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)), this.Data, this, this.SelectedIndex, GlobalContext);
                return result;
            }
            // forward is set true before the measure branch tests it.
            forward = true;
            // Text-measure results arrive as input events. This branch stores the result and then
            // passes the event on to the children, because they may have outstanding requests of
            // their own.
            if ((((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)).Source == f.Cmpvisuhandler.EventTypes.MeasureResult))
            {
                // A result is accepted only for a live handle (not -1) and while a request is
                // outstanding (IsMeasured). TryGetMeasureResult matches the event against that
                // handle, so a result meant for another element is ignored.
                if (((((object)(this.MeasureState) != f.Visuelembase.Defaults.Null) 
                            && forward) 
                            && (this.MeasureState.MeasureHandle != ((int)(-1)))))
                {
                    if (this.MeasureState.IsMeasured)
                    {
                        if (f.Visuelembase.TryGetMeasureResult(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)), this.MeasureState.MeasureHandle, translatedresult, GlobalContext))
                        {
                            // The result is deep-copied, so MeasureState does not keep a reference
                            // to the local translatedresult.
                            this.MeasureState.MeasuredSize = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets)(translatedresult.__getDeepCopy(GlobalContext)));
                            // The handle is set back to -1 so a repeated event cannot overwrite
                            // the stored size.
                            this.MeasureState.MeasureHandle = ((int)(-1));
                            // A measured width of 0 or less is raised to 1. This keeps Paint's "X
                            // <= 0" test from sending requests forever for an empty caption.
                            // Update then treats a width of 1 as "no caption gap", because it only
                            // widens the gap for widths above 2.
                            if ((this.MeasureState.MeasuredSize.X <= 0))
                            {
                                this.MeasureState.MeasuredSize.X = ((short)(1));
                            }
                            this.MeasureState.HasResult = true;
                            this.MeasureState.IsMeasured = false;
                        }
                    }
                }
                // Iterates over ChildElements.Flags entries. Elements must therefore hold at least
                // that many entries, or the indexer throws.
                for (i = ((short)(0)); (i <= (this.ChildElements.Flags - 1)); i = 
                        ((short)((((int)(i)) 
                            + ((int)(1))))))
                {
                    // Every child gets the same event. Their return values are not used, and this
                    // branch returns false.
                    this.ChildElements.Elements[((int)(i))].HandleInput(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)), GlobalContext);
                }
                return result;
            }
            else
            {
                // The rest of the input path runs only when Toggle.IsEnabled is false and the
                // element is not input-locked. Every other case returns false without handling the
                // event.
                if ((this.Toggle.IsEnabled == false))
                {
                    if ((f.Visuelembase.IsInputLocked(this, GlobalContext) == false))
                    {
                        if (((object)(this.InputHandler) != f.Visuelembase.Defaults.Null))
                        {
                            // A negative SelectedIndex means there is no selection, so mouse-down
                            // is not passed to the handler in that case.
                            if ((this.SelectedIndex >= ((int)(0))))
                            {
                                if ((((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)).Source 
                                            == f.Cmpvisuhandler.EventTypes.MouseDown))
                                {
                                    // Only mouse-down events reach the handler here, and only
                                    // while there is a selection.
                                    result = handler.DispatchMouseEvent(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)), this.Data, this, this.SelectedIndex, GlobalContext);
                                }
                            }
                        }
                        // ProcessInputEvent runs inside a render pass with clipping on. The end
                        // calls mirror the begin calls in reverse order, so clipping and the pass
                        // are closed even when the event is not handled.
                        BeginRenderPass(null, ((long)(0)), GlobalContext);
                        this.SetClipping(true, clipState, GlobalContext);
                        // ProcessInputEvent's result becomes the return value and replaces any
                        // result from the handler dispatch above.
                        result = this.ProcessInputEvent(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(evt)), GlobalContext);
                        this.SetClipping(false, clipState, GlobalContext);
                        this.EndRenderPass(null, ((long)(0)), GlobalContext);
                    }
                    return result;
                }
                else
                {
                    return result;
                }
            }
        }
        
        /// <summary>
        /// This element always reports focus value 0.
        /// </summary>
        public override short GetFocusValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = 0;
            short tempResult = 0;
            tempResult = ((short)(0));
            result = tempResult;
            return result;
        }
    }
}
