/*
 * Draws a styled box next to an optional caption, flips a bound boolean when a click is released
 * inside the element, and reports when it must be repainted. Construction runs Activate, which
 * runs __init to set defaults. CreateAnimationInstances and CreateMultipleUsageInstances allocate
 * the optional sub-objects, and SetValuesGeneric then fills them from a table keyed by numeric
 * ids, so both must run first. Initialize calls AttachVisualisation for a one-time layout. After
 * that, RefreshContent prepares each cycle, GetUpdateRects uses GetUpdateCounter to invalidate,
 * and PaintContent and HandleInput draw and respond through shared Position, TextLayout, StyleKey
 * and Toggle.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The public fields below are the element's shared state. AttachVisualisation and
    /// RefreshContent write most of them, and PaintContent, HandleInput, GetUpdateRects and
    /// GetTooltip read them, so changing one field's meaning affects several methods at once.
    /// </summary>
    public class StyledVisualElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// Holds the caption and hint that are actually drawn and shown. RefreshContent copies them
        /// from TextProperties on every refresh, so writing here directly lasts only until the next
        /// refresh.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextState;
        /// <summary>
        /// Inset in pixels that PaintContent applies to the box when IsMultiUse is true.
        /// AttachVisualisation forces it to 0 when IsMultiUse is false, and otherwise takes it from
        /// the style or from BorderWidthOverride.
        /// </summary>
        public System.Int16 FrameOffset;
        /// <summary>
        /// Only its Version is read in this class: GetUpdateRects passes it to InflateRect, which
        /// grows the invalidated rectangle before it is sent to the canvas.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook DrawInfo;
        public System.Int16 SecondaryIndex;
        /// <summary>
        /// Passed to every style GetFont lookup made here, alongside the standard font key; the
        /// lookup result becomes TextLayout.Font.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings DefaultFont;
        /// <summary>
        /// Scratch string for the alignment lookups. The local key is given the same object, so
        /// after each __MOVE into FontName, key.GetString() returns the value just moved in.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontName;
        /// <summary>
        /// Starts true in __init. AttachVisualisation does its layout only while this is true and
        /// the element has nonzero width and height, then clears it, so the layout runs once per
        /// activation.
        /// </summary>
        public System.Boolean NeedsLayout;
        /// <summary>
        /// Recomputed by RefreshContent from HighlightAnimation, or set to false when there is
        /// none. It chooses between the two style keys and is folded into the update checksum.
        /// </summary>
        public System.Boolean IsHighlighted;
        /// <summary>
        /// Null until CreateAnimationInstances sees its id. When present, RefreshContent reads it
        /// into IsHighlighted and HandleInput writes its negation back on a click.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable HighlightAnimation;
        /// <summary>
        /// A value of -1, the __init default, makes AttachVisualisation read the frame size from
        /// the style. Any other value is copied straight into FrameOffset, but only when IsMultiUse
        /// is true.
        /// </summary>
        public System.Int16 BorderWidthOverride;
        /// <summary>
        /// Passed, together with SecondaryText, TextState and Visualisation, to
        /// pvSelf.Visuelembase.jkf during RefreshContent whenever Toggle.IsEnabled is false.
        /// </summary>
        public System.Char[] PrimaryText;
        public System.Char[] SecondaryText;
        /// <summary>
        /// Configured caption and hint, written by SetValuesGeneric as character arrays and copied
        /// into TextState on each refresh.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextProperties;
        /// <summary>
        /// When IsMultiUse is true and Status equals 1, TextLayout is replaced by a copy of
        /// SharedInstance instead of being built from style lookups.
        /// </summary>
        public PlaceholderElement MultiUseInstance;
        /// <summary>
        /// Null unless CreateAnimationInstances created it. When present, RefreshContent commits
        /// Toggle through it, and its checksum feeds GetUpdateCounter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement AnimationInstance;
        /// <summary>
        /// Selects the inset-box drawing path, the shared-layout path and the frame-size rules.
        /// When it is false, RefreshContent also forces the element height from the font.
        /// </summary>
        public System.Boolean IsMultiUse;
        /// <summary>
        /// Defaults to the toggle input object from the global context. HandleInput forwards events
        /// to it, and ShouldRedraw consults it, whenever it is not the library's null object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
        /// <summary>
        /// Style holds the horizontal code (0, 1 or 2) and Size holds the vertical code (0, 4 or
        /// 8). PaintContent ORs them with Alignment to build the text flags, so Style and Size do
        /// not share any bits.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextLayout;
        /// <summary>
        /// Built as "__VisualizationStyle." followed by one of two style keys. PaintContent draws
        /// the box through this key.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString StyleKey;
        /// <summary>
        /// A nonzero value replaces the hint in GetTooltip with converted error text, and the value
        /// is also added to the update checksum, so setting it forces a repaint.
        /// </summary>
        protected System.Int64 ErrorCode = 0L;
        protected System.String ErrorText = "???";
        /// <summary>
        /// The base constructor runs first, then Activate calls __init. Every field therefore has
        /// its defaults as soon as the object exists. Casting the context throws
        /// InvalidCastException if it is not a __GlobalContext.
        /// </summary>
        public StyledVisualElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// The base state is reset first, then this class's defaults are set. PrimaryText and
        /// SecondaryText are not touched here, so a later Activate keeps whatever SetValuesGeneric
        /// stored in them.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            TextState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            FrameOffset = 0;
            DrawInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            SecondaryIndex = 0;
            DefaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            FontName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            NeedsLayout = true;
            IsHighlighted = false;
            // HighlightAnimation and AnimationInstance start as null and are created only by
            // CreateAnimationInstances. Code that uses them checks against the null object first.
            HighlightAnimation = null;
            BorderWidthOverride = -1;
            TextProperties = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            MultiUseInstance = new PlaceholderElement(GlobalContext);
            AnimationInstance = null;
            IsMultiUse = false;
            InputHandler = pvSelf.Visuinputs.ToggleInputDefinition.ToggleElement;
            TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            StyleKey = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        /// <summary>
        /// The new instance's constructor already runs __init. __MOVE then overwrites those fresh
        /// defaults with this object's state.
        /// </summary>
        public override System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            StyledVisualElement pvTemp = new StyledVisualElement(GlobalContext);
            pvTemp.__MOVE(this, GlobalContext);
            return pvTemp;
        }
        
        /// <summary>
        /// Copies every field from obj, which must be a StyledVisualElement or the cast throws.
        /// Fields assigned plainly here (Data, Visualisation, Owner, the texts, HighlightAnimation,
        /// AnimationInstance, InputHandler) leave the copy referring to the same objects as the
        /// source for reference types. The remaining fields go through __getDeepCopy, and the two
        /// strings go through __MOVE into this object's own instances.
        /// </summary>
        public override void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            StyledVisualElement pvOrg = (StyledVisualElement)obj;
            Data = pvOrg.Data;
            Visualisation = pvOrg.Visualisation;
            Owner = pvOrg.Owner;
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)pvOrg.Toggle.__getDeepCopy(GlobalContext);
            StaticStateSet = pvOrg.StaticStateSet;
            IsEnabled = pvOrg.IsEnabled;
            LineWidth = pvOrg.LineWidth;
            LastIndex = pvOrg.LastIndex;
            Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)pvOrg.Position.__getDeepCopy(GlobalContext);
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)pvOrg.Bounds.__getDeepCopy(GlobalContext);
            TextState = (ElementTexts) pvOrg.TextState.__getDeepCopy(GlobalContext);
            FrameOffset = pvOrg.FrameOffset;
            DrawInfo = (ElementLook) pvOrg.DrawInfo.__getDeepCopy(GlobalContext);
            SecondaryIndex = pvOrg.SecondaryIndex;
            DefaultFont = (FontSettings) pvOrg.DefaultFont.__getDeepCopy(GlobalContext);
            FontName.__MOVE(pvOrg.FontName);
            NeedsLayout = pvOrg.NeedsLayout;
            IsHighlighted = pvOrg.IsHighlighted;
            HighlightAnimation = pvOrg.HighlightAnimation;
            BorderWidthOverride = pvOrg.BorderWidthOverride;
            PrimaryText = pvOrg.PrimaryText;
            SecondaryText = pvOrg.SecondaryText;
            TextProperties = (visuelembase.ElementTexts) pvOrg.TextProperties.__getDeepCopy(GlobalContext);
            MultiUseInstance = (PlaceholderElement) pvOrg.MultiUseInstance.__getDeepCopy(GlobalContext);
            AnimationInstance = pvOrg.AnimationInstance;
            IsMultiUse = pvOrg.IsMultiUse;
            InputHandler = pvOrg.InputHandler;
            TextLayout = (TextStyle) pvOrg.TextLayout.__getDeepCopy(GlobalContext);
            StyleKey.__MOVE(pvOrg.StyleKey);
        }
        
        /// <summary>
        /// Each id is boxed as a long. A Hashtable only matches a key whose Equals accepts it, so
        /// an Int32 key with the same number is not found. Every entry sits in its own try/catch,
        /// so a bad value skips that one member and processing continues. Numeric members accept a
        /// string only if it parses; a string that fails to parse matches neither branch and leaves
        /// the member unchanged. Other values go through Convert, which throws on overflow, and
        /// that exception is swallowed.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            System.Object id = null;
            System.Object value = null;
            try
            {
                id = 743958181L;
                // If values itself is null, this ContainsKey throws outside the inner try blocks.
                // The outer catch then reports this first id with a null value.
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // If CreateAnimationInstances did not see this id, HighlightAnimation is
                        // still null and this assignment throws. The empty catch drops the value.
                        // A value that is not a string throws InvalidCastException and is dropped
                        // the same way.
                        HighlightAnimation.VariableName = (System.String)value;
                        // Ties the bound variable back to this element, after its name has been
                        // set.
                        HighlightAnimation.Element = this;
                    }
                    catch
                    {
                    }
                }
                id = 1722894619L;
                System.Int16 dummyInt16;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Example: "12" parses and sets 12. "abc" fails to parse and, being a
                        // string, skips the else branch, so nothing changes. A boxed double 3.7
                        // goes through Convert.ToInt16 and becomes 4. A value of 40000 overflows
                        // Int16 and is ignored. A null entry is not a string, and
                        // Convert.ToInt16(null) returns 0, so the member is set to 0.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            BorderWidthOverride = dummyInt16;
                        else if (!(value is System.String))
                            BorderWidthOverride = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 823443203L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Any value that is not a string makes the cast throw, and PrimaryText
                        // keeps its previous contents.
                        PrimaryText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 3438453433L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        SecondaryText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 390574330L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Caption and hint land in TextProperties, not in TextState, and only
                        // reach the drawn text on the next RefreshContent.
                        TextProperties.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 571893170L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        TextProperties.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 686910351L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // A Status of 1 later makes AttachVisualisation and RefreshContent copy
                        // SharedInstance into TextLayout.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            MultiUseInstance.Status = dummyInt16;
                        else if (!(value is System.String))
                            MultiUseInstance.Status = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2028009121L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // CreateMultipleUsageInstances replaces SharedInstance with a new object
                        // whenever any id from this group is present. Running it after this method
                        // would therefore discard every SharedInstance value written here.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            MultiUseInstance.SharedInstance.Style = dummyInt16;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Style = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 3191134607L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            MultiUseInstance.SharedInstance.Size = dummyInt16;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Size = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 3218484809L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            MultiUseInstance.SharedInstance.Alignment = dummyInt16;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Alignment = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2919971128L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // A fresh string object is assigned rather than moved into the existing
                        // one. Anything else still holding the previous FaceName object keeps the
                        // old text.
                        MultiUseInstance.SharedInstance.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 1546705513L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            MultiUseInstance.SharedInstance.Font.Height = dummyInt16;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Font.Height = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 3398726742L;
                System.Int64 dummyInt64;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // The font style, weight and colour and the shared colour are 64-bit
                        // values. The same parse-or-convert rule applies, with Int64 ranges.
                        if (value is System.String && System.Int64.TryParse((System.String)value, out dummyInt64))
                            MultiUseInstance.SharedInstance.Font.Style = dummyInt64;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Font.Style = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 596717991L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out dummyInt64))
                            MultiUseInstance.SharedInstance.Font.Weight = dummyInt64;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Font.Weight = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 2814868741L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out dummyInt64))
                            MultiUseInstance.SharedInstance.Font.Color = dummyInt64;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Font.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 1336542701L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out dummyInt64))
                            MultiUseInstance.SharedInstance.Color = dummyInt64;
                        else if (!(value is System.String))
                            MultiUseInstance.SharedInstance.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Only a boxed Boolean is accepted; a string such as "true" is silently
                        // ignored. AnimationInstance is null unless CreateAnimationInstances saw
                        // one of its ids, and in that case the NullReferenceException is
                        // swallowed.
                        if (value is System.Boolean)
                            AnimationInstance.Source.IsEnabled = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean)
                            AnimationInstance.Source.IsFocused = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean)
                            AnimationInstance.Source.IsVisible = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean)
                            AnimationInstance.Source.IsLocked = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 1992176533L;
                System.Int32 dummyInt32;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // ChangeMask is the only 32-bit member, so values outside the Int32 range
                        // throw in Convert and are dropped.
                        if (value is System.String && System.Int32.TryParse((System.String)value, out dummyInt32))
                            AnimationInstance.ChangeMask = dummyInt32;
                        else if (!(value is System.String))
                            AnimationInstance.ChangeMask = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                id = 4010712728L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean)
                            IsMultiUse = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2831247615L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // A null value is accepted by the cast and clears the handler. Any object
                        // that is not a VisuFbInputBase throws InvalidCastException and leaves the
                        // handler unchanged.
                        InputHandler = (VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // These five ids write straight into Position, the same shape object that
                        // ComputeRegion, RefreshContent and AttachVisualisation read. Setting
                        // width or height to 0 here keeps AttachVisualisation from running its
                        // layout.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            Position.X = dummyInt16;
                        else if (!(value is System.String))
                            Position.X = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            Position.Y = dummyInt16;
                        else if (!(value is System.String))
                            Position.Y = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            Position.Extra1 = dummyInt16;
                        else if (!(value is System.String))
                            Position.Extra1 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            Position.Extra2 = dummyInt16;
                        else if (!(value is System.String))
                            Position.Extra2 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out dummyInt16))
                            Position.Extra3 = dummyInt16;
                        else if (!(value is System.String))
                            Position.Extra3 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // This id also sets InputHandler and is checked last, so when both ids are present
                // its value wins.
                id = 9223372036854775793L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        InputHandler = (VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception e)
            {
                // Reached only for exceptions thrown outside the per-entry try blocks. id and
                // value hold whatever the last step assigned, which points to the entry being
                // processed.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Each present id allocates a fresh object. When several ids map to the same field, the
        /// field ends up holding the object created last, and any earlier ones are dropped. Ids
        /// that are absent leave the existing objects, including null, in place. This method must
        /// run before SetValuesGeneric for the animation values to stick.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            System.Object id = null;
            try
            {
                id = 743958181L;
                if (values.ContainsKey(id))
                {
                    HighlightAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                id = 652264245L;
                if (values.ContainsKey(id))
                {
                    HighlightAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    AnimationInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    AnimationInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    AnimationInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    AnimationInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    AnimationInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Any one of the listed ids is enough to give MultiUseInstance a new SharedInstance, and
        /// later matches replace it again. Values already written into the old SharedInstance are
        /// lost, which is why this method must precede SetValuesGeneric.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            System.Object id = null;
            try
            {
                id = 2028009121L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 3191134607L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 3218484809L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 2919971128L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 1546705513L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 3398726742L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 596717991L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 2814868741L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                id = 1336542701L;
                if (values.ContainsKey(id))
                {
                    MultiUseInstance.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Feeds GetUpdateCounter and GetTooltip. A change here therefore changes the checksum that
        /// GetUpdateRects compares on its next call.
        /// </summary>
        public void SetErrorState(System.Int64 dwError)
        {
            ErrorCode = dwError;
        }
        
        public void SetErrorText(System.String stError)
        {
            ErrorText = stError;
        }
        
        /// <summary>
        /// The parameters are ignored. Every call re-runs __init, which resets layout state such as
        /// NeedsLayout to true and nulls both animation objects, and the method always returns
        /// false.
        /// </summary>
        public override System.Boolean Activate(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }
        
        /// <summary>
        /// Rebuilds TextLayout from the style: first the font, then the horizontal code in Style
        /// and the vertical code in Size. Example: a horizontal lookup returning "RIGHT" gives
        /// Style 2, and a vertical lookup returning "TOP" gives Size 0. Any other strings give
        /// Style 0 and Size 4. AttachVisualisation repeats the same steps inline, so a change to
        /// the mapping has to be made in both places.
        /// </summary>
        public virtual void ApplyTextAlignment(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hcMode = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString key = null;
            TextLayout.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) pvSelf.Visuelembase.Commands.Style.GetFont(pvSelf.Visuelembase.StyleKeys.FontStandard.GetString(), DefaultFont, null, GlobalContext);
            // key refers to the same object as FontName rather than a copy. Each __MOVE below
            // therefore also changes what key.GetString() passes to the following lookup.
            key = FontName;
            FontName.__MOVE(__GlobalContext.HorizontalCenter);
            hcMode = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(pvSelf.Visuelembase.Commands.Style.GetString(pvSelf.Visuelembase.StyleKeys.RadioButtonHorizontalAlignment.GetString(), key.GetString(), null, GlobalContext));
            if (hcMode.Equals("HCENTER"))
            {
                TextLayout.Style = 1;
            }
            else
            {
                if (hcMode.Equals("RIGHT"))
                {
                    TextLayout.Style = 2;
                }
                else
                {
                    TextLayout.Style = 0;
                }
            }
            FontName.__MOVE(__GlobalContext.VerticalCenter);
            hcMode = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(pvSelf.Visuelembase.Commands.Style.GetString(pvSelf.Visuelembase.StyleKeys.RadioButtonVerticalAlignment.GetString(), key.GetString(), null, GlobalContext));
            if (hcMode.Equals("TOP"))
            {
                TextLayout.Size = 0;
            }
            else
            {
                if (hcMode.Equals("BOTTOM"))
                {
                    TextLayout.Size = 8;
                }
                else
                {
                    TextLayout.Size = 4;
                }
            }
        }
        
        /// <summary>
        /// The checksum depends on AnimationInstance's checksum (when present), IsHighlighted and
        /// ErrorCode only. The first two steps are masked to the low 32 bits. GetUpdateRects
        /// compares the result with the value it stored per client to decide whether to invalidate.
        /// </summary>
        public override System.Int64 GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Int64 nNewChecksum = 0;
            if (!(AnimationInstance == pvSelf.Visuelembase.Constants2.NullObject))
            {
                nNewChecksum = AnimationInstance.GetChecksum(GlobalContext) & (System.Int64)4294967295;
            }
            // Runs even when AnimationInstance is absent, starting from 0, so the highlight state
            // still affects the result.
            nNewChecksum = pvSelf.Visuelembase.ComputeCrc(nNewChecksum, IsHighlighted, GlobalContext) & (System.Int64)4294967295;
            nNewChecksum = pvSelf.Visuelembase.VisuFctAddChecksum(nNewChecksum, ErrorCode, GlobalContext);
            return nNewChecksum;
        }
        
        /// <summary>
        /// Draws the box first, then the caption to its right. The box uses a copy of Position with
        /// its width set equal to its height, which makes it square, and it is inset by FrameOffset
        /// on every side when IsMultiUse is true. The method always returns false, because Paint is
        /// never set.
        /// </summary>
        public override System.Boolean PaintContent(System.Int64 paintMode, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean Paint = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots TRANS1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer _set1to101 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            System.Int64 _le2 = pvSelf.Visuelembase.Constants2.Mask8192;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint imageArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint textArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            System.Int16 TRANS2 = 0;
            System.Int16 TRANS3 = 0;
            System.Int16 TRANS4 = 0;
            paintBuffer = Data.PaintBuffer;
            renderer = Data.GlobalData.ChartMath;
            // A copy is made so that the inset and width changes below do not alter Position,
            // which other methods still use for the full element.
            imageArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) Position.__getDeepCopy(GlobalContext);
            imageArea.Extra1 = imageArea.Extra2;
            if (IsMultiUse)
            {
                if (FrameOffset > 0)
                {
                    // Example: X=10, Y=20, height 18, FrameOffset 2 gives X=12, Y=22, height 14
                    // and width 14. An offset of 0 or less leaves the square unchanged.
                    imageArea.X = (System.Int16)(imageArea.X + FrameOffset);
                    imageArea.Y = (System.Int16)(imageArea.Y + FrameOffset);
                    imageArea.Extra2 = (System.Int16)(imageArea.Extra2 - 2 * FrameOffset);
                    imageArea.Extra1 = imageArea.Extra2;
                }
            }
            _set1to101.Layer = 1;
            _set1to101.Offset = 0;
            // ComputeRegion fills TRANS1 in place. The same region object is refilled later for
            // the caption area.
            ComputeRegion(imageArea, TRANS1, GlobalContext);
            renderer.DrawTextWithRange(pvSelf.Visuelembase.Commands.ResultString, StyleKey, TRANS1, _le2, _set1to101, 0, 0, true, Data, paintBuffer, GlobalContext);
            // The caption is drawn only when TextState.Caption has a length greater than zero. An
            // empty caption leaves only the box on screen.
            if (pvSelf.Visuelembase.GetStringLength(TextState.Caption, GlobalContext) > 0)
            {
                // TRANS2 is the gap between the box and the text, 5 pixels by default. TRANS3 and
                // TRANS4 receive the text margins from GetTextMargins.
                TRANS2 = 5;
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper TRANS5 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16) 0);
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper TRANS6 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((System.Int16) 0);
                pvSelf.Visuelembase.GetTextMargins(true, TRANS5, TRANS6, GlobalContext);
                TRANS3 = TRANS5.value;
                TRANS4 = TRANS6.value;
                // For left-aligned text (Style 0), a positive left margin widens the gap to the
                // larger of the margin and 5, and that margin is then cleared so it is not applied
                // twice.
                if (TextLayout.Style == 0 & TRANS3 > 0)
                {
                    TRANS2 = System.Math.Max(TRANS3, TRANS2);
                    TRANS3 = 0;
                }
                textArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) Position.__getDeepCopy(GlobalContext);
                // Example: Position X=10 and width 120, height 18, no inset: the box is 18 wide,
                // so the text starts at 10+18+5=33 and is 120-18-5=97 wide. When an inset applies,
                // the reduced box width is used here.
                textArea.X = (System.Int16)(textArea.X + imageArea.Extra1 + TRANS2);
                textArea.Extra1 = (System.Int16)(Position.Extra1 - imageArea.Extra1 - TRANS2);
                textArea.Extra2 = Position.Extra2;
                ComputeRegion(textArea, TRANS1, GlobalContext);
                // Margins are applied only when either is still positive after the adjustment
                // above.
                if (TRANS3 > 0 | TRANS4 > 0)
                {
                    pvSelf.Visuelembase.ApplyTextMargins(TRANS1, TextLayout, TRANS3, TRANS4, 0, null, GlobalContext);
                }
                renderer.DrawCharText(TRANS1, TextLayout.Font, TextState.Caption, pvSelf.Visuelembase.Commands.IsPaused, TextLayout.Style | TextLayout.Size | TextLayout.Alignment, true, Data, paintBuffer, GlobalContext);
            }
            return Paint;
        }
        
        /// <summary>
        /// Turns the full Position into a region with inclusive corners, then converts that region
        /// into a rectangle. The rectangle allocated at the start is replaced by the converted
        /// result.
        /// </summary>
        public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots TRANS7 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            ComputeRegion(Position, TRANS7, GlobalContext);
            retVal = pvSelf.Visuelembase.RegionToRect(TRANS7, GlobalContext);
            return retVal;
        }
        
        /// <summary>
        /// Stores a checksum per client in Data.Info.Items[clientId] and invalidates only when the
        /// checksum changes. clientId must be a valid index into that array. The method always
        /// returns false, because Update is never set.
        /// </summary>
        public override System.Boolean GetUpdateRects(System.Int16 clientId, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean Update = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 rcbDataElement = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcbElementData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TRANS8 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            System.Boolean UpdateAdditionalRect = false;
            System.Int64 NewChecksum = 0;
            // Skips all work when the visualisation reports that no update is required for this
            // client.
            if (!pvSelf.Visuelembase.IsUpdateRequired(clientId, pvSelf.Visuelembase.Commands.Counter, GlobalContext))
            {
                return Update;
            }
            NewChecksum = GetUpdateCounter(GlobalContext) & (System.Int64)4294967295;
            rcbDataElement = Data.Info.Items[clientId];
            if (!(NewChecksum == rcbDataElement.Flags))
            {
                // When DrawElementHandle fills TRANS8, the new rectangle is clipped to it before
                // being invalidated.
                if (Data.GlobalData.ChartMath.DrawElementHandle(TRANS8, GlobalContext))
                {
                    UpdateAdditionalRect = true;
                }
                ComputeRegion(Position, rcbElementData, GlobalContext);
                newRect = pvSelf.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rcbElementData, GlobalContext), GlobalContext);
                // The rectangle is grown by DrawInfo.Version before invalidation.
                pvSelf.Visuelembase.InflateRect(newRect, DrawInfo.Version, GlobalContext);
                if (UpdateAdditionalRect)
                {
                    newRect = pvSelf.Visuelembase.IntersectRects(newRect, TRANS8, GlobalContext);
                }
                Data.GlobalData.Canvas.Invalidate(newRect, GlobalContext);
                // The checksum is stored only after invalidation, so an exception before this
                // point leaves the old value and the comparison repeats on the next call.
                rcbDataElement.Flags = NewChecksum & (System.Int64)4294967295;
                // When the client already holds earlier bounds that differ from the new rectangle,
                // the old area is invalidated too, so the region the element has left gets
                // repainted. A copy is then stored, so later changes to newRect do not alter it.
                // While Bounds is the null object, nothing is stored here.
                if (!(rcbDataElement.Bounds == pvSelf.Visuelembase.Constants2.NullObject))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TRANS10 = rcbDataElement.Bounds;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle TRANS9 = newRect;
                    System.Boolean TRANS11 = pvSelf.Visuelembase.RectsEqual(TRANS10, TRANS9, GlobalContext);
                    if (!TRANS11)
                    {
                        Data.GlobalData.Canvas.Invalidate(rcbDataElement.Bounds, GlobalContext);
                    }
                    rcbDataElement.Bounds = (VisuRectangle) newRect.__getDeepCopy(GlobalContext);
                }
            }
            return Update;
        }
        
        /// <summary>
        /// Answers only the toggle-state request, returning Toggle.IsFocused converted to a 32-bit
        /// value in info.Param1 with read access. Every other request returns AccessNone and leaves
        /// info untouched.
        /// </summary>
        public override System.Int16 GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Int16 Ret = 0;
            Ret = pvSelf.Visuelembase.InfoCodeSet.AccessNone;
            if (pvSelf.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo)
            {
                info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & (System.Int64)4294967295;
                Ret = pvSelf.Visuelembase.InfoCodeSet.AccessRead;
                return Ret;
            }
            return Ret;
        }
        
        /// <summary>
        /// Runs each cycle to prepare drawing. It sets Bounds from Position, chooses how the text
        /// is laid out, copies texts, runs the animation, reads the highlight state and picks
        /// StyleKey. When StaticStateSet is false it also derives IsEnabled. It always returns
        /// false.
        /// </summary>
        public override System.Boolean RefreshContent(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean retVal = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cpLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TRANS12 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tpAdr = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString _strdv2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DefaultImage");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TRANS14 = null;
            cpLeft.X = Position.X;
            cpLeft.Y = Position.Y;
            // Older protocol versions use an inclusive bottom-right corner. Example: X=10 and
            // width 100 give a right edge of 109 on older versions and 110 on newer ones.
            if (Data.GlobalData.ProtocolVersion < pvSelf.Cmpvisuhandler.EventKind.ExactSizeVersion)
            {
                cpRight.X = (System.Int16)(Position.X + Position.Extra1 - 1);
                cpRight.Y = (System.Int16)(Position.Y + Position.Extra2 - 1);
            }
            else
            {
                cpRight.X = (System.Int16)(Position.X + Position.Extra1);
                cpRight.Y = (System.Int16)(Position.Y + Position.Extra2);
            }
            if (!IsMultiUse)
            {
                // When the element is not shared, its height is forced to the font height plus 12.
                // For example, font height 14 gives 26. Bounds were computed above from the
                // previous height, so the new height reaches Bounds on the next refresh.
                TextLayout.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) pvSelf.Visuelembase.Commands.Style.GetFont(pvSelf.Visuelembase.StyleKeys.FontStandard.GetString(), DefaultFont, null, GlobalContext);
                Position.Extra2 = (System.Int16)(TextLayout.Font.Height + 12);
            }
            else
            {
                // A Status of 1 takes the whole layout, font included, from the shared style
                // object. Any other status rebuilds it from style lookups through
                // ApplyTextAlignment.
                if (MultiUseInstance.Status == 1)
                {
                    TextLayout = (TextStyle) MultiUseInstance.SharedInstance.__getDeepCopy(GlobalContext);
                }
                else
                {
                    ApplyTextAlignment(GlobalContext);
                }
            }
            pvSelf.Visuelembase.SetRectangleCorners(cpLeft, cpRight, Bounds, GlobalContext);
            TextState.Caption = TextProperties.Caption;
            TextState.Hint = TextProperties.Hint;
            if (!StaticStateSet)
            {
                if (!(AnimationInstance == pvSelf.Visuelembase.Constants2.NullObject))
                {
                    // Toggle is handed to the animation as its target and committed, then replaced
                    // by a copy of the target. After this step Toggle and AnimationInstance.Target
                    // are separate objects. The same sequence runs again after the style key is
                    // chosen.
                    AnimationInstance.Target = Toggle;
                    AnimationInstance.Commit(GlobalContext);
                    Toggle = (ElementFlags2) AnimationInstance.Target.__getDeepCopy(GlobalContext);
                }
            }
            if (!(HighlightAnimation == pvSelf.Visuelembase.Constants2.NullObject))
            {
                // Without a bound variable the element always counts as not highlighted.
                IsHighlighted = HighlightAnimation.GetValue(GlobalContext);
            }
            else
            {
                IsHighlighted = false;
            }
            if (IsHighlighted)
            {
                StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", pvSelf.Visuelembase.StyleKeys.CheckboxChecked));
            }
            else
            {
                StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", pvSelf.Visuelembase.StyleKeys.CheckboxUnchecked));
            }
            if (!StaticStateSet)
            {
                if (!(AnimationInstance == pvSelf.Visuelembase.Constants2.NullObject))
                {
                    AnimationInstance.Target = Toggle;
                    AnimationInstance.Commit(GlobalContext);
                    Toggle = (ElementFlags2) AnimationInstance.Target.__getDeepCopy(GlobalContext);
                }
                // IsEnabled is stored as the negation of Toggle.IsEnabled. The paint-edge, input
                // and redraw paths all act only when Toggle.IsEnabled is false.
                if (!Toggle.IsEnabled)
                {
                    pvSelf.Visuelembase.jkf(TextState, null, PrimaryText, SecondaryText, Visualisation, GlobalContext);
                }
                IsEnabled = !Toggle.IsEnabled;
            }
            return retVal;
        }
        
        /// <summary>
        /// When a handler is present and the event's Source equals the InputSource constant, the
        /// event goes entirely to the handler with Owner, and the result is returned. Otherwise
        /// events are processed only while Toggle is neither IsEnabled nor IsFocused.
        /// </summary>
        public override System.Boolean HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean retval = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots TRANS15 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            var nextelem = InputHandler;
            if (InputHandler != pvSelf.Visuelembase.Constants2.NullObject && ((VisuEvent)visuEvent).Source == pvSelf.Visuelembase.Constants2.InputSource)
            {
                retval = InputHandler.DispatchMouseEvent(((VisuEvent)visuEvent), Data, Owner, LastIndex, GlobalContext);
                return retval;
            }
            if (!Toggle.IsEnabled)
            {
                if (!Toggle.IsFocused)
                {
                    pvSelf.Visuelembase.BeginInputHandling(Data, GlobalContext);
                    // The event point is resolved through ChartMath before the hit test. The
                    // region itself is built from the unshifted Position.
                    point = pvSelf.Visuelembase.GetEventPoint(((VisuEvent)visuEvent), GlobalContext);
                    point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                    ComputeRegion(Position, TRANS15, GlobalContext);
                    // Only a MouseUp inside the element flips the bound variable, writing the
                    // negation of its current value. Without a bound variable nothing is toggled
                    // and EndInputHandling is not called.
                    if (((VisuEvent)visuEvent).Source == pvSelf.Cmpvisuhandler.EventKind.MouseUp)
                    {
                        if (pvSelf.Visuelembase.IsPointInRegion(point, TRANS15, GlobalContext))
                        {
                            if (!(HighlightAnimation == pvSelf.Visuelembase.Constants2.NullObject))
                            {
                                HighlightAnimation.ApplyValue(!HighlightAnimation.GetValue(GlobalContext), Data, 0, GlobalContext);
                                retval = true;
                                pvSelf.Visuelembase.EndInputHandling(retval, ((VisuEvent)visuEvent), Data, this, GlobalContext);
                            }
                        }
                    }
                    // When LastIndex is 0 or greater, the handler's result replaces retval. A
                    // toggle above can therefore be reported as false if the handler returns
                    // false.
                    if (!(InputHandler == pvSelf.Visuelembase.Constants2.NullObject))
                    {
                        if (!(LastIndex < 0))
                        {
                            retval = nextelem.DispatchMouseEvent(((VisuEvent)visuEvent), Data, this, LastIndex, GlobalContext);
                        }
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Returns the hint from TextState, which can be null if no hint was set. A nonzero
        /// ErrorCode overrides it with converted error text.
        /// </summary>
        public override System.Char[] GetTooltip(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Char[] retVal = null;
            retVal = TextState.Hint;
            if (ErrorCode != 0)
            {
                retVal = pvSelf.Visuelembase.Visu_FctGetErrorTextConverted(ErrorCode, GlobalContext);
            }
            return retVal;
        }
        
        /// <summary>
        /// Records the visualisation and runs the one-time layout. The layout result is ignored,
        /// and false is always returned.
        /// </summary>
        public override System.Boolean Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            System.Boolean retVal = false;
            Visualisation = visualisation;
            AttachVisualisation(visualisation, GlobalContext);
            return retVal;
        }
        
        /// <summary>
        /// Fills region with inclusive corners computed from a copy of shape, so the caller's shape
        /// is left unchanged. Example: X=10, width 100 gives a right edge of 109. Width or height
        /// of 0 gives a right or bottom edge one less than the left or top. The method always
        /// returns false.
        /// </summary>
        public virtual System.Boolean ComputeRegion(ShapePoint shape, ChildSlots region, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shapeCopy = (ShapePoint) shape.__getDeepCopy(GlobalContext);
            System.Boolean retval = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = shapeCopy.X;
            topLeft.Y = shapeCopy.Y;
            bottomRight.X = (System.Int16)(shapeCopy.X + shapeCopy.Extra1 - 1);
            bottomRight.Y = (System.Int16)(shapeCopy.Y + shapeCopy.Extra2 - 1);
            pvSelf.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
            return retval;
        }
        
        /// <summary>
        /// Returns true only when Toggle is neither IsEnabled nor IsFocused and a handler is
        /// present. With LastIndex 0 or greater, the handler's element info must also differ from
        /// pvSelf.Visuinputs.Fg.ali. A negative LastIndex counts as true.
        /// </summary>
        public virtual System.Boolean ShouldRedraw(IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean retval = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
            if (!Toggle.IsEnabled && !Toggle.IsFocused && !(InputHandler == pvSelf.Visuelembase.Constants2.NullObject))
            {
                if (!(handler == pvSelf.Visuelembase.Constants2.NullObject) && LastIndex >= 0)
                {
                    retval = !(handler.GetElementInfo(Data, this, LastIndex, GlobalContext) == pvSelf.Visuinputs.Fg.ali);
                }
                else
                {
                    retval = true;
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Does its work only while NeedsLayout is true and both width (Extra1) and height (Extra2)
        /// are nonzero. A zero size keeps NeedsLayout set so a later call can retry. Once the
        /// layout is done, NeedsLayout is cleared until Activate resets it. The method always
        /// returns false.
        /// </summary>
        public override System.Boolean AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Boolean retval = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hcMode = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString key = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LocalTempStringVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DefaultImage");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LocalPath = null;
            System.Int64 LocalTempTickCount = 0;
            System.Boolean WinCtrlInstanceVisible = false;
            if (NeedsLayout & !(Position.Extra2 == 0) & !(Position.Extra1 == 0))
            {
                Visualisation = visualisation;
                // The unhighlighted style key is set as the starting value. RefreshContent
                // replaces it once the highlight state is known.
                StyleKey.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("__VisualizationStyle.", pvSelf.Visuelembase.StyleKeys.CheckboxUnchecked));
                WinCtrlInstanceVisible = true;
                if (IsMultiUse)
                {
                    if (MultiUseInstance.Status == 1)
                    {
                        TextLayout = (TextStyle) MultiUseInstance.SharedInstance.__getDeepCopy(GlobalContext);
                        // A shared layout with Status 1 replaces the style lookups below entirely,
                        // so none of them run.
                        WinCtrlInstanceVisible = false;
                    }
                }
                if (WinCtrlInstanceVisible)
                {
                    TextLayout.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) pvSelf.Visuelembase.Commands.Style.GetFont(pvSelf.Visuelembase.StyleKeys.FontStandard.GetString(), DefaultFont, null, GlobalContext);
                    key = FontName;
                    FontName.__MOVE(__GlobalContext.HorizontalCenter);
                    hcMode = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(pvSelf.Visuelembase.Commands.Style.GetString(pvSelf.Visuelembase.StyleKeys.RadioButtonHorizontalAlignment.GetString(), key.GetString(), null, GlobalContext));
                    if (hcMode.Equals("HCENTER"))
                    {
                        TextLayout.Style = 1;
                    }
                    else
                    {
                        if (hcMode.Equals("RIGHT"))
                        {
                            TextLayout.Style = 2;
                        }
                        else
                        {
                            TextLayout.Style = 0;
                        }
                    }
                    FontName.__MOVE(__GlobalContext.VerticalCenter);
                    hcMode = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(pvSelf.Visuelembase.Commands.Style.GetString(pvSelf.Visuelembase.StyleKeys.RadioButtonVerticalAlignment.GetString(), key.GetString(), null, GlobalContext));
                    if (hcMode.Equals("TOP"))
                    {
                        TextLayout.Size = 0;
                    }
                    else
                    {
                        if (hcMode.Equals("BOTTOM"))
                        {
                            TextLayout.Size = 8;
                        }
                        else
                        {
                            TextLayout.Size = 4;
                        }
                    }
                }
                if (!IsMultiUse)
                {
                    FrameOffset = 0;
                }
                else
                {
                    // Example: with BorderWidthOverride -1, the style frame size is looked up,
                    // with 2 passed as the second argument, and converted to a 16-bit value. With
                    // an override of 3, FrameOffset becomes 3.
                    if (BorderWidthOverride == -1)
                    {
                        LocalTempTickCount = 2;
                        FrameOffset = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT(pvSelf.Visuelembase.Commands.Style.GetUDINT(pvSelf.Visuelembase.StyleKeys.CheckboxFramesize.GetString(), LocalTempTickCount, null, GlobalContext));
                    }
                    else
                    {
                        FrameOffset = BorderWidthOverride;
                    }
                }
                // Clearing StaticStateSet makes RefreshContent run the animation and IsEnabled
                // steps on every later refresh.
                StaticStateSet = false;
                NeedsLayout = false;
            }
            return retval;
        }
        
        public override System.Boolean SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            System.Boolean retval = false;
            // The client data must be a ClientData2, or the cast throws InvalidCastException. The
            // base result is ignored, and false is returned.
            base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, GlobalContext);
            return retval;
        }
        
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Draws the element's edge only while Toggle.IsEnabled is false. Private copies of
        /// colorScheme and look are made first, so the caller's objects are not changed. The clip
        /// region is grown by look.Version and the edge region is shrunk by edgeWidth on all four
        /// sides. Edges are drawn only when the clip region is dirty. The method always returns
        /// false.
        /// </summary>
        public virtual System.Boolean ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, System.Int16 edgeWidth, System.Int16 slotIndex, System.Int64 flags, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            colorScheme = (FilledColorScheme) colorScheme.__getDeepCopy(GlobalContext);
            look = (ElementLook) look.__getDeepCopy(GlobalContext);
            System.Boolean retVal = false;
            System.Char[] _sdt167;
            System.Int64 nPrevChecksum = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots clipRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots edgeRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            if (!Toggle.IsEnabled)
            {
                ComputeRegion(Position, clipRegion, GlobalContext);
                edgeRegion = (ChildSlots) clipRegion.__getDeepCopy(GlobalContext);
                pvSelf.Visuelembase.InflateRegion(clipRegion, look.Version, GlobalContext);
                pvSelf.Visuelembase.DeflateRegion(edgeRegion, edgeWidth, edgeWidth, edgeWidth, edgeWidth, GlobalContext);
                if (pvSelf.Visuelembase.IsRegionDirty(Data, clipRegion, GlobalContext))
                {
                    Data.GlobalData.ChartMath.DrawRegionEdges(edgeRegion, 0, look, colorScheme, true, Data, Data.PaintBuffer, GlobalContext);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Copies the point first, so the caller's point is never modified. The test uses the same
        /// offset region as GetUpdateRects, so hit testing and invalidation refer to the same area.
        /// </summary>
        public override System.Boolean ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
            System.Boolean Result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots visuRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots elementRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            ComputeRegion(Position, elementRegion, GlobalContext);
            visuRect = Data.GlobalData.ChartMath.GetRegionOffset(elementRegion, GlobalContext);
            Result = pvSelf.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point, visuRect, GlobalContext);
            return Result;
        }
        
        /// <summary>
        /// Only clears StaticStateSet, which keeps the animation steps in RefreshContent active.
        /// The method always returns false.
        /// </summary>
        public override System.Boolean SetStaticState(IGlobalContext GlobalContext)
        {
            System.Boolean retVal = false;
            StaticStateSet = false;
            return retVal;
        }
        
        /// <summary>
        /// Starts from LevelOne, masked to 32 bits. It then decides visibility by mode: StatusNine
        /// compares slotValues[slotIndex] with slotValue, and slotIndex must be a valid index.
        /// StatusSixteen requires that element is this element's Owner. Any other mode requires the
        /// two states to differ. When visible and ShouldRedraw agree, the result of
        /// SetFocusedElement, masked to 32 bits, replaces the starting value.
        /// </summary>
        public virtual System.Int64 ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState currentState, System.Int64 hitMode, System.Int64 hitOptions, System.Int16[] slotValues, IVisualElementIEC element, System.Int16 level, System.Int16 slotValue, System.Int16 slotIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext pvSelf = (__GlobalContext)GlobalContext;
            System.Int64 retCheckSum = 0;
            System.Boolean visible = false;
            retCheckSum = pvSelf.Visuelembase.Constants.LevelOne & (System.Int64)4294967295;
            if (hitMode == pvSelf.Visuelembase.Constants.StatusNine)
            {
                if (slotValues[slotIndex] == slotValue)
                {
                    visible = true;
                }
            }
            else
            {
                if (hitMode == pvSelf.Visuelembase.Constants.StatusSixteen)
                {
                    if (element == Owner)
                    {
                        if (ShouldRedraw(GlobalContext))
                        {
                            visible = true;
                        }
                    }
                }
                else
                {
                    if (!pvSelf.Visuelembase.StatesEqual(previousState, currentState, level, slotValue, slotIndex, GlobalContext))
                    {
                        if (ShouldRedraw(GlobalContext))
                        {
                            visible = true;
                        }
                    }
                }
            }
            // ShouldRedraw is checked again here. A StatusNine match therefore still returns the
            // starting value unless ShouldRedraw is also true.
            if (ShouldRedraw(GlobalContext) & visible)
            {
                retCheckSum = pvSelf.Visuelembase.SetFocusedElement(Data, currentState, (VisuRectangle)GetSurroundingRect(GlobalContext), level, slotValue, slotIndex, this, GlobalContext) & (System.Int64)4294967295;
            }
            return retCheckSum;
        }
    }
}
