/*
 * Keeps the configuration of one visual element, turns it each cycle into a screen region and a
 * display text, reports when it must be repainted, and draws its main content, an optional caption
 * and an error frame. Configuration arrives as a Hashtable keyed by Int64 ids.
 * CreateAnimationInstances and CreateMultipleUsageInstances must see that table before
 * SetValuesGeneric, which writes into the objects those two create. Update rebuilds Region from
 * Geometry and DisplayText from SourceText while IsDirty or TextChanged is set, then lets the
 * animation objects transform them and set those flags again. GetUpdateCounter folds this state
 * into a checksum that GetUpdateRects compares per client, and Paint draws from the same fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using System;
using System.Collections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
    
    
    /// <summary>
    /// The configurable fields are public and SetValuesGeneric writes them directly, so outside
    /// code can change them between cycles too. A change to Geometry, Origin or ItemData shows only
    /// after IsDirty is set, and a change to SourceText only after TextChanged is set. Both flags
    /// are read at the start of Update.
    /// </summary>
    public class ImageElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementStaticIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementOfflineScalingIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueProvider, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        /// <summary>
        /// Working copy of the texts the element shows. Update overwrites Caption and Hint from
        /// TextSource on every call, so anything written here directly is lost at the next Update.
        /// GetText, GetTooltip and the caption path in Paint all read from this object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts ElementText;
        /// <summary>
        /// Set when Region, Location and StateValue must be rebuilt from Geometry, ItemData and
        /// Colors. It starts true, so the first Update builds Region. Update clears it after the
        /// rebuild, and each animation that changes Region or Location sets it again.
        /// GetUpdateRects also reads it when deciding whether to reapply rotation.
        /// </summary>
        public bool IsDirty;
        /// <summary>
        /// Set when DisplayText must be reloaded from SourceText. It starts true, Update clears it
        /// after the reload, and the text and value animations set it again after they change the
        /// displayed text.
        /// </summary>
        public bool TextChanged;
        /// <summary>
        /// Result of SetStaticState. While it is true, Update skips every animation, and Paint
        /// hands it to PaintsInThisPass. GetUpdateRects clears it whenever the checksum for a
        /// client changes. Only SetStaticState sets it to true.
        /// </summary>
        public bool IsStatic;
        /// <summary>
        /// Index handed to the input handler. It is -1 after __init. ShouldRedraw and HandleInput
        /// consult GetElementInfo only when it is zero or more, and ElementInfo stores back
        /// whatever HandleElementInfo leaves in its wrapper.
        /// </summary>
        public int ElementIndex;
        /// <summary>
        /// The value -1 means no handle is held. Initialize moves it to 0 under the condition shown
        /// there, and Destruct releases any other value and resets it to -1.
        /// </summary>
        public int ClientDataHandle;
        /// <summary>
        /// Holds the StepIndex that GetPaintFlags compares with AnimationValue to detect a new
        /// animation step.
        /// </summary>
        public VisuElementBlock PreviousState;
        /// <summary>
        /// Extra offsets that only UpdateBounds adds, and only to the far corner on its
        /// exclusive-corner branch. SetPosition2 writes them. The rebuild inside Update ignores
        /// them.
        /// </summary>
        public short OffsetX;
        public short OffsetY;
        /// <summary>
        /// Unanimated text. Update copies it into DisplayText whenever TextChanged is set, and
        /// DrawText passes it to dik next to DisplayText.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SourceText;
        /// <summary>
        /// IsActive, IsInteractive and IsFocusable each add one flag in GetPaintFlags. IsActive
        /// also decides, in GetCompleteSurroundingRect, whether ItemData.Position or a fixed 5 is
        /// passed to jlo.
        /// </summary>
        public bool IsActive;
        public bool IsInteractive;
        public bool IsFocusable;
        /// <summary>
        /// Passed unchanged to the ChartMath drawing calls in Paint and DrawText. No other method
        /// here reads it.
        /// </summary>
        public long RefreshTime;
        /// <summary>
        /// Selects the base paint flag in GetPaintFlags. The values 0 and 1 each choose their own
        /// mask, and any other value, negative ones included, chooses a third.
        /// </summary>
        public short FillMode;
        /// <summary>
        /// Both alignments are added to the update counter, so changing either one forces a
        /// repaint. Each maps to a paint flag only for the values GetPaintFlags tests.
        /// </summary>
        public short HorizontalAlignment;
        public short VerticalAlignment;
        /// <summary>
        /// Base rectangle. X and Y are the near corner, Extra1 and Extra2 are added to them for the
        /// far corner, and Extra3 is handed to RotateRegion and the rectangle helpers as the
        /// rotation argument. Update, UpdateBounds and GetCompleteSurroundingRect all start from
        /// it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Geometry;
        /// <summary>
        /// Centre point handed to RotateRegion, TransformPoints, ApplyTextMargins and
        /// GetPlacementRect.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Origin;
        /// <summary>
        /// ColorMaskHigh seeds StateValue on each dirty rebuild. ColorMaskLow becomes
        /// Condition.DefaultValue each animated cycle in which Condition exists.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks Colors;
        /// <summary>
        /// Mode feeds Location.Layer and Position feeds Location.Offset on each dirty rebuild.
        /// CreateBoundingRect and GetCompleteSurroundingRect read both fields directly.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState ItemData;
        /// <summary>
        /// Caption and AltText are raw character arrays set from configuration and passed to jkf on
        /// every Update. Caption also goes to bcm when Paint draws the caption through that call.
        /// </summary>
        public char[] Caption;
        public char[] AltText;
        /// <summary>
        /// Configured caption and hint. Update assigns both array references into ElementText on
        /// each call, so afterwards the two objects refer to the same arrays.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextSource;
        /// <summary>
        /// ResolveTextStyle reads this style in ProcessText, Paint and GetTextProperties. Writes
        /// through it change whatever object it currently refers to.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextLayout;
        /// <summary>
        /// Optional animation and binding objects. Each stays null unless CreateAnimationInstances
        /// sees one of its ids. Update, GetUpdateCounter and SetStaticState test them against
        /// Constants2.NullObject before use, and the presence of any one of them makes
        /// SetStaticState report the element as non-static.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LabelInfo2 TextAnimation;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState ValueAnimation;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform FillAnimation;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles MoveAnimation;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement Tooltip;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts Descriptions;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot Binding;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue Condition;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord ValueSource;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement StatusFlags;
        /// <summary>
        /// Receives mouse events and element-info queries. CreateAnimationInstances does not create
        /// it; it arrives as a value in SetValuesGeneric under either of two ids.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
        /// <summary>
        /// Offline scale factors. Paint and DrawText take the scaled drawing path only when both
        /// are greater than zero.
        /// </summary>
        public float OfflineScaleX;
        
        public float OfflineScaleY;
        
        /// <summary>
        /// Text that is actually drawn. It is reloaded from SourceText when TextChanged is set, may
        /// then be rewritten by TextAnimation, and is also the text BuildDisplayName searches.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DisplayText;
        /// <summary>
        /// Region the element occupies, rebuilt from Geometry. TransformPoints treats its Items as
        /// four points. ContainsPoint, GetUpdateRects, IsOnScreen, GetSurroundingRect and the
        /// drawing calls all read it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Region;
        /// <summary>
        /// Value passed to the drawing calls. It is seeded from ColorMaskHigh and replaced by
        /// Condition's output whenever Condition exists.
        /// </summary>
        public long StateValue;
        /// <summary>
        /// Layer and offset used for drawing. It is rebuilt from ItemData when dirty and may be
        /// changed by ValueSource. Location.Layer also feeds IsOnScreen, GetValue and the outline
        /// step in GetUpdateRects.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer Location;
        /// <summary>
        /// Value that Update and GetPaintFlags pass through ValueAnimation.SavedValue and read back
        /// after Commit.
        /// </summary>
        public short AnimationValue;
        
        /// <summary>
        /// A non-zero ErrorCode changes the tooltip, enters the update counter and can draw an
        /// error frame. ErrorText is used only for that frame.
        /// </summary>
        protected long ErrorCode = 0;
        protected string ErrorText = "???";
        
        
        /// <summary>
        /// Activate runs __init here, so every field has its default before configuration is
        /// applied.
        /// </summary>
        public ImageElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets the element to defaults. It is marked dirty and text-changed so the first Update
        /// builds Region and DisplayText. ElementIndex and ClientDataHandle start at -1. All
        /// optional animation objects start as null until CreateAnimationInstances runs.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.ElementText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            this.IsDirty = true;
            this.TextChanged = true;
            this.IsStatic = false;
            // Both start at -1 to mark them as unset. ShouldRedraw and HandleInput skip
            // GetElementInfo for a negative ElementIndex, and Destruct releases nothing while
            // ClientDataHandle is -1.
            this.ElementIndex = -1;
            this.ClientDataHandle = -1;
            this.PreviousState = new VisuElementBlock(GlobalContext);
            this.OffsetX = 0;
            this.OffsetY = 0;
            this.SourceText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.IsActive = false;
            this.IsInteractive = false;
            this.IsFocusable = false;
            this.RefreshTime = 0;
            this.FillMode = 0;
            this.HorizontalAlignment = 0;
            this.VerticalAlignment = 0;
            this.Geometry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.Origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.Colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks(GlobalContext);
            // Both masks start equal, so before configuration StateValue and the default handed to
            // Condition come from the same number.
            this.Colors.ColorMaskHigh = 4292137160;
            this.Colors.ColorMaskLow = 4292137160;
            this.ItemData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState(GlobalContext);
            this.TextSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            // Shared default style, not a copy. CreateMultipleUsageInstances must replace it
            // before any field of it is written.
            this.TextLayout = context.Visuelembase.Commands.Texts;
            // These stay null until CreateAnimationInstances runs. A later Activate returns them
            // to null and drops any configured animation.
            this.TextAnimation = null;
            this.ValueAnimation = null;
            this.FillAnimation = null;
            this.MoveAnimation = null;
            this.Tooltip = null;
            this.Descriptions = null;
            this.Binding = null;
            this.Condition = null;
            this.ValueSource = null;
            this.StatusFlags = null;
            this.InputHandler = null;
            // Zero factors select the unscaled drawing path in Paint and DrawText until both are
            // set above zero.
            this.OfflineScaleX = 0F;
            this.OfflineScaleY = 0F;
            // Starts empty. The first Update fills it from SourceText because TextChanged starts
            // true.
            this.DisplayText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Region and Location hold nothing useful until the first Update rebuilds them from
            // Geometry and ItemData.
            this.Region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.StateValue = 0;
            this.Location = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            this.AnimationValue = 0;
        }
        
        /// <summary>
        /// Builds a new element through the constructor, which runs __init, and then overwrites it
        /// with __MOVE. The sharing rules of __MOVE therefore apply to the copy.
        /// </summary>
        public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ImageElement f__tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ImageElement(GlobalContext);
            f__tmp1.__MOVE(this, GlobalContext);
            return f__tmp1;
        }
        
        /// <summary>
        /// Copies state from another ImageElement. Toggle, ElementText, Geometry, Origin, Colors,
        /// ItemData, TextSource, Region and Location are deep-copied. PreviousState, the
        /// Caption/AltText arrays, TextLayout, every animation object and InputHandler are copied
        /// by reference, so the copy and the source share them. Mutating one, for example
        /// PreviousState.StepIndex in GetPaintFlags, is seen by both.
        /// </summary>
        public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Throws InvalidCastException if obj is not an ImageElement.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ImageElement source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ImageElement)(obj));
            // Data, Visualisation and Owner are shared by reference, so the copy works on the same
            // client data and belongs to the same owner as the source.
            this.Data = source.Data;
            this.Visualisation = source.Visualisation;
            this.Owner = source.Owner;
            this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(source.Toggle.__getDeepCopy(GlobalContext)));
            this.ElementText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(source.ElementText.__getDeepCopy(GlobalContext)));
            this.IsDirty = source.IsDirty;
            this.TextChanged = source.TextChanged;
            this.IsStatic = source.IsStatic;
            this.ElementIndex = source.ElementIndex;
            this.ClientDataHandle = source.ClientDataHandle;
            this.PreviousState = source.PreviousState;
            this.OffsetX = source.OffsetX;
            this.OffsetY = source.OffsetY;
            // SourceText and DisplayText are not reassigned. Their contents go through __MOVE into
            // the instances this element already holds.
            this.SourceText.__MOVE(source.SourceText);
            this.IsActive = source.IsActive;
            this.IsInteractive = source.IsInteractive;
            this.IsFocusable = source.IsFocusable;
            this.RefreshTime = source.RefreshTime;
            this.FillMode = source.FillMode;
            this.HorizontalAlignment = source.HorizontalAlignment;
            this.VerticalAlignment = source.VerticalAlignment;
            this.Geometry = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(source.Geometry.__getDeepCopy(GlobalContext)));
            this.Origin = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.Origin.__getDeepCopy(GlobalContext)));
            this.Colors = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks)(source.Colors.__getDeepCopy(GlobalContext)));
            this.ItemData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState)(source.ItemData.__getDeepCopy(GlobalContext)));
            this.Caption = source.Caption;
            this.AltText = source.AltText;
            this.TextSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(source.TextSource.__getDeepCopy(GlobalContext)));
            this.TextLayout = source.TextLayout;
            this.TextAnimation = source.TextAnimation;
            this.ValueAnimation = source.ValueAnimation;
            this.FillAnimation = source.FillAnimation;
            this.MoveAnimation = source.MoveAnimation;
            this.Tooltip = source.Tooltip;
            this.Descriptions = source.Descriptions;
            this.Binding = source.Binding;
            this.Condition = source.Condition;
            this.ValueSource = source.ValueSource;
            this.StatusFlags = source.StatusFlags;
            this.InputHandler = source.InputHandler;
            this.OfflineScaleX = ((float)(source.OfflineScaleX));
            this.OfflineScaleY = ((float)(source.OfflineScaleY));
            this.DisplayText.__MOVE(source.DisplayText);
            this.Region = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.Region.__getDeepCopy(GlobalContext)));
            this.StateValue = source.StateValue;
            this.Location = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)(source.Location.__getDeepCopy(GlobalContext)));
            this.AnimationValue = source.AnimationValue;
        }
        
        /// <summary>
        /// Applies configuration values keyed by boxed Int64 ids. Hashtable lookups use
        /// Int64.Equals, so a key boxed as Int32 with the same number never matches. Each key has
        /// its own try/catch, so a bad value skips only that field and leaves its previous value.
        /// The outer catch logs the id and value only for failures outside the per-key blocks. Keys
        /// absent from the table leave the current value untouched.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            // Declared outside the try, so the outer catch can log the last id and value it
            // reached.
            System.Object key = null;
            System.Object entry_value = null;
            try {
                // Each block below follows one pattern: test the id, read the value, convert it
                // and assign it, all inside its own try. The ids are opaque numbers and must match
                // the ones the configuration table uses.
                key = 3332245745L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        // The direct (string) cast throws for non-string values, and the catch
                        // then drops them. A null entry passes the cast and is handed to the
                        // __IecString constructor as null.
                        this.SourceText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 1651471674L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        // Only an actual boxed bool is applied. The string "true" or an integer 1
                        // is ignored.
                        if ((entry_value is bool)) this.IsActive = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 875576371L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.IsInteractive = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 3848356177L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.IsFocusable = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 2338788730L;
                // longValue, shortValue and intValue are each declared once and reused by every
                // later numeric block. Only the out assignment from TryParse matters.
                long longValue;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        // Numeric fields accept either a string or a convertible value. A string
                        // that fails TryParse is silently ignored. A non-string goes through
                        // System.Convert, which throws on overflow, and the inner catch swallows
                        // that; for example 40000 into a short field leaves it unchanged. A null
                        // entry makes Convert return 0, so the field is set to zero.
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.RefreshTime = ((long)(longValue)); else if ((!(entry_value is string))) this.RefreshTime = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                // Strings are parsed with short.TryParse, which accepts a sign and surrounding
                // white space but no decimal point, so "3.0" is ignored. A boxed double goes
                // through Convert.ToInt16, which rounds half to even: 2.5 becomes 2 and 3.5
                // becomes 4.
                key = 3549563837L;
                short shortValue;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillMode = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillMode = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2499261498L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.HorizontalAlignment = ((short)(shortValue)); else if ((!(entry_value is string))) this.HorizontalAlignment = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 3210445324L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.VerticalAlignment = ((short)(shortValue)); else if ((!(entry_value is string))) this.VerticalAlignment = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // Geometry changes reach Region only on the next dirty rebuild. A value applied
                // after the first Update appears only once IsDirty is set again.
                key = 1649127785L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Geometry.X = ((short)(shortValue)); else if ((!(entry_value is string))) this.Geometry.X = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 357335551L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Geometry.Y = ((short)(shortValue)); else if ((!(entry_value is string))) this.Geometry.Y = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2422045748L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Geometry.Extra1 = ((short)(shortValue)); else if ((!(entry_value is string))) this.Geometry.Extra1 = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2134141914L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Geometry.Extra2 = ((short)(shortValue)); else if ((!(entry_value is string))) this.Geometry.Extra2 = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 3719097617L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Geometry.Extra3 = ((short)(shortValue)); else if ((!(entry_value is string))) this.Geometry.Extra3 = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // Origin changes take effect at the next rotation or transform of Region.
                key = 550940142L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Origin.X = ((short)(shortValue)); else if ((!(entry_value is string))) this.Origin.X = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 1473355128L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Origin.Y = ((short)(shortValue)); else if ((!(entry_value is string))) this.Origin.Y = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // Color masks are Int64 here. Values outside that range fail Convert and are
                // skipped. StateValue later keeps only the low 32 bits of ColorMaskHigh.
                key = 2341735680L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Colors.ColorMaskHigh = ((long)(longValue)); else if ((!(entry_value is string))) this.Colors.ColorMaskHigh = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 438423234L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Colors.ColorMaskLow = ((long)(longValue)); else if ((!(entry_value is string))) this.Colors.ColorMaskLow = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                // Mode and Position are copied into Location on the next dirty rebuild.
                key = 2678395525L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.ItemData.Mode = ((short)(shortValue)); else if ((!(entry_value is string))) this.ItemData.Mode = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2827249010L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.ItemData.Position = ((short)(shortValue)); else if ((!(entry_value is string))) this.ItemData.Position = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // Converted with __toCharArray after a direct string cast, so a non-string value
                // throws and is skipped.
                key = 823443203L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 3438453433L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.AltText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                // Written into TextSource. Update copies them into ElementText on each call, so
                // they appear from the next Update on without any flag.
                key = 390574330L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.TextSource.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 571893170L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.TextSource.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                // Every id in this text-layout group also appears in CreateMultipleUsageInstances.
                // When that method saw the same table, these writes land on the private style it
                // created.
                key = 2340015797L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.TextLayout.Style = ((short)(shortValue)); else if ((!(entry_value is string))) this.TextLayout.Style = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2565699834L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.TextLayout.Size = ((short)(shortValue)); else if ((!(entry_value is string))) this.TextLayout.Size = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 4134387352L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.TextLayout.Alignment = ((short)(shortValue)); else if ((!(entry_value is string))) this.TextLayout.Alignment = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // FaceName is replaced with a new __IecString. A non-string value fails the cast
                // and keeps the old name.
                key = 1603690730L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.TextLayout.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 4253639993L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.TextLayout.Font.Height = ((short)(shortValue)); else if ((!(entry_value is string))) this.TextLayout.Font.Height = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2729990903L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.TextLayout.Font.Style = ((long)(longValue)); else if ((!(entry_value is string))) this.TextLayout.Font.Style = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 1213979116L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.TextLayout.Font.Weight = ((long)(longValue)); else if ((!(entry_value is string))) this.TextLayout.Font.Weight = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 3488306084L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.TextLayout.Font.Color = ((long)(longValue)); else if ((!(entry_value is string))) this.TextLayout.Font.Color = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 663104332L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.TextLayout.Color = ((long)(longValue)); else if ((!(entry_value is string))) this.TextLayout.Color = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                // Each animation id below is also an id that makes CreateAnimationInstances create
                // the owning object. The two lists must stay in step when ids are added or
                // changed.
                key = 84334746L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.TextAnimation.Current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 871682116L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.ValueAnimation.CurrentValue = ((short)(shortValue)); else if ((!(entry_value is string))) this.ValueAnimation.CurrentValue = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // The five FillAnimation.Effect fields. Any one of their ids creates
                // FillAnimation, so a lone Rotation id still yields an object whose Movement,
                // Scale and InteriorRotation keep their constructor values.
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillAnimation.Effect.Movement.X = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillAnimation.Effect.Movement.X = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillAnimation.Effect.Movement.Y = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillAnimation.Effect.Movement.Y = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillAnimation.Effect.Rotation = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillAnimation.Effect.Rotation = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillAnimation.Effect.Scale = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillAnimation.Effect.Scale = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.FillAnimation.Effect.InteriorRotation = ((short)(shortValue)); else if ((!(entry_value is string))) this.FillAnimation.Effect.InteriorRotation = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                // StartHandle and EndHandle coordinates of MoveAnimation. Any one of these four
                // ids creates MoveAnimation.
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.MoveAnimation.StartHandle.X = ((short)(shortValue)); else if ((!(entry_value is string))) this.MoveAnimation.StartHandle.X = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.MoveAnimation.StartHandle.Y = ((short)(shortValue)); else if ((!(entry_value is string))) this.MoveAnimation.StartHandle.Y = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.MoveAnimation.EndHandle.X = ((short)(shortValue)); else if ((!(entry_value is string))) this.MoveAnimation.EndHandle.X = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.MoveAnimation.EndHandle.Y = ((short)(shortValue)); else if ((!(entry_value is string))) this.MoveAnimation.EndHandle.Y = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 2477733581L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        // Changing a variable name also rebinds OwningElement to this element and
                        // clears IsRegistered. The same is done for the tooltip variable and the
                        // text list name, but not for the two conversion strings.
                        this.Tooltip.VarText = ((string)(entry_value));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch {
                    }
                }
                // Conversion strings are assigned as they are. A null value is stored as null,
                // because null passes a string cast.
                key = 2477733598L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Tooltip.TextConversion = ((string)(entry_value));
                    }
                    catch {
                    }
                }
                key = 4168582468L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Tooltip.VarTooltip = ((string)(entry_value));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch {
                    }
                }
                key = 4168582485L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Tooltip.TooltipConversion = ((string)(entry_value));
                    }
                    catch {
                    }
                }
                // intValue is reused by the later Int32 fields. A string is parsed with
                // int.TryParse, and any other value goes through Convert.ToInt32.
                key = 2589246937L;
                int intValue;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.Tooltip.TypeCode = ((int)(intValue)); else if ((!(entry_value is string))) this.Tooltip.TypeCode = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                key = 2852968045L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Tooltip.TextListName = ((string)(entry_value));
                        this.Tooltip.OwningElement = this;
                        this.Tooltip.IsRegistered = false;
                    }
                    catch {
                    }
                }
                // Descriptions strings become new __IecString instances. Any of these four ids
                // creates Descriptions, and GetUpdateCounter passes Descriptions to
                // GetTextsChecksum.
                key = 2114174855L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Descriptions.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 3774423699L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Descriptions.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 1759708742L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Descriptions.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 1965383614L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.Descriptions.TextIndex = ((int)(intValue)); else if ((!(entry_value is string))) this.Descriptions.TextIndex = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                // Binding.Source has the same field names as TextLayout.Font: face name, height,
                // style, weight and color. ResolveTextStyle later receives the whole Binding.
                key = 3913753950L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.Binding.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(entry_value)));
                    }
                    catch {
                    }
                }
                key = 2073431371L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.Binding.Source.Height = ((short)(shortValue)); else if ((!(entry_value is string))) this.Binding.Source.Height = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 1845689383L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Binding.Source.Style = ((long)(longValue)); else if ((!(entry_value is string))) this.Binding.Source.Style = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 4141274772L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Binding.Source.Weight = ((long)(longValue)); else if ((!(entry_value is string))) this.Binding.Source.Weight = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 55702900L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Binding.Source.Color = ((long)(longValue)); else if ((!(entry_value is string))) this.Binding.Source.Color = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 303799588L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Binding.ColorValue = ((long)(longValue)); else if ((!(entry_value is string))) this.Binding.ColorValue = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 3718999670L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Binding.RawBits = ((long)(longValue)); else if ((!(entry_value is string))) this.Binding.RawBits = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                // ChangeFlags is Int32. A boxed 3000000000 overflows Convert.ToInt32, which
                // throws, and the field keeps its value.
                key = 518523764L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.Binding.ChangeFlags = ((int)(intValue)); else if ((!(entry_value is string))) this.Binding.ChangeFlags = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                key = 1999528970L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.Condition.IsActive = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 2175578022L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Condition.Source.ColorMaskHigh = ((long)(longValue)); else if ((!(entry_value is string))) this.Condition.Source.ColorMaskHigh = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 573394764L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.Condition.Source.ColorMaskLow = ((long)(longValue)); else if ((!(entry_value is string))) this.Condition.Source.ColorMaskLow = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 2801311658L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.Condition.Flags = ((int)(intValue)); else if ((!(entry_value is string))) this.Condition.Flags = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                // ValueSource.Current fields. Update hands Location to ValueSource on each
                // animated cycle, so these values shape Location only while the element is not
                // static.
                key = 1271844420L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && short.TryParse(((string)(entry_value)), out shortValue))) this.ValueSource.Current.Version = ((short)(shortValue)); else if ((!(entry_value is string))) this.ValueSource.Current.Version = System.Convert.ToInt16(entry_value);
                    }
                    catch {
                    }
                }
                key = 4110469609L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && long.TryParse(((string)(entry_value)), out longValue))) this.ValueSource.Current.ValueB = ((long)(longValue)); else if ((!(entry_value is string))) this.ValueSource.Current.ValueB = ((long)(System.Convert.ToInt64(entry_value)));
                    }
                    catch {
                    }
                }
                key = 3812933378L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.ValueSource.ChangeFlags = ((int)(intValue)); else if ((!(entry_value is string))) this.ValueSource.ChangeFlags = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                // StatusFlags.Source flags. Any of these ids, or ChangeMask, creates StatusFlags,
                // and Update then calls jkn on every non-static cycle.
                key = 2880254039L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.StatusFlags.Source.IsEnabled = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 2496894244L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.StatusFlags.Source.IsFocused = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 2032199554L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.StatusFlags.Source.IsVisible = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 684573748L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if ((entry_value is bool)) this.StatusFlags.Source.IsLocked = ((bool)(entry_value));
                    }
                    catch {
                    }
                }
                key = 1992176533L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        if (((entry_value is string) 
                                    && int.TryParse(((string)(entry_value)), out intValue))) this.StatusFlags.ChangeMask = ((int)(intValue)); else if ((!(entry_value is string))) this.StatusFlags.ChangeMask = System.Convert.ToInt32(entry_value);
                    }
                    catch {
                    }
                }
                // A null value passes the cast and clears InputHandler. A value of any other type
                // throws and is skipped.
                key = 2831247615L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.InputHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(entry_value));
                    }
                    catch {
                    }
                }
                // Convert.ToSingle also accepts strings, parsed with the current culture, so "1,5"
                // and "1.5" can give different results depending on locale. A null value gives 0,
                // which selects unscaled drawing.
                key = 820339593L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.OfflineScaleX = System.Convert.ToSingle(entry_value);
                    }
                    catch {
                    }
                }
                key = 2168229070L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.OfflineScaleY = System.Convert.ToSingle(entry_value);
                    }
                    catch {
                    }
                }
                // Second assignment source for InputHandler. It is applied after key 2831247615,
                // so when both are present this one wins. A value that is not a VisuFbInputBase
                // fails the cast and leaves the earlier assignment in place.
                key = 9223372036854775793L;
                if (values.ContainsKey(key)) {
                    try {
                        entry_value = values[key];
                        this.InputHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(entry_value));
                    }
                    catch {
                    }
                }
            }
            catch (System.Exception ex) {
                // Reached only when something outside the per-key blocks throws. A null table, for
                // example, fails on the first ContainsKey, and the log then shows the first id
                // with nothing after the value label.
                System.Console.WriteLine((("Invalid assignment: id = " 
                                + key) 
                                + (", value = " 
                                + entry_value)));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates the optional animation and binding objects for every key present in the table.
        /// Each one starts as null in __init, and SetValuesGeneric writes into them without
        /// checking. If a key is written before its owner exists, a NullReferenceException is
        /// thrown and swallowed, and the value is lost. This method must therefore run before
        /// SetValuesGeneric. When several keys map to the same object, each match constructs a
        /// fresh instance over the previous one. That is harmless only because no values have been
        /// written yet.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // key only records progress. The catch prints just the stack trace, and every creation
            // after the failing point is skipped.
            System.Object key = null;
            try {
                key = 84334746L;
                if (values.ContainsKey(key)) {
                    // Calling this again after SetValuesGeneric replaces each matching object with
                    // a fresh one and discards the values already written into it.
                    this.TextAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LabelInfo2(GlobalContext);
                }
                key = 871682116L;
                if (values.ContainsKey(key)) {
                    this.ValueAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                }
                // Five ids all lead to FillAnimation. The last one present decides which instance
                // remains; all are fresh and equal.
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    this.FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    this.FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    this.FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    this.FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    this.FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                // Four ids all lead to MoveAnimation, one for each handle coordinate
                // SetValuesGeneric writes.
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    this.MoveAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    this.MoveAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    this.MoveAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    this.MoveAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                // Tooltip is created only for the keys listed below. Keys 2477733598 and
                // 4168582485 are written into Tooltip by SetValuesGeneric but are not in this
                // list. They take effect only when one of these keys is also present.
                key = 2477733581L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 3079812980L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 4168582468L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 356777407L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2029024410L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 1154294896L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2589246937L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2852968045L;
                if (values.ContainsKey(key)) {
                    this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                // Any of these ids creates Descriptions, and SetStaticState then reports the
                // element as non-static even when no other animation exists.
                key = 2114174855L;
                if (values.ContainsKey(key)) {
                    this.Descriptions = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 3774423699L;
                if (values.ContainsKey(key)) {
                    this.Descriptions = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 1759708742L;
                if (values.ContainsKey(key)) {
                    this.Descriptions = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 1965383614L;
                if (values.ContainsKey(key)) {
                    this.Descriptions = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                // Eight ids create Binding. Its presence then enters the update counter through
                // Binding.GetChecksum.
                key = 3913753950L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 2073431371L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 1845689383L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 4141274772L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 55702900L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 303799588L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 3718999670L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 518523764L;
                if (values.ContainsKey(key)) {
                    this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                // Once Condition exists, Update replaces StateValue with its output on each
                // non-static cycle.
                key = 1999528970L;
                if (values.ContainsKey(key)) {
                    this.Condition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                key = 2175578022L;
                if (values.ContainsKey(key)) {
                    this.Condition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                key = 573394764L;
                if (values.ContainsKey(key)) {
                    this.Condition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                key = 2801311658L;
                if (values.ContainsKey(key)) {
                    this.Condition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
                }
                // ValueSource's presence also makes GetCompleteSurroundingRect take the layer from
                // the animated Location.
                key = 1271844420L;
                if (values.ContainsKey(key)) {
                    this.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 4110469609L;
                if (values.ContainsKey(key)) {
                    this.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 3812933378L;
                if (values.ContainsKey(key)) {
                    this.ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                // InputHandler and TextLayout are not created here. The first arrives as a value
                // in SetValuesGeneric, and the second is replaced in CreateMultipleUsageInstances.
                key = 2880254039L;
                if (values.ContainsKey(key)) {
                    this.StatusFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 2496894244L;
                if (values.ContainsKey(key)) {
                    this.StatusFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 2032199554L;
                if (values.ContainsKey(key)) {
                    this.StatusFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 684573748L;
                if (values.ContainsKey(key)) {
                    this.StatusFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 1992176533L;
                if (values.ContainsKey(key)) {
                    this.StatusFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Replaces the shared TextLayout picked up in __init with a private TextStyle whenever any
        /// text-layout key is present. Without this, the TextLayout writes in SetValuesGeneric
        /// would change context.Visuelembase.Commands.zj itself, and so every element still holding that
        /// reference. Call this before SetValuesGeneric.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Object key = null;
            try {
                // The replacement is a new TextStyle with its constructor defaults, not a copy of
                // the shared style. Layout fields absent from the table therefore end up at those
                // defaults rather than at the shared values.
                key = 2340015797L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 2565699834L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 4134387352L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 1603690730L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 4253639993L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 2729990903L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 1213979116L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 3488306084L;
                if (values.ContainsKey(key)) {
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 663104332L;
                if (values.ContainsKey(key)) {
                    // When several ids are present, each one allocates again and only the last
                    // instance survives. Nothing has been written to any of them at this point.
                    this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
            }
            catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// A change here alters the update counter and so forces a redraw. Bit 31 suppresses the
        /// painted overlay but not the tooltip text.
        /// </summary>
        public void SetErrorState(long dwError) {
            // Zero clears the error. GetTooltip then keeps the text from FormatTooltip, and Paint
            // draws no frame.
            this.ErrorCode = dwError;
        }
        
        public void SetErrorText(string stError) {
            // Only DrawErrorFrame in Paint uses this text. GetTooltip derives its error text from
            // ErrorCode instead.
            this.ErrorText = stError;
        }
        
        /// <summary>
        /// Reinitialises every field through __init, discarding any configuration already applied.
        /// Always returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // initRetains and inCopyCode are not read. The reset always runs.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Stores the factors without validation. Zero or negative values make drawing unscaled.
        /// Always returns false.
        /// </summary>
        public virtual bool SetOfflineScalingFactors(float scaleX, float scaleY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            // Negative, zero and NaN values are all stored. NaN compares false with zero, so a NaN
            // pair takes the scaled path in Paint.
            this.OfflineScaleX = ((float)(scaleX));
            this.OfflineScaleY = ((float)(scaleY));
            return result;
        }
        
        /// <summary>
        /// Folds every part that affects the drawing into one 32-bit value. GetUpdateRects compares
        /// it with the value stored per client to decide whether to redraw. Anything that changes
        /// the look must contribute here, or the change is never repainted. Optional parts
        /// contribute only when they differ from E.yd.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Starts at 0 and is folded through VisuFctAddChecksum in a fixed order: animation and
            // binding checksums, texts, alignments, FinishUpdateCounter, then ErrorCode.
            long f__tmp1 = 0;
            long tmp = 0;
            if ((this.FillAnimation != context.Visuelembase.Constants2.NullObject)) {
                // Each intermediate sum is masked to the low 32 bits. For example, a result of
                // 4294967296 becomes 0.
                tmp = (this.FillAnimation.GetChecksum(GlobalContext) & 4294967295);
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, tmp, GlobalContext) & 4294967295);
            }
            if ((this.MoveAnimation != context.Visuelembase.Constants2.NullObject)) {
                // Unlike FillAnimation, this checksum and the ones after it are passed unmasked,
                // and only the running sum is masked.
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.MoveAnimation.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.Condition != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.Condition.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.ValueSource != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.ValueSource.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.StatusFlags != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.StatusFlags.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.Binding != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.Binding.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.Tooltip != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.Tooltip.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            // Descriptions is passed whether or not it was created.
            tmp = (context.Visuelembase.GetTextsChecksum(this.Descriptions, this.ElementText, GlobalContext) & 4294967295);
            f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, tmp, GlobalContext) & 4294967295);
            if ((this.TextAnimation != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.TextAnimation.Checksum(GlobalContext), GlobalContext) & 4294967295);
            }
            if ((this.ValueAnimation != context.Visuelembase.Constants2.NullObject)) {
                f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.ValueAnimation.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
            }
            // The alignments enter as raw short values, so a negative alignment is passed as a
            // negative number.
            f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.HorizontalAlignment, GlobalContext) & 4294967295);
            f__tmp1 = (context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.VerticalAlignment, GlobalContext) & 4294967295);
            f__tmp1 = (context.Visuelembase.FinishUpdateCounter(f__tmp1, this, GlobalContext) & 4294967295);
            // The ErrorCode contribution is not masked, so the result can exceed 32 bits when
            // ErrorCode is large or negative. Including it makes a change of error state force a
            // redraw.
            f__tmp1 = context.Visuelembase.VisuFctAddChecksum(f__tmp1, this.ErrorCode, GlobalContext);
            // GetUpdateRects masks this result to 32 bits again, so bits above 32 added by
            // ErrorCode never reach the stored per-client value.
            return f__tmp1;
        }
        
        /// <summary>
        /// The point is deep-copied before the hit test, so the caller's point is never modified.
        /// Throws if point is not a VisuPoint.
        /// </summary>
        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            point = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)).__getDeepCopy(GlobalContext)));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // GetRegionOffset is the same mapping GetUpdateRects applies before invalidating, so
            // the hit test starts from the same offset region as the repaint.
            tmp = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Region, GlobalContext);
            // The copied point, not the caller's object, is handed to IsPointInRegion.
            f__tmp1 = context.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)), tmp, GlobalContext);
            return f__tmp1;
        }
        
        /// <summary>
        /// The element counts as static only when none of the optional animation or binding objects
        /// exist. Even then, a true result from Hk on TextSource.np makes it non-static. The
        /// non-short-circuit | evaluates every comparison.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            // InputHandler and Toggle play no part here. An element whose only optional part is an
            // input handler still counts as static.
            if (((((((((((this.FillAnimation != context.Visuelembase.Constants2.NullObject) 
                        | (this.Condition != context.Visuelembase.Constants2.NullObject)) 
                        | (this.ValueSource != context.Visuelembase.Constants2.NullObject)) 
                        | (this.TextAnimation != context.Visuelembase.Constants2.NullObject)) 
                        | (this.ValueAnimation != context.Visuelembase.Constants2.NullObject)) 
                        | (this.MoveAnimation != context.Visuelembase.Constants2.NullObject)) 
                        | (this.StatusFlags != context.Visuelembase.Constants2.NullObject)) 
                        | (this.Tooltip != context.Visuelembase.Constants2.NullObject)) 
                        | (this.Binding != context.Visuelembase.Constants2.NullObject)) 
                        | (this.Descriptions != context.Visuelembase.Constants2.NullObject))) {
                this.IsStatic = false;
            }
            else {
                this.IsStatic = true;
            }
            if ((this.IsStatic & (context.Visuelembase.Hk(this.TextSource.Caption, GlobalContext) == true))) {
                this.IsStatic = false;
            }
            f__tmp1 = this.IsStatic;
            return f__tmp1;
        }
        
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            // tmp receives the far corner and tmp1 the near corner of the rectangle.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Caption and Hint are taken from TextSource on every call, so values written into
            // TextSource appear without any dirty flag.
            this.ElementText.Caption = this.TextSource.Caption;
            this.ElementText.Hint = this.TextSource.Hint;
            // DisplayText is reloaded from SourceText only when TextChanged is set. The text and
            // value animations below set TextChanged again. The next cycle therefore restarts from
            // SourceText, rather than feeding the animated text back into itself.
            if (this.TextChanged) {
                this.DisplayText.__MOVE(this.SourceText);
                this.TextChanged = false;
            }
            // Region is rebuilt from Geometry only while IsDirty is set. The animations below set
            // IsDirty after changing Region or Location. The next Update therefore first restores
            // the untransformed rectangle from Geometry, and the animations then apply again to
            // that fresh base, instead of compounding on last cycle's result.
            if (this.IsDirty) {
                // The dirty rebuild also resets Location and StateValue. What ValueSource and
                // Condition produced last cycle is discarded before they run again.
                this.Location.Layer = this.ItemData.Mode;
                // Position is a short widened to long before masking, so -1 becomes 4294967295
                // while 7 stays 7.
                this.Location.Offset = (this.ItemData.Position & 4294967295);
                // StateValue takes the low 32 bits of ColorMaskHigh. For example, -1 becomes
                // 4294967295. When Condition exists, it overrides this further down with
                // ColorMaskLow as its default.
                this.StateValue = (this.Colors.ColorMaskHigh & 4294967295);
                tmp1.X = this.Geometry.X;
                tmp1.Y = this.Geometry.Y;
                // Chooses between an inclusive and an exclusive far corner. For example, with X =
                // 10 and Extra1 = 20, the first branch gives 29 and the second gives 30. This
                // branch never adds OffsetX/OffsetY; only UpdateBounds does.
                if ((this.Data.GlobalData.ProtocolVersion < context.Cmpvisuhandler.EventKind.ExactSizeVersion)) {
                    // The sum is cast to short and wraps in an unchecked context. For example,
                    // 32000 + 1000 - 1 becomes -32537.
                    tmp.X = ((short)((this.Geometry.X + (this.Geometry.Extra1 - 1))));
                    tmp.Y = ((short)((this.Geometry.Y + (this.Geometry.Extra2 - 1))));
                }
                else {
                    tmp.X = ((short)((this.Geometry.X + this.Geometry.Extra1)));
                    tmp.Y = ((short)((this.Geometry.Y + this.Geometry.Extra2)));
                }
                // SetRectangleCorners writes the two corners into Region, and RotateRegion then
                // applies Extra3 around Origin.
                context.Visuelembase.SetRectangleCorners(tmp1, tmp, this.Region, GlobalContext);
                context.Visuelembase.RotateRegion(this.Region, this.Geometry.Extra3, this.Origin, GlobalContext);
                this.IsDirty = false;
            }
            // jkf runs on every call, static or not, with the element texts, Descriptions and the
            // raw Caption and AltText arrays.
            context.Visuelembase.jkf(this.ElementText, this.Descriptions, this.Caption, this.AltText, this.Visualisation, GlobalContext);
            // Animations are skipped for static elements and whenever Toggle.IsEnabled is true.
            // The StatusFlags call runs before that check, so it can change Toggle first.
            if ((this.IsStatic == false)) {
                if ((this.StatusFlags != context.Visuelembase.Constants2.NullObject)) {
                    // tmp2 is the same Toggle object, so anything jkn changes in it is what the
                    // IsEnabled test below reads.
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 tmp2 = this.Toggle;
                    context.Visuelems.jkn(this, this.InputHandler, this.ElementIndex, this.Data, this.StatusFlags, tmp2, GlobalContext);
                }
                if ((this.Toggle.IsEnabled == false)) {
                    if ((this.TextAnimation != context.Visuelembase.Constants2.NullObject)) {
                        // The current display text is handed in through Backup, Snapshot runs, and
                        // the result is read back from Backup.
                        this.TextAnimation.Backup.__MOVE(this.DisplayText);
                        this.TextAnimation.Snapshot(GlobalContext);
                        this.DisplayText.__MOVE(this.TextAnimation.Backup);
                        this.TextChanged = true;
                    }
                    if ((this.ValueAnimation != context.Visuelembase.Constants2.NullObject)) {
                        // AnimationValue goes in through SavedValue and comes back after Commit.
                        // GetPaintFlags repeats this during Paint, so Commit can run twice in one
                        // cycle.
                        this.ValueAnimation.SavedValue = this.AnimationValue;
                        this.ValueAnimation.Commit(GlobalContext);
                        this.AnimationValue = this.ValueAnimation.SavedValue;
                        this.AnimationValue = this.ValueAnimation.SavedValue;
                        this.TextChanged = true;
                    }
                    if ((this.ValueSource != context.Visuelembase.Constants2.NullObject)) {
                        // ValueSource works on Location in place, then a deep copy is taken. Later
                        // changes to ValueSource.dd then cannot alter this element's Location.
                        this.ValueSource.dd = this.Location;
                        this.ValueSource.Commit(GlobalContext);
                        this.Location = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)(this.ValueSource.dd.__getDeepCopy(GlobalContext)));
                        this.IsDirty = true;
                    }
                    if ((this.Condition != context.Visuelembase.Constants2.NullObject)) {
                        // Condition starts from ColorMaskLow as its default and the current
                        // StateValue as its output. Whatever Commit leaves in OutputValue becomes
                        // StateValue.
                        this.Condition.DefaultValue = this.Colors.ColorMaskLow;
                        this.Condition.OutputValue = this.StateValue;
                        this.Condition.Commit(GlobalContext);
                        this.StateValue = this.Condition.OutputValue;
                        this.StateValue = this.Condition.OutputValue;
                        this.IsDirty = true;
                    }
                    if ((this.FillAnimation != context.Visuelembase.Constants2.NullObject)) {
                        this.FillAnimation.Effect.InteriorRotation = this.FillAnimation.Effect.InteriorRotation;
                        // Transforms the four corner points of Region around Origin in place.
                        this.FillAnimation.TransformPoints(4, this.Region.Items, this.Origin, GlobalContext);
                        this.FillAnimation.Effect.InteriorRotation = this.FillAnimation.Effect.InteriorRotation;
                        this.IsDirty = true;
                    }
                    if ((this.MoveAnimation != context.Visuelembase.Constants2.NullObject)) {
                        // MoveAnimation is given the live Region and then a deep copy of its
                        // result is kept, so the two no longer share the ChildSlots object.
                        this.MoveAnimation.Geometry = this.Region;
                        this.MoveAnimation.Refresh(GlobalContext);
                        this.Region = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.MoveAnimation.Geometry.__getDeepCopy(GlobalContext)));
                        this.IsDirty = true;
                    }
                }
            }
            // Always returns false.
            return f__tmp1;
        }
        
        /// <summary>
        /// A non-zero ErrorCode replaces the normal tooltip with the converted error text.
        /// </summary>
        public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            char[] f__tmp1 = null;
            // FormatTooltip runs even when a non-zero ErrorCode then replaces its result.
            f__tmp1 = context.Visuelembase.FormatTooltip(this.Tooltip, this.ElementText.Hint, GlobalContext);
            if ((this.ErrorCode != 0)) {
                f__tmp1 = context.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Computes and registers the screen area to repaint for one client. Work is done only when
        /// ald accepts the client index and the checksum differs from the one stored for that
        /// client. On a redraw, the area is clipped when a clip rectangle exists. The previous
        /// rectangle is also invalidated when Ca reports it differs from the new one. Always
        /// returns false.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 elementState = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasClip = false;
            long checksum = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short Error_4Byte = 0;
            // Returns at once when IsUpdateRequired rejects this client for the current counter.
            // Nothing is recomputed or stored in that case.
            if ((context.Visuelembase.IsUpdateRequired(clientIndex, context.Visuelembase.Commands.Counter, GlobalContext) == false)) {
                return f__tmp1;
            }
            checksum = (this.GetUpdateCounter(GlobalContext) & 4294967295);
            // Throws if clientIndex is outside Data.Info.cc.
            elementState = this.Data.Info.Items[((int)(clientIndex))];
            // Flags holds the checksum from the last repaint for this client, so an unchanged
            // element costs only the counter computation.
            if ((checksum != elementState.Flags)) {
                // Any change of content forces the element out of the static state before
                // repainting.
                this.IsStatic = false;
                // Rotation is reapplied here only when zl is false. Otherwise it is reapplied when
                // no fill or move animation exists, Extra3 is non-zero and the geometry is still
                // dirty.
                if (((context.Visuelembase.Commands.IsRunning == false) 
                            | ((this.FillAnimation == context.Visuelembase.Constants2.NullObject) 
                            & (this.MoveAnimation == context.Visuelembase.Constants2.NullObject) 
                            & (this.Geometry.Extra3 != 0) 
                            & this.IsDirty))) {
                    context.Visuelembase.RotateRegion(this.Region, this.Geometry.Extra3, this.Origin, GlobalContext);
                }
                // clipRect is handed to DrawElementHandle, and a true result marks it as a clip to
                // apply further down.
                if ((this.Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext) == true)) {
                    hasClip = true;
                }
                tmp = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Region, GlobalContext);
                updateRect = context.Visuelembase.RegionToRect(tmp, GlobalContext);
                ShortWrapper Error_X_value = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                // updateRect is passed to InflateByOutlineWidth with the current layer. The short
                // it leaves in the wrapper is reused as the amount for InflateRect on the old
                // Bounds.
                context.Visuelembase.InflateByOutlineWidth(updateRect, this.Data.InputData.Animation, this.Location.Layer, this, Error_X_value, GlobalContext);
                Error_4Byte = Error_X_value.value;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp1 = updateRect;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp2 = tmp;
                // IncludeRegionInRect receives the offset region and updateRect after the outline
                // step.
                context.Visuelembase.IncludeRegionInRect(2, tmp1, tmp2, GlobalContext);
                if ((hasClip == true)) {
                    updateRect = context.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext);
                }
                // When a clip exists, only the clipped rectangle is invalidated.
                this.Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                // Stored only after the rectangle was registered, so the next call with the same
                // checksum skips all of this.
                elementState.Flags = (checksum & 4294967295);
                // Bounds is replaced only when it already exists. A client whose Bounds equals
                // Constants2.NullObject keeps it and gets no old-rectangle invalidation.
                if ((elementState.Bounds != context.Visuelembase.Constants2.NullObject)) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp3 = elementState.Bounds;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tmp4 = updateRect;
                    bool tmp5 = context.Visuelembase.RectsEqual(tmp3, tmp4, GlobalContext);
                    if ((tmp5 == false)) {
                        // The stored rectangle is modified in place before it is invalidated. The
                        // deep copy assigned just after replaces it, so the enlargement does not
                        // carry over.
                        context.Visuelembase.InflateRect(elementState.Bounds, Error_4Byte, GlobalContext);
                        this.Data.GlobalData.Canvas.Invalidate(elementState.Bounds, GlobalContext);
                    }
                    // A deep copy is kept, so later changes to updateRect do not alter the stored
                    // rectangle.
                    elementState.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(updateRect.__getDeepCopy(GlobalContext)));
                }
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Returns an empty string when either argument equals E.yd. It also returns EmptyText when
        /// FindIgnoreCase on text and visuNamespace yields 1. Otherwise it returns visuNamespace.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString BuildDisplayName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString visuNamespace, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString f__tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if (((visuNamespace != context.Visuelembase.Constants2.NullObject) 
                        & (text != context.Visuelembase.Constants2.NullObject))) {
                f__tmp1.__MOVE(visuNamespace);
                // The search starts at position 0. Only a result of exactly 1 swaps in EmptyText;
                // any other result keeps visuNamespace.
                if ((context.Stringutils.FindIgnoreCase(text, visuNamespace, 0, GlobalContext) == 1)) {
                    f__tmp1.__MOVE(__GlobalContext.EmptyText);
                }
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// colorScheme and look are deep-copied, so the caller's objects are not changed.
        /// styleTarget and textStyle are one object, so jkw fills textStyle before PaintRectangleElement uses it.
        /// </summary>
        public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short firstValue, short secondValue, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            colorScheme = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colorScheme.__getDeepCopy(GlobalContext)));
            look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle styleTarget = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            styleTarget = textStyle;
            context.Visuelembase.ResolveTextStyle(this.TextLayout, this.Binding, styleTarget, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = this.Region;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 tmp1 = this.Toggle;
            // Passes 0 and 0 for the two extra position arguments, and the live Region and Toggle
            // rather than copies.
            bool tmp2 = context.Visuelembase.PaintRectangleElement(state, colorScheme, look, firstValue, secondValue, flags, 0, 0, this.ElementText, textStyle, this.Tooltip, this.Data, tmp, tmp1, GlobalContext);
            f__tmp1 = tmp2;
            return f__tmp1;
        }
        
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle f__tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // Converts Region directly. It skips the GetRegionOffset step that ContainsPoint and
            // GetUpdateRects apply, and the animation handling of GetCompleteSurroundingRect.
            f__tmp1 = context.Visuelembase.RegionToRect(this.Region, GlobalContext);
            return f__tmp1;
        }
        
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool f__tmp1 = false;
            // Throws InvalidCastException if clientData is not a ClientData2.
            this.Data = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(((object)(clientData))));
            return f__tmp1;
        }
        
        public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState otherState, long flags, long extraFlags, short[] indices, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short valueA, short valueB, short valueC, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long f__tmp1 = 0;
            // Delegates to LeafFocusSearchStep with this element appended, and masks the result to
            // 32 bits.
            f__tmp1 = (context.Visuelembase.LeafFocusSearchStep(clientData, state, otherState, flags, indices, element, valueA, valueB, valueC, this, GlobalContext) & 4294967295);
            return f__tmp1;
        }
        
        /// <summary>
        /// Builds the drawing flags. FillMode 0 and 1 select E.xx and E.xy; any other value ORs in
        /// E.xz. Horizontal alignment reacts only to 1 and 2, and vertical alignment only to 4 and
        /// 8; other values add no flag.
        /// </summary>
        public virtual long GetPaintFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long f__tmp1 = 0;
            if ((this.FillMode == 0)) {
                f__tmp1 = (context.Visuelembase.Constants2.Mask4096 & 4294967295);
            }
            else {
                if ((this.FillMode == 1)) {
                    f__tmp1 = (context.Visuelembase.Constants2.Mask8192 & 4294967295);
                }
                else {
                    // f__tmp1 is still 0 here, so the OR simply yields NoneLong masked to 32 bits.
                    f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.NoneLong) & 4294967295);
                }
            }
            if (this.IsActive) {
                f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.OneLong) & 4294967295);
            }
            if (this.IsInteractive) {
                f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.TwoLong) & 4294967295);
            }
            if (this.IsFocusable) {
                f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.FourLong) & 4294967295);
            }
            // Commits ValueAnimation as a side effect of computing flags. E.btf is added only when
            // the step differs from PreviousState.StepIndex, which is then updated. A second call
            // in the same cycle therefore no longer reports the change. PreviousState is shared
            // with copies made by __MOVE.
            if ((this.ValueAnimation != context.Visuelembase.Constants2.NullObject)) {
                this.ValueAnimation.SavedValue = this.AnimationValue;
                this.ValueAnimation.Commit(GlobalContext);
                this.AnimationValue = this.ValueAnimation.SavedValue;
                this.AnimationValue = this.ValueAnimation.SavedValue;
                if ((this.AnimationValue != this.PreviousState.StepIndex)) {
                    f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.btf) & 4294967295);
                    this.PreviousState.StepIndex = this.AnimationValue;
                }
            }
            // Example: FillMode 1, IsActive true, HorizontalAlignment 2 and VerticalAlignment 0
            // give Mask8192 | OneLong | bbb. VerticalAlignment 0 adds nothing.
            if ((this.HorizontalAlignment == 1)) {
                f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.bba) & 4294967295);
            }
            else {
                if ((this.HorizontalAlignment == 2)) {
                    f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.bbb) & 4294967295);
                }
            }
            if ((this.VerticalAlignment == 4)) {
                f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.bbd) & 4294967295);
            }
            else {
                if ((this.VerticalAlignment == 8)) {
                    f__tmp1 = ((f__tmp1 | context.Visuelembase.Constants2.bbe) & 4294967295);
                }
            }
            return f__tmp1;
        }
        
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData f__tmp1 = null;
            f__tmp1 = this.Data;
            return f__tmp1;
        }
        
        /// <summary>
        /// When ItemData.agx is not 5, Right and Bottom are set to half of ItemData.vi, rounded up,
        /// with a floor of 1. For example, vi = 3 gives (3 + 1) / 2 = 2, and vi = 0 or negative
        /// gives (1 + 1) / 2 = 1.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState CreateBoundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState f__tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState(GlobalContext);
            short tmp = 0;
            // The cast throws unless GetCompleteSurroundingRect returns a VisuRectangle. In this
            // class that method builds the rectangle from Geometry.
            f__tmp1.Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.GetCompleteSurroundingRect(GlobalContext)));
            if ((this.ItemData.Position != 5)) {
                // The addition is done in int before the cast to short, so Mode 32767 gives (32767
                // + 1) / 2 = 16384 without overflow.
                tmp = ((short)(((System.Math.Max(((short)(1)), this.ItemData.Mode) 
                            + 1) 
                            / 2)));
                f__tmp1.Right = tmp;
                f__tmp1.Bottom = tmp;
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Paints the image and then the caption. A paintFlags value with bit 4 set returns at
        /// once, with nothing drawn and no error overlay. Image and caption are drawn only when
        /// Toggle.IsEnabled is false, PaintsInThisPass accepts the flags and the region is on screen. Always
        /// returns false.
        /// </summary>
        public override bool Paint(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            long drawFlags = 0;
            char[] captionText = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short rotation = 0;
            short marginX = 0;
            short marginY = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString displayName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if (((paintFlags & 4) 
                        == 4)) {
                return f__tmp1;
            }
            if ((this.Toggle.IsEnabled == false)) {
                // PaintsInThisPass decides from paintFlags and IsStatic whether this pass draws
                // the element at all.
                if ((context.Visuelembase.PaintsInThisPass(paintFlags, this.IsStatic, GlobalContext) == true)) {
                    renderTarget = this.Data.PaintBuffer;
                    if ((this.IsOnScreen(paintFlags, GlobalContext) == true)) {
                        // GetPaintFlags is computed only on this path, so its ValueAnimation
                        // commit and StepIndex update happen only when the element is actually
                        // drawn.
                        drawFlags = (this.GetPaintFlags(GlobalContext) & 4294967295);
                        // The visualisation namespace is wrapped in a new __IecString and checked
                        // against DisplayText. displayName ends up as EmptyText, the namespace, or
                        // an empty string, as BuildDisplayName decides.
                        displayName.__MOVE(this.BuildDisplayName(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))), this.DisplayText, GlobalContext));
                        // With IsRunning or IsDirty set, the ChartMath call is made here.
                        // Otherwise DrawText is used, which also passes SourceText and substitutes
                        // -1 for scale factors that are not positive.
                        if (((context.Visuelembase.Commands.IsRunning == true) 
                                    | (context.Visuelembase.Commands.IsDirty == true))) {
                            // A scale factor of zero or less on either axis selects unscaled
                            // drawing. Both factors start at 0F, so scaling applies only after
                            // both are set to positive values.
                            if (((this.OfflineScaleX <= 0) 
                                        | (this.OfflineScaleY <= 0))) {
                                this.Data.GlobalData.ChartMath.ry(displayName, this.DisplayText, this.Region, drawFlags, this.Location, this.StateValue, this.RefreshTime, true, this.Data, renderTarget, GlobalContext);
                            }
                            else {
                                this.Data.GlobalData.ChartMath.bsq(displayName, this.DisplayText, this.Region, drawFlags, this.Location, this.StateValue, this.RefreshTime, true, this.Data, renderTarget, ((float)(this.OfflineScaleX)), ((float)(this.OfflineScaleY)), GlobalContext);
                            }
                        }
                        else {
                            this.DrawText(drawFlags, displayName, renderTarget, GlobalContext);
                        }
                        // The caption is drawn only when Bs reports a positive length for
                        // ElementText.Caption.
                        if ((context.Visuelembase.GetStringLength(this.ElementText.Caption, GlobalContext) > 0)) {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                            // tmp and textStyle are the same object, so jkw fills textStyle
                            // itself.
                            tmp = textStyle;
                            context.Visuelembase.ResolveTextStyle(this.TextLayout, this.Binding, tmp, GlobalContext);
                            // The caption uses a deep copy of Region, so the margin adjustment in
                            // ApplyTextMargins does not move the image region.
                            textRegion = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.Region.__getDeepCopy(GlobalContext)));
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper marginXWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper marginYWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                            // GetTextMargins fills both wrappers. When neither margin is positive,
                            // the adjustment is skipped and textRegion stays an exact copy of
                            // Region.
                            context.Visuelembase.GetTextMargins(true, marginXWrapper, marginYWrapper, GlobalContext);
                            marginX = marginXWrapper.value;
                            marginY = marginYWrapper.value;
                            if (((marginX > 0) 
                                        | (marginY > 0))) {
                                // jla receives FillAnimation and Extra3, and its result is the
                                // rotation handed to ApplyTextMargins.
                                rotation = context.Visuelems.jla(false, this.FillAnimation, null, this.Geometry.Extra3, GlobalContext);
                                context.Visuelembase.ApplyTextMargins(textRegion, textStyle, marginX, marginY, rotation, this.Origin, GlobalContext);
                            }
                            // With IsDirty set, bcm receives both the raw Caption and
                            // ElementText.Caption. Otherwise GetPaintedCaption builds the text and
                            // DrawCharText draws it. Both paths combine Style, Size, biy and
                            // Alignment into one flags value.
                            if (context.Visuelembase.Commands.IsDirty) {
                                this.Data.GlobalData.ChartMath.bcm(textRegion, textStyle.Font, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)))), this.Caption, this.ElementText.Caption, context.Visuelembase.Commands.IsPaused, (((textStyle.Style | textStyle.Size) 
                                                | context.Visuelembase.Constants2.biy) 
                                                | textStyle.Alignment), this.Data, renderTarget, GlobalContext);
                            }
                            else {
                                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts tmp1 = this.ElementText;
                                char[] tmp2 = context.Visuelembase.GetPaintedCaption(this.Tooltip, this.Visualisation, tmp1, GlobalContext);
                                captionText = tmp2;
                                this.Data.GlobalData.ChartMath.DrawCharText(textRegion, textStyle.Font, captionText, context.Visuelembase.Commands.IsPaused, (((textStyle.Style | textStyle.Size) 
                                                | context.Visuelembase.Constants2.biy) 
                                                | textStyle.Alignment), true, this.Data, renderTarget, GlobalContext);
                            }
                        }
                    }
                }
            }
            // The error overlay is drawn even when Toggle.IsEnabled skipped the image. It needs a
            // non-zero ErrorCode with bit 31 clear and paintFlags bit 2 set. For example,
            // 2147483649 (bit 31 and bit 0) shows nothing, while 1 shows the overlay.
            if (((((this.ErrorCode != 0) 
                        & ((this.ErrorCode & 2147483648) == 0)) 
                        & ((paintFlags & 2) == 2)) 
                        == true)) {
                context.Visuelembase.DrawErrorFrame(this.Data, this.Region, this.ErrorText, GlobalContext);
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Recomputes Region from Geometry. In the exclusive-corner branch this adds
        /// OffsetX/OffsetY to the far corner only. For example, X = 10, Extra1 = 20 and OffsetX = 5
        /// give a far X of 35 while the near X stays 10.
        /// </summary>
        public virtual void UpdateBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            tmp1.X = this.Geometry.X;
            tmp1.Y = this.Geometry.Y;
            // Same protocol check as Update. On older protocols the offsets are ignored entirely.
            if ((this.Data.GlobalData.ProtocolVersion < context.Cmpvisuhandler.EventKind.ExactSizeVersion)) {
                tmp.X = ((short)((this.Geometry.X + (this.Geometry.Extra1 - 1))));
                tmp.Y = ((short)((this.Geometry.Y + (this.Geometry.Extra2 - 1))));
            }
            else {
                tmp.X = ((short)(((this.Geometry.X + this.Geometry.Extra1) 
                            + this.OffsetX)));
                tmp.Y = ((short)(((this.Geometry.Y + this.Geometry.Extra2) 
                            + this.OffsetY)));
            }
            context.Visuelembase.SetRectangleCorners(tmp1, tmp, this.Region, GlobalContext);
            // IsDirty is left as it is. If it is set, the next Update rebuilds Region from
            // Geometry without the offsets.
            context.Visuelembase.RotateRegion(this.Region, this.Geometry.Extra3, this.Origin, GlobalContext);
        }
        
        public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            char[] f__tmp1 = null;
            // Returns the array itself. After an Update it is the same array as
            // TextSource.Caption.
            f__tmp1 = this.ElementText.Caption;
            return f__tmp1;
        }
        
        /// <summary>
        /// Fills font and textFlags from the resolved text style. textFlags gets Style | Size
        /// limited to 32 bits. flags is not written. Always returns false.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, LongWrapper textFlags, LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle styleTarget = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            styleTarget = textStyle;
            context.Visuelembase.ResolveTextStyle(this.TextLayout, this.Binding, styleTarget, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(font)).__MOVE(textStyle.Font, GlobalContext);
            // Style and Size are combined with OR. For example, Style 1 and Size 16 give 17.
            textFlags.value = ((textStyle.Style | textStyle.Size) 
                        & 4294967295);
            return f__tmp1;
        }
        
        /// <summary>
        /// ClientDataHandle is moved from -1 to 0 only when zl is set. Destruct then treats it as
        /// allocated. Always returns false.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            // Visualisation is replaced on every call. The namespace that Paint passes to
            // BuildDisplayName comes from it.
            this.Visualisation = visualisation;
            if (((this.ClientDataHandle == -1) 
                        & (context.Visuelembase.Commands.IsRunning == true))) {
                this.ClientDataHandle = 0;
            }
            return f__tmp1;
        }
        
        public virtual void SetRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual bool IsStaticElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool f__tmp1 = false;
            // Reads the stored flag only. SetStaticState must have run for it to reflect the
            // animation objects.
            f__tmp1 = this.IsStatic;
            return f__tmp1;
        }
        
        /// <summary>
        /// Stores the offsets and rebuilds the region at once. It does not wait for the next dirty
        /// Update, which would drop the offsets.
        /// </summary>
        public virtual void SetPosition2(short offsetX, short offsetY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.OffsetX = offsetX;
            this.OffsetY = offsetY;
            // UpdateBounds rebuilds Region but leaves Location, StateValue and IsDirty untouched.
            this.UpdateBounds(GlobalContext);
        }
        
        public virtual short GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short f__tmp1 = 0;
            // Location.Layer is ItemData.Mode after a dirty rebuild, or whatever ValueSource left
            // in it after an animated cycle.
            f__tmp1 = this.Location.Layer;
            return f__tmp1;
        }
        
        public virtual void OnPainted(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Releases the client data handle when it is not -1 and then sets it back to -1. A
        /// repeated call therefore releases nothing.
        /// </summary>
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            if ((this.ClientDataHandle != -1)) {
                // Release receives the current handle, including 0 as set by Initialize.
                context.Visuelembase.Commands.Pump.Release(this.ClientDataHandle, GlobalContext);
                this.ClientDataHandle = -1;
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Returns true only when Toggle is neither enabled nor focused and an InputHandler is set.
        /// With a negative ElementIndex it is always true. Otherwise it is true unless
        /// GetElementInfo reports Fg.ali.
        /// </summary>
        public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputHandler = this.InputHandler;
            if (((this.Toggle.IsEnabled == false) 
                        & (this.Toggle.IsFocused == false) 
                        & (((object)(this.InputHandler)) 
                        != ((object)(context.Visuelembase.Constants2.NullObject))))) {
                if ((((object)(inputHandler)) != ((object)(context.Visuelembase.Constants2.NullObject))) 
                            & (this.ElementIndex >= 0)) {
                    // Queried with Data, this element and ElementIndex, the same arguments
                    // HandleInput uses, so both methods agree on the same answer.
                    f__tmp1 = (inputHandler.GetElementInfo(this.Data, this, this.ElementIndex, GlobalContext) != context.Visuinputs.Fg.ali);
                }
                else {
                    f__tmp1 = true;
                }
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Builds the outer rectangle from Geometry. When ValueSource exists, the layer is taken
        /// from the animated Location. Inactive elements pass a fixed 5 to jlo in place of
        /// ItemData.agx. Rotation, fill and move animation are then applied by GetPlacementRect.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle f__tmp1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer layer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            // ShapeToRectangle fills tmp from Geometry. Region is not used, so GetPlacementRect
            // applies the animations here instead of taking them from the last Update.
            context.Visuelembase.ShapeToRectangle(this.Geometry, tmp, GlobalContext);
            layer.Layer = this.ItemData.Mode;
            if ((this.ValueSource != context.Visuelembase.Constants2.NullObject)) {
                // The deep copy keeps the layer read for jlo apart from the element's own
                // Location.
                layer = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer)(this.Location.__getDeepCopy(GlobalContext)));
            }
            if ((this.IsActive == false)) {
                context.Visuelems.jlo(layer.Layer, tmp, 5, GlobalContext);
            }
            else {
                context.Visuelems.jlo(layer.Layer, tmp, this.ItemData.Position, GlobalContext);
            }
            // GetPlacementRect receives Extra3, Origin and both animation objects, which may be
            // null.
            f__tmp1 = context.Visuelembase.GetPlacementRect(tmp, this.Geometry.Extra3, this.Origin, this.FillAnimation, this.MoveAnimation, GlobalContext);
            return f__tmp1;
        }
        
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Mouse events whose Source is E.dew or Fd.aks go straight to InputHandler, whatever the
        /// Toggle state. Other events are handled only while Toggle.IsEnabled is false.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            bool useDefaultHandling = false;
            // The && and || operators short-circuit, so the event is cast to VisuEvent only when a
            // handler exists. The cast throws for any other event type.
            if ((((object)(this.InputHandler)) 
                        != ((object)(context.Visuelembase.Constants2.NullObject))) 
                        && ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source 
                        == context.Visuelembase.Constants2.InputSource) 
                        || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source 
                        == context.Cmpvisuhandler.EventKind.DialogClosed))) {
                // Returns the handler's result immediately, skipping the Toggle test and the
                // default handler.
                f__tmp1 = this.InputHandler.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, this.ElementIndex, GlobalContext);
                return f__tmp1;
            }
            if ((this.Toggle.IsEnabled == false)) {
                if ((((object)(this.InputHandler)) 
                            != ((object)(context.Visuelembase.Constants2.NullObject))) 
                            && (this.ElementIndex >= 0)) {
                    // GetElementInfo is queried before dispatching. When it reports Fg.ali, the
                    // default handler DefaultHandleInput runs after InputHandler and its result replaces the
                    // handler's.
                    useDefaultHandling = (this.InputHandler.GetElementInfo(this.Data, this, this.ElementIndex, GlobalContext) == context.Visuinputs.Fg.ali);
                    f__tmp1 = this.InputHandler.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, this.ElementIndex, GlobalContext);
                }
                // Without an InputHandler, events fall back to DefaultHandleInput. The same happens when
                // ElementIndex is negative and a handler is set, only if useDefaultHandling was
                // set, which it is not then.
                if ((((object)(this.InputHandler)) 
                            == ((object)(context.Visuelembase.Constants2.NullObject))) 
                            | (useDefaultHandling == true)) {
                    // DefaultHandleInput receives the event, Data and this element, without the
                    // element index.
                    f__tmp1 = context.Visuelembase.DefaultHandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, GlobalContext);
                }
            }
            return f__tmp1;
        }
        
        /// <summary>
        /// Tests a copy of Region adjusted by Bt for the current layer, so Region itself is not
        /// changed.
        /// </summary>
        public virtual bool IsOnScreen(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool f__tmp1 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            tmp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.Region.__getDeepCopy(GlobalContext)));
            // InflateRegion adjusts the copy by Location.Layer, and DrawRegion then gives the
            // on-screen answer for that adjusted copy.
            context.Visuelembase.InflateRegion(tmp, this.Location.Layer, GlobalContext);
            f__tmp1 = this.Data.GlobalData.ChartMath.DrawRegion(tmp, this.Data, GlobalContext);
            return f__tmp1;
        }
        
        /// <summary>
        /// HandleElementInfo may change the element index through the wrapper, and the new value is stored back
        /// into ElementIndex.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo elementInfo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short f__tmp1 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 infoProvider = this.InputHandler;
            IntWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.ElementIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint geometry = this.Geometry;
            // Passes both Toggle flags, InputHandler as the info provider, and the live Geometry
            // rather than a copy.
            short tmp = context.Visuelembase.HandleElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(elementInfo)), this.Toggle.IsEnabled, this.Toggle.IsFocused, infoProvider, this, indexWrapper, geometry, GlobalContext);
            this.ElementIndex = indexWrapper.value;
            f__tmp1 = tmp;
            return f__tmp1;
        }
        
        /// <summary>
        /// Draws the image with or without the offline scale factors. In the unscaled call, -1 is
        /// passed in place of both factors.
        /// </summary>
        public virtual void DrawText(long paintFlags, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString displayName, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderTarget, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (((this.OfflineScaleX <= 0) 
                        | (this.OfflineScaleY <= 0))) {
                // Unlike the direct ChartMath calls in Paint, dik also receives SourceText, so the
                // unanimated text is available next to DisplayText.
                this.Data.GlobalData.ChartMath.dik(displayName, this.DisplayText, this.SourceText, this.Region, paintFlags, this.Location, this.StateValue, this.RefreshTime, true, this.Data, renderTarget, -1, -1, true, GlobalContext);
            }
            else {
                this.Data.GlobalData.ChartMath.dik(displayName, this.DisplayText, this.SourceText, this.Region, paintFlags, this.Location, this.StateValue, this.RefreshTime, true, this.Data, renderTarget, ((float)(this.OfflineScaleX)), ((float)(this.OfflineScaleY)), true, GlobalContext);
            }
        }
    }
}
