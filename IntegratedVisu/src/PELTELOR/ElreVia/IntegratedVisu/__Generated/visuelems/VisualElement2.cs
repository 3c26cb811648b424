/*
 * Implements a polygon-based bar or slider element that is configured from a keyed table,
 * recomputed each cycle, and then painted and hit-tested. Setup needs CreateAnimationInstances and
 * CreateMultipleUsageInstances to allocate the optional objects before SetValuesGeneric writes
 * values into them. Each cycle, Update copies settings while NeedsRefresh is set and lets
 * UpdateLayout rebuild and rotate ScreenPolygon. It then applies the digital, toggle and rotate
 * animations. Paint, ContainsPoint and GetUpdateRects work on ScratchPoints, a fresh copy of
 * ScreenPolygon, and GetUpdateRects invalidates regions only when the GetUpdateCounter checksum
 * differs from the value stored per client.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using System;

    /// <summary>
    /// Bar or slider element drawn from a polygon. BaseRect holds the configured shape,
    /// ScreenPolygon holds the shape after the polygon animation, static rotation and rotate
    /// animation are applied, and ScratchPoints holds the copy that is actually painted or
    /// hit-tested.
    /// </summary>
    public class VisualElement2 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementStaticIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutBounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IValueProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuStateManager, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Caption and hint that are actually shown. Update refreshes both from LabelText at the
        /// start of every cycle, and ProcessText may replace the whole object with a copy of the
        /// tooltip buffer. GetText, GetTooltip and GetUpdateCounter all read from it, so they see
        /// the text of the last Update or ProcessText rather than what was just configured.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextState;
        /// <summary>
        /// True while the toggle look is in force. Update derives it from ToggleInfo.IsDirty, and
        /// ApplyCursorValue derives it from its alternate argument, but only while the value range
        /// is active. TryApplyMotion saves it before its two drawing passes and restores it after
        /// them. DrawContent switches from the BarSettings colors to the CursorPosition colors when
        /// either this flag or ValueChanged is set.
        /// </summary>
        public bool ToggleActive;
        /// <summary>
        /// True when CursorPosition.SecondaryColor no longer equals
        /// CounterValue.NormalColors.SecondaryColor. Update computes it right after
        /// ToggleInfo.ApplyChange, and ApplyCursorValue recomputes it the same way. For example, a
        /// configured secondary color of 5 with a displayed one of 7 sets it, and equal values
        /// clear it again on the next computation.
        /// </summary>
        public bool ValueChanged;
        /// <summary>
        /// Starts true in __init and is cleared by the first Update that finds a ScreenPolygon, so
        /// BarEnd is captured once per activation. Because Activate runs __init, a later Activate
        /// sets it back to true, and the next Update with a polygon takes BarEnd again from the
        /// then current region.
        /// </summary>
        public bool PendingInitialLayout;
        /// <summary>
        /// Bar position handed to the bar drawing in DrawContent. On refresh it is taken from
        /// BarSettings.CenterX and CenterY. With GradientType 1, an active value range and a
        /// nonzero InteriorRotation, Update replaces it with the percentages that ValueToPercentX
        /// and ValueToPercentY return, each clamped to 0..100.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint BarOrigin;
        /// <summary>
        /// A screen point, not a percentage. StartXOfBar and StartYOfBar turn CenterX and CenterY
        /// into coordinates inside the current region, and ComposeTransform later takes it together
        /// with RotationCenter when the rotate animation moves the bar.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint BarEnd;
        /// <summary>
        /// Bar angle handed to the bar drawing. Each refresh resets it to BarSettings.ahw. For
        /// GradientType 0 or 2 with an active rotate animation, Update then adds the animation's
        /// InteriorRotation and wraps the sum into the range 0..359.
        /// </summary>
        public short Angle;
        /// <summary>
        /// Region built from ScreenPolygon by GetPointsBoundingRegion. Paint, ValueToPercentX,
        /// ValueToPercentY, StartXOfBar and StartYOfBar all overwrite it. The geometry code reads
        /// Items 0, 1 and 3: X of 0 and 1 for the width, and Y of 0 and 3 for the height.
        /// DrawErrorFrame in Paint receives whatever value it holds at that moment.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CurrentPoints;
        /// <summary>
        /// Rewritten before every use: by CopyPointList in ContainsPoint, GetUpdateRects and
        /// ProcessText, and by RefreshPointsFromAction before painting. Its content between calls
        /// therefore carries no meaning, and DrawContent relies on the caller having just filled
        /// it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList ScratchPoints;
        /// <summary>
        /// Starts true, so the first Update copies all settings and the first UpdateLayout builds
        /// ScreenPolygon. It is set again by the DigitalInfo, ToggleInfo and RotateAnimation
        /// handling in Update, by RefreshElementGeometry and by SetPosition2. Only the BaseRect
        /// branch of UpdateLayout clears it.
        /// </summary>
        public bool NeedsRefresh;
        /// <summary>
        /// Result of SetStaticState. While it is true, Update skips the input and animation block,
        /// RefreshElementGeometry skips the rotate animation, and GetUpdateRects adds no regions.
        /// PaintsInThisPass also receives it when Paint decides whether to draw.
        /// </summary>
        public bool IsStatic;
        /// <summary>
        /// Written by SetActive and by a key in SetValuesGeneric, whichever runs last. Combined
        /// with a non-null ActiveData, it makes RefreshPointsFromAction paint the reversed
        /// transform polygon instead of ScreenPolygon. DrawContent passes it to jla when the
        /// caption has to be shifted.
        /// </summary>
        public bool ReverseDirection;
        /// <summary>
        /// Starts as null. It has no key in SetValuesGeneric and no creator in
        /// CreateAnimationInstances. GetAnimatedPolygon and RefreshPointsFromAction take their
        /// transform paths only while it is set, and DrawContent hands it to jla.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform ActiveData;
        /// <summary>
        /// Starts at -1. ElementInfo stores the index that HandleElementInfo writes back. While it
        /// is negative, HandleInput neither dispatches to the input handler nor runs the default
        /// handling. Once the toggle and focus checks pass, ShouldRedraw returns true without
        /// asking the handler.
        /// </summary>
        public int ElementIndex;
        public short MinValue;
        public short MaxValue;
        /// <summary>
        /// Row and column last given to SetPosition2. It is created in __init, and SetPosition2
        /// compares against it, so only a real change of cell forces a layout.
        /// </summary>
        public ElementState2 PositionCache;
        /// <summary>
        /// Handle that ReleaseCounterHandle gives back to Commands.Pump. The value -1 means that no
        /// handle is held, and it is restored after the release, so a second call does nothing.
        /// </summary>
        public int HandleId;
        /// <summary>
        /// Set by SetRectangle and copied by reference in __MOVE, so a copied element reports to
        /// the same handler.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler Parent;
        /// <summary>
        /// Becomes true on the first SetBounds call and is reset only by __init. This keeps
        /// OriginalRect at the shape from before any shift, however many SetBounds calls follow.
        /// </summary>
        public bool HasSavedRect;
        /// <summary>
        /// Copy of BaseRect made just before the first SetBounds shift. GetWidthHeightDelta
        /// measures LastRect against it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList OriginalRect;
        /// <summary>
        /// Snapshot of ScreenPolygon taken by UpdateLabelPoints. GetWidthHeightDelta compares it
        /// with OriginalRect.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList LastRect;
        /// <summary>
        /// Zero enables both the value-range bar drawing and the default input handling, and any
        /// other value turns both off. It is also handed to every polygon drawing and bounds call
        /// in this class.
        /// </summary>
        public short ElementState;
        /// <summary>
        /// SetValuesGeneric sets its Points array and its Count under separate keys, and SetBounds
        /// shifts its points in place.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList BaseRect;
        /// <summary>
        /// Static rotation applied to ScreenPolygon on every rebuild. SetBounds adds to it, while
        /// SetValuesGeneric overwrites it. GetAnimatedPoints treats any multiple of 360 as no
        /// rotation, so 720 takes the unrotated path just as 0 does.
        /// </summary>
        public short Rotation;
        /// <summary>
        /// Pivot for the static rotation, the rotate animation and ComposeTransform. Two keys in
        /// SetValuesGeneric set its coordinates, SetVisuHandle replaces it with a copy, and
        /// GetVisuState returns a copy of it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint RotationCenter;
        /// <summary>
        /// Configured colors. NormalColors feeds CursorPosition on refresh and is the reference for
        /// ValueChanged. AlarmColors goes to ToggleInfo.ApplyChange, and TryApplyMotion hands the
        /// whole set to jlt.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleSet CounterValue;
        /// <summary>
        /// Together with ElementState 0, it enables the value range that IsValueRangeActive
        /// reports. SetValuesGeneric changes it only for a real bool value.
        /// </summary>
        public bool HasRange;
        /// <summary>
        /// Bar drawing settings. ahw, CenterX and CenterY are copied on refresh, and GradientType
        /// selects how the rotate animation acts. The two colors, BrightColor, UseTwoColors and
        /// Brightness go straight to the bar drawing in DrawContent.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData BarSettings;
        /// <summary>
        /// On refresh, Mode, Step and Position are copied into ElementRect.Version, ValueA and
        /// ValueB. GetCompleteSurroundingRect also reads Mode for its look and tests Position
        /// against 5.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaleState SliderSettings;
        /// <summary>
        /// Text arrays set by two SetValuesGeneric keys. Both go to jkf on every Update, and
        /// TextValue also goes to bcm in DrawContent.
        /// </summary>
        public char[] TextValue;
        public char[] TextValueAlt;
        /// <summary>
        /// Configured caption and hint. Update copies them into TextState each cycle, and
        /// SetStaticState hands the caption to Hk.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts LabelText;
        /// <summary>
        /// Passed to jkt together with RangeInfo and CursorPosition.IsFilled whenever text is laid
        /// out, in ProcessText, DrawContent and GetTextProperties.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle LayoutInfo;
        /// <summary>
        /// RotateAnimation, like the optional objects below it, stays null until
        /// CreateAnimationInstances finds one of its keys. Update, SetStaticState and
        /// GetUpdateCounter test each one against NullObject before using it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform RotateAnimation;
        /// <summary>
        /// When present, it replaces BaseRect as the source of ScreenPolygon. Its Items array is
        /// assigned by reference from the table, and its Index comes from a separate key.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement PolygonAnimation;
        /// <summary>
        /// Formats the tooltip in GetTooltip and fills the caption buffer in ProcessText. Three of
        /// its keys also re-bind it to this element.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement TooltipElement;
        /// <summary>
        /// Texts handed to jkf every Update and to GetTextsChecksum every time the update counter
        /// is computed.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts ActionInfo;
        /// <summary>
        /// Font and color data handed to jkt, next to LayoutInfo, whenever text is laid out.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot RangeInfo;
        /// <summary>
        /// While it exists, Update calls ApplyChange with the alarm colors on every cycle and
        /// derives ToggleActive from its IsDirty flag.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape ToggleInfo;
        /// <summary>
        /// Always allocated, so only its Reference is optional. A positive Reference.CurrentValue
        /// turns on the two drawing passes in TryApplyMotion.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder LimitInfo;
        /// <summary>
        /// Commits against ElementRect during each Update that applies animations, and its checksum
        /// joins GetUpdateCounter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord DigitalInfo;
        /// <summary>
        /// When present, Update hands it to jkn together with InputHandler, ElementIndex and
        /// Toggle.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ChangeFlags;
        /// <summary>
        /// Receives events in HandleInput and answers GetElementInfo for ShouldRedraw and
        /// HandleInput. While it is null, only the default handling can run in HandleInput.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
        /// <summary>
        /// GetScreenRect and GetSurroundingRect read it without forcing a layout, while
        /// GetCompleteSurroundingRect forces one first.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList ScreenPolygon;
        /// <summary>
        /// Colors actually shown. Refresh copies NormalColors into it masked to 32 bits, and
        /// ToggleInfo.ApplyChange and ApplyCursorValue overwrite it. Its IsFilled flag is passed to
        /// jkt, and TryApplyMotion saves and restores the whole object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme CursorPosition;
        /// <summary>
        /// Look passed to the drawing calls. Version is what GetValue returns. HandleInput runs its
        /// default handling only while ValueA is 0. When DigitalInfo exists, Update replaces the
        /// object with a copy of DigitalInfo.Previous.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ElementRect;
        /// <summary>
        /// Set through SetErrorState. Each nonzero value changes the tooltip and the update
        /// checksum, and Paint draws the error frame for it under the conditions given there.
        /// </summary>
        protected long ErrorCode = 0L;
        /// <summary>
        /// Set through SetErrorText and drawn by DrawErrorFrame in Paint.
        /// </summary>
        protected string ErrorText = "???";

        /// <summary>
        /// Builds the element through Activate, which runs __init, so every field listed there has
        /// its initial value before any setup method is called.
        /// </summary>
        public VisualElement2(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Normal constructor
            Activate(false, false, GlobalContext);
        }


        /// <summary>
        /// initializes all local variables of the function block
        /// </summary>
        /// <param name="GlobalContext"></param>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Initialize local variables
            TextState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            ToggleActive = false;
            ValueChanged = false;
            // True so that the first Update that finds a screen polygon captures BarEnd.
            PendingInitialLayout = (bool)true;
            BarOrigin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            BarEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            Angle = (short)0;
            CurrentPoints = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            ScratchPoints = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            // True so that the first Update copies the slider, bar and color settings and the
            // first UpdateLayout builds ScreenPolygon from BaseRect or the polygon animation.
            NeedsRefresh = (bool)true;
            IsStatic = (bool)false;
            ReverseDirection = false;
            // ActiveData has no key in SetValuesGeneric and no creator in
            // CreateAnimationInstances, so it stays null after the setup methods in this class.
            ActiveData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform)(null));
            // -1 is the no-index value that HandleInput and ShouldRedraw exclude with their
            // ElementIndex >= 0 test.
            ElementIndex = (int)-1;
            MinValue = (short)0;
            MaxValue = (short)0;
            PositionCache = new ElementState2(GlobalContext);
            HandleId = (int)-1;
            Parent = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler)(null));
            HasSavedRect = false;
            OriginalRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            LastRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            ElementState = (short)0;
            BaseRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            Rotation = (short)0;
            RotationCenter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            CounterValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleSet(GlobalContext);
            HasRange = false;
            BarSettings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(GlobalContext);
            SliderSettings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaleState(GlobalContext);
            LabelText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            // Every element initialised this way starts with the same TextStyle object from
            // Commands.Texts. A style key written without CreateMultipleUsageInstances therefore
            // changes that shared object.
            LayoutInfo = Context.Visuelembase.Commands.Texts;
            // These are reset to null on every __init. After a later Activate,
            // CreateAnimationInstances has to run again before SetValuesGeneric can store values
            // in them.
            RotateAnimation = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(null));
            PolygonAnimation = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement)(null));
            TooltipElement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement)(null));
            ActionInfo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts)(null));
            RangeInfo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot)(null));
            ToggleInfo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape)(null));
            // LimitInfo is allocated here but its Reference is not. That is why SetStaticState and
            // TryApplyMotion test LimitInfo.Reference rather than LimitInfo.
            LimitInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder(GlobalContext);
            DigitalInfo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord)(null));
            ChangeFlags = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement)(null));
            InputHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(null));
            ScreenPolygon = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            CursorPosition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme(GlobalContext);
            ElementRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        } // __init

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The new instance has already run __init through its constructor, and __MOVE then
            // overwrites the fields it handles. ErrorCode and ErrorText are not among them, so the
            // copy keeps 0 and "???".
            VisualElement2 ret = new VisualElement2(GlobalContext);
            ret.__MOVE(this, GlobalContext);
            return ret;
        }// __getDeepCopy

        /// <summary>
        /// Member-wise move used by __getDeepCopy. Value holders such as points, rectangles and
        /// styles are deep-copied. Animation and input objects, Parent, PositionCache, LayoutInfo
        /// and the text arrays are shared by reference, so the copy and the source drive the same
        /// instances.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is of some other type, before any
            // field has been touched.
            VisualElement2 __Instance = (VisualElement2)obj;
            this.Data = __Instance.Data;
            this.Visualisation = __Instance.Visualisation;
            this.Owner = __Instance.Owner;
            // Toggle is deep-copied, so its flags can change on the copy without affecting the
            // source, while Data, Visualisation and Owner stay shared.
            this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)__Instance.Toggle.__getDeepCopy(GlobalContext);
            this.TextState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__Instance.TextState.__getDeepCopy(GlobalContext);
            this.ToggleActive = __Instance.ToggleActive;
            this.ValueChanged = __Instance.ValueChanged;
            this.PendingInitialLayout = __Instance.PendingInitialLayout;
            this.BarOrigin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__Instance.BarOrigin.__getDeepCopy(GlobalContext);
            this.BarEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__Instance.BarEnd.__getDeepCopy(GlobalContext);
            this.Angle = __Instance.Angle;
            this.CurrentPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__Instance.CurrentPoints.__getDeepCopy(GlobalContext);
            this.ScratchPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__Instance.ScratchPoints.__getDeepCopy(GlobalContext);
            this.NeedsRefresh = __Instance.NeedsRefresh;
            this.IsStatic = __Instance.IsStatic;
            this.ReverseDirection = __Instance.ReverseDirection;
            this.ActiveData = __Instance.ActiveData;
            this.ElementIndex = __Instance.ElementIndex;
            this.MinValue = __Instance.MinValue;
            this.MaxValue = __Instance.MaxValue;
            this.PositionCache = __Instance.PositionCache;
            this.HandleId = __Instance.HandleId;
            this.Parent = __Instance.Parent;
            this.HasSavedRect = __Instance.HasSavedRect;
            this.OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__Instance.OriginalRect.__getDeepCopy(GlobalContext);
            this.LastRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__Instance.LastRect.__getDeepCopy(GlobalContext);
            this.ElementState = __Instance.ElementState;
            this.BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__Instance.BaseRect.__getDeepCopy(GlobalContext);
            this.Rotation = __Instance.Rotation;
            this.RotationCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__Instance.RotationCenter.__getDeepCopy(GlobalContext);
            this.CounterValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleSet)__Instance.CounterValue.__getDeepCopy(GlobalContext);
            this.HasRange = __Instance.HasRange;
            this.BarSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)__Instance.BarSettings.__getDeepCopy(GlobalContext);
            this.SliderSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaleState)__Instance.SliderSettings.__getDeepCopy(GlobalContext);
            this.TextValue = __Instance.TextValue;
            this.TextValueAlt = __Instance.TextValueAlt;
            this.LabelText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__Instance.LabelText.__getDeepCopy(GlobalContext);
            this.LayoutInfo = __Instance.LayoutInfo;
            this.RotateAnimation = __Instance.RotateAnimation;
            this.PolygonAnimation = __Instance.PolygonAnimation;
            this.TooltipElement = __Instance.TooltipElement;
            this.ActionInfo = __Instance.ActionInfo;
            this.RangeInfo = __Instance.RangeInfo;
            this.ToggleInfo = __Instance.ToggleInfo;
            this.LimitInfo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder)__Instance.LimitInfo.__getDeepCopy(GlobalContext);
            this.DigitalInfo = __Instance.DigitalInfo;
            this.ChangeFlags = __Instance.ChangeFlags;
            this.InputHandler = __Instance.InputHandler;
            this.ScreenPolygon = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__Instance.ScreenPolygon.__getDeepCopy(GlobalContext);
            this.CursorPosition = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme)__Instance.CursorPosition.__getDeepCopy(GlobalContext);
            this.ElementRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__Instance.ElementRect.__getDeepCopy(GlobalContext);

        } // __MOVE

        /// <summary>
        /// Applies a table of property values keyed by numeric id. Each key is handled on its own,
        /// and a failed cast or conversion is swallowed so the remaining keys are still applied.
        /// For numeric targets, a string is parsed and left unchanged if parsing fails, while any
        /// other value goes through System.Convert. The outer catch only logs the key and value
        /// that were being processed.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // key and value are declared outside the try so that the outer catch can report the
            // last key reached. With a null table, the first ContainsKey throws, and the log names
            // the first key with an empty value.
            object key = null, value = null;
            try
            {
                // Keys are boxed long values, and Hashtable compares them with Equals. An entry
                // stored under an int of the same number is therefore not found. Each block
                // assigns key before its test, so a failure can be logged with the right id.
                key = 564465120L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        // Convert.ToInt16 rounds fractions to the nearest value, with ties to
                        // even, so 2.5 gives 2 and 3.5 gives 4. It gives 1 for true, and throws
                        // OverflowException outside -32768..32767, for example for 40000.
                        // Convert.ToInt16 returns 0 for null, and null is not a string, so a null
                        // entry sets the field to 0.
                        short v;
                        // An unparsable string leaves ElementState unchanged, whereas a non-string
                        // that cannot be converted throws and is swallowed by the catch. Either
                        // way, the previous value is kept.
                        if (value is string && short.TryParse((string)value, out v))
                            this.ElementState = v;
                        else if (!(value is string))
                            this.ElementState = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 1602607585L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        // The array is assigned by reference, not copied, so later changes by the
                        // caller to the array are seen by BaseRect.
                        this.BaseRect.Points = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])value;
                    }
                    catch
                    {
                    }
                }
                // Count is taken independently of the Points array above. The loops in SetBounds
                // and ShiftPolygonToOrigin index Points from 0 to Count - 1, so they assume Count
                // stays within the array's length.
                key = 2567711679L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BaseRect.Count = v;
                        else if (!(value is string))
                            this.BaseRect.Count = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // This overwrites Rotation outright, whereas SetBounds adds to the value already
                // present. A configured 30 followed by SetBounds with 15 gives 45.
                key = 3553112287L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.Rotation = v;
                        else if (!(value is string))
                            this.Rotation = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // X and Y of RotationCenter have separate keys. Giving only one leaves the other
                // at its current value, which is 0 right after __init.
                key = 550940142L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotationCenter.X = v;
                        else if (!(value is string))
                            this.RotationCenter.X = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 1473355128L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotationCenter.Y = v;
                        else if (!(value is string))
                            this.RotationCenter.Y = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Colors are stored as Int64 here. Update masks NormalColors to 32 bits when it
                // copies them into CursorPosition, so a stored -1 is shown as 4294967295.
                key = 494569607L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.CounterValue.NormalColors.PrimaryColor = v;
                        else if (!(value is string))
                            this.CounterValue.NormalColors.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 2812299069L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.CounterValue.NormalColors.SecondaryColor = v;
                        else if (!(value is string))
                            this.CounterValue.NormalColors.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // AlarmColors is not copied during refresh. It reaches the screen only through
                // ToggleInfo.ApplyChange in Update and through jlt in TryApplyMotion.
                key = 135947015L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.CounterValue.AlarmColors.PrimaryColor = v;
                        else if (!(value is string))
                            this.CounterValue.AlarmColors.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 493260384L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.CounterValue.AlarmColors.SecondaryColor = v;
                        else if (!(value is string))
                            this.CounterValue.AlarmColors.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 1375557818L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        // Boolean keys accept only a real bool. A string such as "true" is
                        // ignored.
                        if (value is bool) this.HasRange = (bool)value;
                    }
                    catch
                    {
                    }
                }
                // Color1 becomes the bar's secondary color in DrawContent, and Color2 becomes its
                // key, both masked to 32 bits. While the element is toggled or changed,
                // DrawContent uses CursorPosition instead and ignores both.
                key = 1353889518L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.BarSettings.Color1 = v;
                        else if (!(value is string))
                            this.BarSettings.Color1 = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 3384534868L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.BarSettings.Color2 = v;
                        else if (!(value is string))
                            this.BarSettings.Color2 = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // ahw is the base bar angle. Update copies it into Angle on refresh and, for
                // GradientType 0 or 2, adds InteriorRotation to it.
                key = 3594283532L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.ahw = v;
                        else if (!(value is string))
                            this.BarSettings.ahw = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // CenterX and CenterY are percentages of the region's width and height. They serve
                // as the initial BarOrigin, and StartXOfBar and StartYOfBar use them to place
                // BarEnd.
                key = 1050875856L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.CenterX = v;
                        else if (!(value is string))
                            this.BarSettings.CenterX = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 1235494726L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.CenterY = v;
                        else if (!(value is string))
                            this.BarSettings.CenterY = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // GradientType 1 makes the rotate animation move the bar, while 0 and 2 turn it.
                // The value is also passed unchanged to the bar drawing.
                key = 3583066966L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.GradientType = v;
                        else if (!(value is string))
                            this.BarSettings.GradientType = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // UseTwoColors and, below, Brightness go unchanged to the bar drawing in
                // DrawContent and play no other part in this class.
                key = 1486727708L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.UseTwoColors = v;
                        else if (!(value is string))
                            this.BarSettings.UseTwoColors = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 4079216929L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.BarSettings.Brightness = v;
                        else if (!(value is string))
                            this.BarSettings.Brightness = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // BrightColor becomes dwp for the bar drawing while the element is neither toggled
                // nor changed.
                key = 3940554153L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.BarSettings.BrightColor = v;
                        else if (!(value is string))
                            this.BarSettings.BrightColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // Mode reaches ElementRect.Version on refresh. That value is what GetValue returns
                // and what RefreshPointsFromAction passes to DrawPolygonFill.
                key = 2678395525L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.SliderSettings.Mode = v;
                        else if (!(value is string))
                            this.SliderSettings.Mode = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Step reaches ElementRect.ValueA on refresh, masked to 32 bits. HandleInput
                // allows its default handling only while ValueA is 0.
                key = 1782330054L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.SliderSettings.Step = v;
                        else if (!(value is string))
                            this.SliderSettings.Step = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Position reaches ElementRect.ValueB on refresh, and GetCompleteSurroundingRect
                // passes the test Position == 5 to its bounds calculation.
                key = 2827249010L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.SliderSettings.Position = v;
                        else if (!(value is string))
                            this.SliderSettings.Position = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 823443203L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        // Text keys expect a string. Any other type throws on the cast and the
                        // field stays unchanged.
                        this.TextValue = __IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 3438453433L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.TextValueAlt = __IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                    }
                }
                // Caption and Hint reach TextState only at the next Update. Until then, GetText
                // and GetTooltip still work with the previous text.
                key = 390574330L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.LabelText.Caption = __IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 571893170L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.LabelText.Hint = __IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                    }
                }
                // Style keys write into whatever TextStyle LayoutInfo refers to at this moment.
                // That is the shared style from __init unless CreateMultipleUsageInstances
                // replaced it for this element.
                key = 2340015797L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.LayoutInfo.Style = v;
                        else if (!(value is string))
                            this.LayoutInfo.Style = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2565699834L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.LayoutInfo.Size = v;
                        else if (!(value is string))
                            this.LayoutInfo.Size = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 4134387352L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.LayoutInfo.Alignment = v;
                        else if (!(value is string))
                            this.LayoutInfo.Alignment = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // The face name is wrapped in a new __IecString. A value that is not a string
                // fails the cast, and the font keeps its face name.
                key = 1603690730L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.LayoutInfo.Font.FaceName = new __IecString((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 4253639993L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.LayoutInfo.Font.Height = v;
                        else if (!(value is string))
                            this.LayoutInfo.Font.Height = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2729990903L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.LayoutInfo.Font.Style = v;
                        else if (!(value is string))
                            this.LayoutInfo.Font.Style = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 1213979116L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.LayoutInfo.Font.Weight = v;
                        else if (!(value is string))
                            this.LayoutInfo.Font.Weight = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 3488306084L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.LayoutInfo.Font.Color = v;
                        else if (!(value is string))
                            this.LayoutInfo.Font.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 663104332L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.LayoutInfo.Color = v;
                        else if (!(value is string))
                            this.LayoutInfo.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // While RotateAnimation is still null, this write throws NullReferenceException
                // inside the inner try. Only this key is skipped, and the remaining keys are still
                // processed.
                key = 3560616238L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotateAnimation.Effect.Movement.X = v;
                        else if (!(value is string))
                            this.RotateAnimation.Effect.Movement.X = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2738717112L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotateAnimation.Effect.Movement.Y = v;
                        else if (!(value is string))
                            this.RotateAnimation.Effect.Movement.Y = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2277200375L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotateAnimation.Effect.Rotation = v;
                        else if (!(value is string))
                            this.RotateAnimation.Effect.Rotation = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 1097714728L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotateAnimation.Effect.Scale = v;
                        else if (!(value is string))
                            this.RotateAnimation.Effect.Scale = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // InteriorRotation is the only Effect member that this class tests, in Update and
                // GetAnimatedPoints, to decide whether the rotate animation changes the angle, the
                // bar position or the text region.
                key = 2858320360L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RotateAnimation.Effect.InteriorRotation = v;
                        else if (!(value is string))
                            this.RotateAnimation.Effect.InteriorRotation = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Items is assigned by reference, as BaseRect.Points is, so the animation sees
                // later changes that the caller makes to that array.
                key = 1285906596L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.PolygonAnimation.Items = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[])value;
                    }
                    catch
                    {
                    }
                }
                key = 3184209983L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.PolygonAnimation.Index = v;
                        else if (!(value is string))
                            this.PolygonAnimation.Index = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2477733581L;
                if (values.ContainsKey(key))
                {
                    // Setting the text, tooltip or text list name re-binds the tooltip to this
                    // element and clears IsRegistered. The conversion and type code keys do not do
                    // this.
                    try
                    {
                        value = values[key];
                        this.TooltipElement.VarText = (string)value;
                        this.TooltipElement.OwningElement = this;
                        this.TooltipElement.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                key = 2477733598L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.TooltipElement.TextConversion = (string)value;
                    }
                    catch
                    {
                    }
                }
                key = 4168582468L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.TooltipElement.VarTooltip = (string)value;
                        this.TooltipElement.OwningElement = this;
                        this.TooltipElement.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                key = 4168582485L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.TooltipElement.TooltipConversion = (string)value;
                    }
                    catch
                    {
                    }
                }
                // Integer keys parse with int.TryParse and otherwise go through Convert.ToInt32. A
                // double of 3.5 becomes 4, and a value beyond the Int32 range is dropped by the
                // catch.
                key = 2589246937L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.TooltipElement.TypeCode = v;
                        else if (!(value is string))
                            this.TooltipElement.TypeCode = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                key = 2852968045L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.TooltipElement.TextListName = (string)value;
                        this.TooltipElement.OwningElement = this;
                        this.TooltipElement.IsRegistered = false;
                    }
                    catch
                    {
                    }
                }
                // The ActionInfo texts are wrapped in new __IecString objects. ActionInfo has to
                // exist from CreateAnimationInstances for any of them to be stored.
                key = 2114174855L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.ActionInfo.Text = new __IecString((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 3774423699L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.ActionInfo.BoolTextFalse = new __IecString((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 1759708742L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.ActionInfo.AltText = new __IecString((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 1965383614L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.ActionInfo.TextIndex = v;
                        else if (!(value is string))
                            this.ActionInfo.TextIndex = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                // RangeInfo has its own Source font, separate from LayoutInfo.Font. Both objects
                // reach jkt whenever text is laid out.
                key = 3913753950L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.RangeInfo.Source.FaceName = new __IecString((string)value);
                    }
                    catch
                    {
                    }
                }
                key = 2073431371L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.RangeInfo.Source.Height = v;
                        else if (!(value is string))
                            this.RangeInfo.Source.Height = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 1845689383L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.RangeInfo.Source.Style = v;
                        else if (!(value is string))
                            this.RangeInfo.Source.Style = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 4141274772L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.RangeInfo.Source.Weight = v;
                        else if (!(value is string))
                            this.RangeInfo.Source.Weight = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 55702900L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.RangeInfo.Source.Color = v;
                        else if (!(value is string))
                            this.RangeInfo.Source.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 303799588L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.RangeInfo.ColorValue = v;
                        else if (!(value is string))
                            this.RangeInfo.ColorValue = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 3718999670L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.RangeInfo.RawBits = v;
                        else if (!(value is string))
                            this.RangeInfo.RawBits = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 518523764L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.RangeInfo.ChangeFlags = v;
                        else if (!(value is string))
                            this.RangeInfo.ChangeFlags = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                // IsDirty is read by Update, which copies it into ToggleActive on every cycle
                // while ToggleInfo exists.
                key = 1999528970L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ToggleInfo.IsDirty = (bool)value;
                    }
                    catch
                    {
                    }
                }
                // The Primary and Secondary color pairs of ToggleInfo.Source are set here. This
                // class reads them only through the ToggleInfo object it passes to other calls.
                key = 3450524324L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.ToggleInfo.Source.Primary.PrimaryColor = v;
                        else if (!(value is string))
                            this.ToggleInfo.Source.Primary.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 401380312L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.ToggleInfo.Source.Primary.SecondaryColor = v;
                        else if (!(value is string))
                            this.ToggleInfo.Source.Primary.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 3092690914L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.ToggleInfo.Source.Secondary.PrimaryColor = v;
                        else if (!(value is string))
                            this.ToggleInfo.Source.Secondary.PrimaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 2167032090L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.ToggleInfo.Source.Secondary.SecondaryColor = v;
                        else if (!(value is string))
                            this.ToggleInfo.Source.Secondary.SecondaryColor = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 2801311658L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.ToggleInfo.ChangeFlags = v;
                        else if (!(value is string))
                            this.ToggleInfo.ChangeFlags = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                // CurrentValue needs LimitInfo.Reference, which only CreateAnimationInstances
                // creates. A value of 3 runs the two drawing passes in TryApplyMotion, while 0 or
                // any negative value does not.
                key = 3796103138L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.LimitInfo.Reference.CurrentValue = v;
                        else if (!(value is string))
                            this.LimitInfo.Reference.CurrentValue = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // The DigitalInfo.Current fields feed DigitalInfo.Commit in Update, after which
                // ElementRect is taken from a copy of DigitalInfo.Previous.
                key = 1271844420L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.DigitalInfo.Current.Version = v;
                        else if (!(value is string))
                            this.DigitalInfo.Current.Version = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 2257300284L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.DigitalInfo.Current.ValueA = v;
                        else if (!(value is string))
                            this.DigitalInfo.Current.ValueA = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 4110469609L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        long v;
                        if (value is string && long.TryParse((string)value, out v))
                            this.DigitalInfo.Current.ValueB = v;
                        else if (!(value is string))
                            this.DigitalInfo.Current.ValueB = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                key = 1417691004L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                    }
                    catch
                    {
                    }
                }
                key = 1395034673L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                    }
                    catch
                    {
                    }
                }
                key = 1357845152L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        short v;
                        if (value is string && short.TryParse((string)value, out v))
                            this.DigitalInfo.Current.DefaultFlags = v;
                        else if (!(value is string))
                            this.DigitalInfo.Current.DefaultFlags = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                key = 3812933378L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.DigitalInfo.ChangeFlags = v;
                        else if (!(value is string))
                            this.DigitalInfo.ChangeFlags = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                // These four flags live on ChangeFlags.Source, which Update hands to jkn. Like
                // every boolean key here, they accept only a real bool.
                key = 2880254039L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ChangeFlags.Source.IsEnabled = (bool)value;
                    }
                    catch
                    {
                    }
                }
                key = 2496894244L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ChangeFlags.Source.IsFocused = (bool)value;
                    }
                    catch
                    {
                    }
                }
                key = 2032199554L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ChangeFlags.Source.IsVisible = (bool)value;
                    }
                    catch
                    {
                    }
                }
                key = 684573748L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ChangeFlags.Source.IsLocked = (bool)value;
                    }
                    catch
                    {
                    }
                }
                key = 1992176533L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        int v;
                        if (value is string && int.TryParse((string)value, out v))
                            this.ChangeFlags.ChangeMask = v;
                        else if (!(value is string))
                            this.ChangeFlags.ChangeMask = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                key = 2831247615L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        // This key and the one near the end both assign InputHandler. Because the
                        // later key is processed last, its value wins when both are present.
                        this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
                // This is the same field that SetActive writes, so whichever runs last decides the
                // direction.
                key = 3093038170L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        if (value is bool) this.ReverseDirection = (bool)value;
                    }
                    catch
                    {
                    }
                }
                key = 9223372036854775793L;
                if (values.ContainsKey(key))
                {
                    try
                    {
                        value = values[key];
                        this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {                
                // Logged rather than rethrown, so a bad table never stops element creation. Keys
                // after the failing one are not applied in that case.
                System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
                // Only the stack trace follows the key message. The exception is not rethrown, and
                // the method returns normally.
                System.Console.WriteLine(ex.StackTrace);
            }
        } // SetValuesGeneric


        /// <summary>
        /// This must run before SetValuesGeneric. RotateAnimation, PolygonAnimation,
        /// TooltipElement, ActionInfo, RangeInfo, ToggleInfo, DigitalInfo and ChangeFlags start as
        /// null in __init. SetValuesGeneric writes into their members, and its per-key catch would
        /// silently drop every such value if the object had not been created here first.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            // key is assigned before each test, but the catch prints only the stack trace. With a
            // null table the first ContainsKey throws, and nothing is created.
            object key = null;
            try
            {
                // Any one of the five rotate keys is enough to create the transform. Each later
                // matching key replaces it with a fresh instance, so this must not be called after
                // values have been set.
                key = 3560616238L;
                if (values.ContainsKey(key))
                {
                    this.RotateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2738717112L;
                if (values.ContainsKey(key))
                {
                    this.RotateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2277200375L;
                if (values.ContainsKey(key))
                {
                    this.RotateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 1097714728L;
                if (values.ContainsKey(key))
                {
                    this.RotateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2858320360L;
                if (values.ContainsKey(key))
                {
                    this.RotateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                // Either polygon key creates PolygonAnimation. From then on, UpdateLayout copies
                // its result instead of BaseRect into ScreenPolygon.
                key = 1285906596L;
                if (values.ContainsKey(key))
                {
                    this.PolygonAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement(GlobalContext);
                }
                key = 3184209983L;
                if (values.ContainsKey(key))
                {
                    this.PolygonAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement(GlobalContext);
                }
                // Six keys create TooltipElement. Once it exists, SetStaticState no longer marks
                // the element static.
                key = 2477733581L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 3079812980L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 4168582468L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 356777407L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2029024410L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 1154294896L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2589246937L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                key = 2852968045L;
                if (values.ContainsKey(key))
                {
                    this.TooltipElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
                }
                // Any of the four ActionInfo keys creates it. jkf and GetTextsChecksum receive
                // ActionInfo whether it was created or not.
                key = 2114174855L;
                if (values.ContainsKey(key))
                {
                    this.ActionInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 3774423699L;
                if (values.ContainsKey(key))
                {
                    this.ActionInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 1759708742L;
                if (values.ContainsKey(key))
                {
                    this.ActionInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                key = 1965383614L;
                if (values.ContainsKey(key))
                {
                    this.ActionInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
                }
                // RangeInfo is created for any of its eight keys, font and color keys alike.
                key = 3913753950L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 2073431371L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 1845689383L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 4141274772L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 55702900L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 303799588L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 3718999670L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                key = 518523764L;
                if (values.ContainsKey(key))
                {
                    this.RangeInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
                }
                // Once ToggleInfo exists, Update calls ApplyChange with the alarm colors on every
                // cycle, whichever of its six keys caused the creation.
                key = 1999528970L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                key = 3450524324L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                key = 401380312L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                key = 3092690914L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                key = 2167032090L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                key = 2801311658L;
                if (values.ContainsKey(key))
                {
                    this.ToggleInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
                }
                // Only LimitInfo.Reference is created here, because LimitInfo itself is always
                // allocated in __init.
                key = 3796103138L;
                if (values.ContainsKey(key))
                {
                    this.LimitInfo.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
                }
                // Once DigitalInfo exists, Update commits it against ElementRect on every cycle
                // that applies animations, and NeedsRefresh is then set each time.
                key = 1271844420L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 2257300284L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 4110469609L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 1417691004L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 1395034673L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 1357845152L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                key = 3812933378L;
                if (values.ContainsKey(key))
                {
                    this.DigitalInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
                }
                // ChangeFlags is created for any of its five keys, and Update then calls jkn with
                // it for a dynamic element.
                key = 2880254039L;
                if (values.ContainsKey(key))
                {
                    this.ChangeFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 2496894244L;
                if (values.ContainsKey(key))
                {
                    this.ChangeFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 2032199554L;
                if (values.ContainsKey(key))
                {
                    this.ChangeFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 684573748L;
                if (values.ContainsKey(key))
                {
                    this.ChangeFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                key = 1992176533L;
                if (values.ContainsKey(key))
                {
                    this.ChangeFlags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (Exception ex)
            {
                // Objects created before a failure are kept, because the catch only prints the
                // trace.
                System.Console.WriteLine(ex.StackTrace);
            }
        } // CreateAnimationInstances


        /// <summary>
        /// By default __init points LayoutInfo at a text style held in the global context. When any
        /// text style key is present, a private TextStyle is created so that SetValuesGeneric does
        /// not write into that shared object. This therefore has to run before SetValuesGeneric as
        /// well.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object key = null;
            try
            {
                // Each of the nine style keys creates a fresh TextStyle, so only the last one
                // survives. The new object starts with what the TextStyle constructor sets, not
                // with the shared style's values. Its order relative to CreateAnimationInstances
                // does not matter, because the two touch different fields.
                key = 2340015797L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 2565699834L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 4134387352L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 1603690730L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 4253639993L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 2729990903L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 1213979116L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 3488306084L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                key = 663104332L;
                if (values.ContainsKey(key))
                {
                    this.LayoutInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        } // CreateMultipleUsageInstances

        public void SetErrorState(long dwError)
        {
            // The code is stored unchecked. GetTooltip and GetUpdateCounter react to any nonzero
            // value, while Paint skips the frame for values with bit 31 set.
            this.ErrorCode = dwError;
        }


        public void SetErrorText(string stError)
        {
            this.ErrorText = stError;
        }


        /// <summary>
        /// Calls __init, so every field returns to its initial state, including all animation
        /// objects being reset to null. Always returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Calling this on a configured element discards every value that was set, so the
            // create and set methods have to run again afterwards.
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }


        /// <summary>
        /// Adds this element's dirty regions for one client. Work is done only when the element is
        /// dynamic and the client passes the check at the start. The region is recomputed only when
        /// the checksum differs from the one stored for that client.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // ret is never changed, so the result is always false. The real output is the regions
            // added to the canvas.
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 sw = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle _EMS_ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool renewBackground = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectxx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            long dwFlags = 0L;
            bool haveToSkipLoad = false;
            short i = (short)0;
            // A static element adds no region here at all, even on its first call.
            if (!IsStatic)
            {
                if (!Context.Visuelembase.IsUpdateRequired(clientIndex, Context.Visuelembase.Commands.Counter, GlobalContext)) return ret;
                // The update counter is kept to 32 bits so that it compares equal to the 32-bit
                // value stored in sw.agu.
                dwFlags = (GetUpdateCounter(GlobalContext) & 4294967295L);
                // The entry for this client, indexed by clientIndex, keeps the last checksum in
                // Flags and the last invalidated rectangle in Bounds.
                sw = Data.Info.Items[(int)clientIndex];
                if (ScreenPolygon.Points != Context.Visuelembase.Constants2.NullObject)
                {
                    // ScratchPoints is refreshed before the checksum test, so gna below measures
                    // the current polygon and not what an earlier caller left there.
                    Context.Visuelembase.CopyPointList(ScreenPolygon, this.ScratchPoints, GlobalContext);
                    Data.GlobalData.ChartMath.DrawPolyline(this.ScratchPoints, GlobalContext);
                }
                // An unchanged checksum means nothing visible changed for this client, so no
                // region is invalidated.
                if (dwFlags != sw.Flags)
                {
                    // rectxx is filled by DrawElementHandle. A true result makes both invalidated
                    // rectangles be clipped to it through IntersectRects.
                    if (Data.GlobalData.ChartMath.DrawElementHandle(rectxx, GlobalContext))
                    {
                        renewBackground = true;
                    }
                    if (ScreenPolygon.Points != Context.Visuelembase.Constants2.NullObject)
                    {
                        haveToSkipLoad = true;
                        if (haveToSkipLoad)
                        {
                            _EMS_ = Context.Visuelembase.gna(ScratchPoints, GlobalContext);
                        }
                        // The line width comes from gnk on the client data, and
                        // ElementRect.Version is passed along with it.
                        Context.Visuelembase.GrowRectByLineWidth(_EMS_, this.ElementRect.Version, (float)Context.Visuelembase.gnk(this.Data, GlobalContext), GlobalContext);
                        // For Version above 1, the rectangle is adjusted by 4 on each side after
                        // the line-width inflation above.
                        if (this.ElementRect.Version > (short)1) Context.Visuelembase.DeflateRect(_EMS_, -4, -4, -4, -4, GlobalContext);
                        var param1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        // InflateByOutlineWidth returns an amount through param1. It is kept in i
                        // and later applied to the previous bounds before they are invalidated.
                        Context.Visuelembase.InflateByOutlineWidth(_EMS_, Data.InputData.Animation, 0, this, param1, GlobalContext);
                        i = param1.value;
                        if (renewBackground)
                        {
                            _EMS_ = Context.Visuelembase.IntersectRects(_EMS_, rectxx, GlobalContext);
                        }
                        Data.GlobalData.Canvas.Invalidate(_EMS_, GlobalContext);
                    }
                    // The new checksum is stored before the old rectangle is handled, so a repeat
                    // call with the same state adds no regions.
                    sw.Flags = (dwFlags & 4294967295L);
                    // Without stored bounds for this client, only the new rectangle has been
                    // invalidated. The old-rectangle handling and the copy below are both skipped.
                    if (!object.ReferenceEquals(sw.Bounds, Context.Visuelembase.Constants2.NullObject))
                    {
                        if (renewBackground)
                        {
                            _EMS_ = Context.Visuelembase.IntersectRects(_EMS_, rectxx, GlobalContext);
                        }
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle yst = sw.Bounds;
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ysr = _EMS_;
                        // When the element has moved or resized, the previous rectangle is
                        // invalidated too, so that its old pixels are repainted. The new rectangle
                        // is then kept as a copy for the next comparison.
                        bool readx = Context.Visuelembase.RectsEqual(yst, ysr, GlobalContext);
                        if (!readx)
                        {
                            Context.Visuelembase.InflateRect(sw.Bounds, i, GlobalContext);
                            Data.GlobalData.Canvas.Invalidate(sw.Bounds, GlobalContext);
                        }
                        // A deep copy is stored, so any later reuse of _EMS_ leaves the remembered
                        // rectangle as it is.
                        sw.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)_EMS_.__getDeepCopy(GlobalContext);
                    }
                }
            }
            return ret;
        }
        //END_METHOD GetUpdateRects


        public virtual short ValueToPercentX(short x, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            short orectwidth = (short)0;
            short valuepos = (short)0;
            short calcvaluepos = (short)0;
            // CurrentPoints is overwritten as a side effect. The region DrawErrorFrame receives
            // changes until Paint sets it again.
            CurrentPoints = Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext);
            // The width comes from the X values of Items 0 and 1. Example: 100 and 300 give 200,
            // and x 150 gives 50 * 100 / 200 = 25.
            orectwidth = (short)(CurrentPoints.Items[1].X - CurrentPoints.Items[0].X);
            valuepos = (short)(x - CurrentPoints.Items[0].X);
            // This is short arithmetic. valuepos * 100 is computed as int, but the result is
            // truncated to short.
            calcvaluepos = (short)(valuepos * 100 / orectwidth);
            // Integer division truncates toward zero. x 90 gives -10 * 100 / 200 = -5, which the
            // clamp turns into 0, and x 400 gives 150, clamped to 100. A zero width makes the
            // division throw DivideByZeroException.
            if (calcvaluepos < 0)
            {
                calcvaluepos = 0;
            }
            else
            {
                if (calcvaluepos > 100)
                {
                    calcvaluepos = 100;
                }
            }
            ret = calcvaluepos;
            return ret;
        }


        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The point is copied so that the caller's point is never changed.
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
            bool ret = false;
            // Without a screen polygon, the point is reported as outside.
            if (ScreenPolygon.Points != Context.Visuelembase.Constants2.NullObject)
            {
                Context.Visuelembase.CopyPointList(ScreenPolygon, this.ScratchPoints, GlobalContext);
                // The scratch copy gets the same DrawPolyline step as in GetUpdateRects before
                // IsPointInPolygon tests it. Hit-testing and region updates therefore work on
                // identically prepared points.
                Data.GlobalData.ChartMath.DrawPolyline(this.ScratchPoints, GlobalContext);
                ret = Context.Visuelembase.IsPointInPolygon((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point, this.ScratchPoints, GlobalContext);
            }
            return ret;
        }
        //END_METHOD ContainsPoint


        public virtual bool SetActive(bool active, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Only ReverseDirection changes, and the result is always false. The new direction
            // shows at the next Paint through RefreshPointsFromAction.
            this.ReverseDirection = active;
            return ret;
        }



        public virtual bool SetVisuHandle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // position is copied on entry and copied again into RotationCenter, so the caller's
            // point is never shared. The new pivot takes effect at the next rotation in
            // RefreshElementGeometry or GetAnimatedPoints.
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool ret = false;
            this.RotationCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            return ret;
        }


        /// <summary>
        /// The element is static only when no animation, tooltip, range, limit, digital, change or
        /// action object exists. The non-short-circuit | evaluates every test. Even without any of
        /// these, label text that passes the Hk check on LabelText.np makes the element dynamic.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Each object is compared by reference with
            // Context.Visuelembase.Constants2.NullObject, so no comparison operator of these types
            // is involved.
            if (!object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(ToggleInfo, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(DigitalInfo, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(PolygonAnimation, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(ChangeFlags, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(TooltipElement, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(RangeInfo, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(LimitInfo.Reference, Context.Visuelembase.Constants2.NullObject) | !object.ReferenceEquals(ActionInfo, Context.Visuelembase.Constants2.NullObject))
            {
                this.IsStatic = false;
            }
            else
            {
                this.IsStatic = true;
            }
            if (IsStatic & Context.Visuelembase.Hk(this.LabelText.Caption, GlobalContext))
            {
                this.IsStatic = false;
            }
            ret = IsStatic;
            return ret;
        }
        //END_METHOD SetStaticState


        public override bool Update(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // ret is never changed, so Update always returns false.
            bool ret = false;
            long tempUDInt = 0L;
            TextState.Caption = LabelText.Caption;
            TextState.Hint = LabelText.Hint;
            // Settings are copied into ElementRect, CursorPosition, Angle and BarOrigin only on
            // refresh. Direct changes to BarSettings or SliderSettings therefore take effect after
            // NeedsRefresh is set again.
            if (NeedsRefresh)
            {
                ElementRect.Version = SliderSettings.Mode;
                // Masking turns the signed short into an unsigned 32-bit value. Step -1 becomes
                // 4294967295, while 12 stays 12. The same applies to Position and to the two
                // copied colors.
                ElementRect.ValueA = (SliderSettings.Step & 4294967295L);
                ElementRect.ValueB = (SliderSettings.Position & 4294967295L);
                CursorPosition.SecondaryColor = (CounterValue.NormalColors.SecondaryColor & 4294967295L);
                CursorPosition.PrimaryColor = (CounterValue.NormalColors.PrimaryColor & 4294967295L);
                Angle = this.BarSettings.ahw;
                BarOrigin.X = this.BarSettings.CenterX;
                BarOrigin.Y = this.BarSettings.CenterY;
            }
            // UpdateLayout is called without force, so ScreenPolygon is rebuilt and rotated only
            // while NeedsRefresh is set.
            this.UpdateLayout(false, GlobalContext);
            // BarEnd is taken once, as the first point that has a screen polygon. It is the base
            // point for the motion transform below, and PendingInitialLayout stops it from being
            // moved on later cycles.
            if (PendingInitialLayout & !(ScreenPolygon.Points == Context.Visuelembase.Constants2.NullObject))
            {
                BarEnd.X = this.StartXOfBar(GlobalContext);
                BarEnd.Y = this.StartYOfBar(GlobalContext);
                PendingInitialLayout = false;
            }
            // jkf receives the current texts, ActionInfo and both text arrays on every cycle,
            // whether the element is static or not.
            Context.Visuelembase.jkf(TextState, ActionInfo, this.TextValue, this.TextValueAlt, Visualisation, GlobalContext);
            if (!IsStatic)
            {
                // The jkn call runs only for a dynamic element that has ChangeFlags.
                if (!object.ReferenceEquals(ChangeFlags, Context.Visuelembase.Constants2.NullObject))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 Reference1 = Toggle;
                    Context.Visuelems.jkn(this, this.InputHandler, ElementIndex, Data, ChangeFlags, Reference1, GlobalContext);
                }
                // Animations are applied only while Toggle.IsEnabled is false, and only for an
                // element with points or a polygon animation.
                if (!Toggle.IsEnabled & (BaseRect.Count > (short)0 | !object.ReferenceEquals(PolygonAnimation, Context.Visuelembase.Constants2.NullObject)))
                {
                    if (!object.ReferenceEquals(DigitalInfo, Context.Visuelembase.Constants2.NullObject))
                    {
                        // DigitalInfo commits against the current look, and the result is copied
                        // back so that DigitalInfo.Previous and ElementRect do not share an
                        // instance.
                        DigitalInfo.Previous = ElementRect;
                        DigitalInfo.Commit(GlobalContext);
                        ElementRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)DigitalInfo.Previous.__getDeepCopy(GlobalContext);
                        NeedsRefresh = true;
                    }
                    if (!object.ReferenceEquals(ToggleInfo, Context.Visuelembase.Constants2.NullObject))
                    {
                        // tempUDInt is always 0 here, so the toggle colors are applied on every
                        // cycle.
                        if (tempUDInt == 0L)
                        {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme Reference2 = CursorPosition;
                            ToggleInfo.ApplyChange(CounterValue.AlarmColors, Reference2, GlobalContext);
                        }
                        if (ToggleInfo.IsDirty)
                        {
                            this.ToggleActive = true;
                        }
                        else
                        {
                            this.ToggleActive = false;
                        }
                        // A displayed secondary color that differs from the configured one marks
                        // the value as changed. DrawContent then uses the highlight colors.
                        if (!(CursorPosition.SecondaryColor == CounterValue.NormalColors.SecondaryColor))
                        {
                            ValueChanged = true;
                        }
                        else
                        {
                            ValueChanged = false;
                        }
                        NeedsRefresh = true;
                    }
                    if (!object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject))
                    {
                        if (RotateAnimation.Effect.InteriorRotation != (short)0)
                        {
                            if (IsValueRangeActive(GlobalContext))
                            {
                                // With mode 1 the bar moves: the transformed end point is
                                // converted to a percent position. With modes 0 and 2 the bar
                                // angle changes instead. Any other mode only sets NeedsRefresh.
                                if (BarSettings.GradientType == (short)1)
                                {
                                    var motionValueRet = RotateAnimation.ComposeTransform(RotationCenter, BarEnd, GlobalContext);
                                    // Example: with Items 0 and 1 of the region at X 100 and 300,
                                    // a transformed X of 250 gives 150 * 100 / 200 = 75, so
                                    // BarOrigin.X becomes 75.
                                    BarOrigin.X = ValueToPercentX(motionValueRet.X, GlobalContext);
                                    BarOrigin.Y = ValueToPercentY(motionValueRet.Y, GlobalContext);
                                }
                                else if (BarSettings.GradientType == (short)0 | BarSettings.GradientType == (short)2)
                                {
                                    Angle = (short)(this.BarSettings.ahw + this.RotateAnimation.Effect.InteriorRotation);
                                    // The angle is normalised to 0..359. Example: a base of 350
                                    // plus 30 gives 380, which becomes 20. A base of 0 plus -30
                                    // gives -30 after %, which becomes 330.
                                    Angle %= 360;
                                    if (Angle < (short)0)
                                    {
                                        Angle = (short)(360 + Angle);
                                    }
                                }
                            }
                        }
                        // NeedsRefresh is set even when InteriorRotation is 0. An element with a
                        // rotate animation therefore copies its settings and rebuilds
                        // ScreenPolygon on the next cycle as well.
                        NeedsRefresh = true;
                    }
                }
            }
            return ret;
        }

        //END_METHOD Update


        public override char[] GetTooltip(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            char[] ret = null;
            // The formatted tooltip is always computed but then replaced when ErrorCode is
            // nonzero, so an error shows its text instead of the hint.
            ret = Context.Visuelembase.FormatTooltip(TooltipElement, TextState.Hint, GlobalContext);
            if (this.ErrorCode != 0L)
            {
                ret = Context.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
            }
            return ret;
        }
        //END_METHOD GetTooltip



        public virtual void ShiftPolygonToOrigin(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle outrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short i = (short)0;
            // Every point is moved by the TopLeft that gna returns for the polygon. With TopLeft
            // 10,20, the point 30,50 becomes 20,30 and the point 10,20 becomes 0,0. A Count of 0
            // runs no iteration.
            outrect = Context.Visuelembase.gna(polygon, GlobalContext);
            i = (short)0;
            for (; !(((int)i) > ((int)(polygon.Count - (short)1))); ++i)
            {
                polygon.Points[(int)i].X = (short)(polygon.Points[(int)i].X - outrect.TopLeft.X);
                polygon.Points[(int)i].Y = (short)(polygon.Points[(int)i].Y - outrect.TopLeft.Y);
            }
        }


        /// <summary>
        /// Without any rotation, the current points are returned as a copy. Otherwise, the base
        /// rectangle is rotated statically and then by the animation. The animation always
        /// transforms 4 points.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetAnimatedPoints(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // || keeps RotateAnimation.Effect from being read when RotateAnimation is null.
            if ((object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject) || RotateAnimation.Effect.InteriorRotation == (short)0) & Rotation % 360 == (short)0)
            {
                // A deep copy is returned, so DrawContent can shift the text region without
                // changing CurrentPoints.
                ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)CurrentPoints.__getDeepCopy(GlobalContext);
                return ret;
            }
            // The rotated region starts from BaseRect, not ScreenPolygon, so a shape from
            // PolygonAnimation is not reflected in it.
            ret = Context.Visuelembase.GetPointsBoundingRegion(BaseRect, GlobalContext);
            Context.Visuelembase.RotateRegion(ret, Rotation, RotationCenter, GlobalContext);
            if (!object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject) && RotateAnimation.Effect.InteriorRotation != (short)0)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Reference1 = RotationCenter;
                RotateAnimation.TransformPoints(4, ret.Items, Reference1, GlobalContext);
            }
            return ret;
        }



        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform GetElementState(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform ret = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform pobjPing = null;
            ret = pobjPing;
            return ret;
        }



        /// <summary>
        /// Widens bounds so that they include x,y. Each min or max flag is set only when that side
        /// actually moves, and then records whether the new extreme came from a flagged coordinate.
        /// Always returns false.
        /// </summary>
        public virtual bool UpdateExtentBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineSegment bounds, float x, float y, bool flagX, bool flagY, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper minXFlag, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper maxXFlag, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper minYFlag, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper maxYFlag, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Example: with Start.X 10 and End.X 50, x 5 moves Start.X to 5 and sets minXFlag to
            // flagX while maxXFlag keeps its value. x 30 changes neither side nor either flag.
            if (bounds.Start.X > x)
            {
                bounds.Start.X = (float)x;
                if (flagX)
                {
                    minXFlag.value = (bool)true;
                }
                else
                {
                    minXFlag.value = (bool)false;
                }
            }
            if (bounds.End.X < x)
            {
                bounds.End.X = (float)x;
                if (flagX)
                {
                    maxXFlag.value = (bool)true;
                }
                else
                {
                    maxXFlag.value = (bool)false;
                }
            }
            if (bounds.Start.Y > y)
            {
                bounds.Start.Y = (float)y;
                if (flagY)
                {
                    minYFlag.value = (bool)true;
                }
                else
                {
                    minYFlag.value = (bool)false;
                }
            }
            if (bounds.End.Y < y)
            {
                bounds.End.Y = (float)y;
                if (flagY)
                {
                    maxYFlag.value = (bool)true;
                }
                else
                {
                    maxYFlag.value = (bool)false;
                }
            }
            return ret;
        }


        /// <summary>
        /// colors and look are copied, so the caller's objects stay unchanged. Nothing is drawn
        /// while Toggle.IsEnabled is set, or when the points lie outside the visible area.
        /// </summary>
        public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short index, short count, long flags, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
            bool ret = false;
            char[] ways;
            long dwFlags = 0L;
            bool vis = true;
            bool reallyload = true;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle currI18n = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            if (!Toggle.IsEnabled)
            {
                Context.Visuelembase.CopyPointList(ScreenPolygon, this.ScratchPoints, GlobalContext);
                vis = Data.GlobalData.ChartMath.DrawPolygonFill(ScratchPoints, Data, look.Version, GlobalContext);
                if (vis)
                {
                    // Edges are drawn with the copied look and colors, and reallyload stays true
                    // throughout.
                    Data.GlobalData.ChartMath.DrawPolygonEdges(ScratchPoints, this.ElementState, look, colors, true, reallyload, Data, Data.PaintBuffer, GlobalContext);
                    // A ValueA of 1 suppresses the caption.
                    if (look.ValueA != PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(1))
                    {
                        // An empty caption skips the text layout and the tooltip step entirely.
                        if (Context.Visuelembase.GetStringLength(TextState.Caption, GlobalContext) > 0)
                        {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle Reference1 = currI18n;
                            // currI18n is passed to jkt, and its font, style, size and alignment
                            // are then used to draw the caption below.
                            Context.Visuelembase.jkt(LayoutInfo, RangeInfo, CursorPosition.IsFilled, Reference1, GlobalContext);
                            if (!object.ReferenceEquals(TooltipElement, Context.Visuelembase.Constants2.NullObject))
                            {
                                ways = Context.Visuelembase.Commands.SourceBuffer;
                                // The length handed to the tooltip is DefaultTimeout masked to 32
                                // bits, and ways starts as the shared SourceBuffer.
                                dwFlags = (Context.Visuelembase.Constants2.DefaultTimeout & 4294967295L);
                                // The tooltip fills the text buffer on Commit, and the result is
                                // copied back into TextState so that the tooltip keeps no
                                // reference to it.
                                this.TooltipElement.Buffer = TextState;
                                this.TooltipElement.Characters = ways;
                                this.TooltipElement.Length = dwFlags;
                                this.TooltipElement.Commit(GlobalContext);
                                ways = this.TooltipElement.Characters;
                                dwFlags = this.TooltipElement.Length;
                                TextState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)TooltipElement.Buffer.__getDeepCopy(GlobalContext);
                                ways = this.TooltipElement.Characters;
                                dwFlags = this.TooltipElement.Length;
                            }
                            // The caption is drawn inside the region built from ScreenPolygon, not
                            // from ScratchPoints, and the three layout values are combined by
                            // bitwise OR.
                            Data.GlobalData.ChartMath.DrawCharText(Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext), currI18n.Font, TextState.Caption, Context.Visuelembase.Commands.IsPaused, currI18n.Style | currI18n.Size | currI18n.Alignment, true, Data, Data.PaintBuffer, GlobalContext);
                        }
                    }
                }
            }
            return ret;
        }


        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetScreenRect(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // No layout is forced, so the rectangle reflects ScreenPolygon as the last
            // UpdateLayout left it.
            ret = Context.Visuelembase.gna(ScreenPolygon, GlobalContext);
            return ret;
        }



        public virtual bool IsStaticElement(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Returns the cached flag without recomputing it. Before SetStaticState has run, this
            // is the __init value false.
            ret = IsStatic;
            return ret;
        }
        //END_METHOD IsStaticElement


        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // The explicit cast throws InvalidCastException for any other client data type, while
            // null passes.
            Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData);
            return ret;
        }
        //END_METHOD SetClientData


        public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState, long flags, long mask, short[] hitValues, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short x, short y, short index, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long ret = 0L;
            // The search step also receives this element, and its result is masked to 32 bits.
            ret = (Context.Visuelembase.LeafFocusSearchStep(clientData, state, previousState, flags, hitValues, element, x, y, index, this, GlobalContext) & 4294967295L);
            return ret;
        }


        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint GetLayout(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tempPoly = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // Measured on BaseRect, so SetBounds shifts are included while rotations and
            // animations are not.
            tempPoly = Context.Visuelembase.gna(BaseRect, GlobalContext);
            ret.X = tempPoly.TopLeft.X;
            ret.Y = tempPoly.TopLeft.Y;
            // Width and height come from the base shape's bounding box. Example: top-left 10,20
            // and bottom-right 110,70 give 100 by 50.
            ret.Extra1 = (short)(tempPoly.BottomRight.X - tempPoly.TopLeft.X);
            ret.Extra2 = (short)(tempPoly.BottomRight.Y - tempPoly.TopLeft.Y);
            // Rotation is reported as the third extra value, next to width and height.
            ret.Extra3 = Rotation;
            return ret;
        }



        /// <summary>
        /// X where the bar starts: point 0 plus CenterX percent of the width. Example: point 0 at x 100
        /// and a width of 200 with CenterX 25 gives 150.
        /// </summary>
        public virtual short StartXOfBar(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            short orectwidth = (short)0;
            short valueposwidth = (short)0;
            // Overwrites CurrentPoints, like the other measuring methods.
            CurrentPoints = Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext);
            orectwidth = (short)(CurrentPoints.Items[1].X - CurrentPoints.Items[0].X);
            // Integer division truncates, so a width of 199 with CenterX 25 gives 4975 / 100 = 49.
            valueposwidth = (short)(orectwidth * BarSettings.CenterX / 100);
            ret = (short)(this.CurrentPoints.Items[0].X + valueposwidth);
            return ret;
        }


        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData ret = null;
            ret = Data;
            return ret;
        }
        //END_METHOD GetClientData


        public virtual void UpdateLabelPoints(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // LastRect receives the current ScreenPolygon, which GetWidthHeightDelta later
            // compares with OriginalRect.
            Context.Visuelembase.CopyPointList(ScreenPolygon, this.LastRect, GlobalContext);
        }


        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState CreateBoundingRect(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState(GlobalContext);
            // GetCompleteSurroundingRect forces a layout, so this call also rebuilds
            // ScreenPolygon. Its result is cast to VisuRectangle before Right and Bottom are set
            // to 1.
            ret.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetCompleteSurroundingRect(GlobalContext);
            ret.Right = (short)1;
            ret.Bottom = (short)1;
            return ret;
        }


        public override bool Paint(long flags, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Bit value 4 in flags skips painting entirely, including the error overlay.
            if ((flags & 4L) != 0L)
            {
                return ret;
            }
            if (ScreenPolygon.Points != Context.Visuelembase.Constants2.NullObject)
            {
                // Without a polygon, CurrentPoints is not refreshed, and DrawErrorFrame below
                // receives whatever region an earlier call left.
                CurrentPoints = Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext);
                if (!Toggle.IsEnabled)
                {
                    // PaintsInThisPass decides from flags and IsStatic whether this call paints
                    // the content.
                    if (Context.Visuelembase.PaintsInThisPass(flags, IsStatic, GlobalContext))
                    {
                        // RefreshPointsFromAction fills ScratchPoints, which DrawContent then
                        // draws, so the two must run in this order. A false fill result skips the
                        // content.
                        if (RefreshPointsFromAction(flags, GlobalContext))
                        {
                            DrawContent(GlobalContext);
                        }
                    }
                }
            }
            // The error overlay is drawn only for a nonzero error without bit 31, and only when
            // flag bit value 2 is set.
            if (ErrorCode != 0 && (ErrorCode & 2147483648L) == 0L && ((flags) & 2L) == 2L)
            {
                Context.Visuelembase.DrawErrorFrame(Data, CurrentPoints, ErrorText, GlobalContext);
            }
            return ret;
        }
        //END_METHOD Paint


        public virtual void RefreshElementGeometry(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool newUpdate = false;
            // The static rotation is applied first and the rotate animation second, both in place
            // on ScreenPolygon. UpdateLayout must refill ScreenPolygon before this runs, or the
            // rotations would stack on every call.
            Context.Visuelembase.RotatePolygon(ScreenPolygon, this.Rotation, this.RotationCenter, GlobalContext);
            if (!IsStatic)
            {
                if (!object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject))
                {
                    newUpdate = true;
                    if (newUpdate)
                    {
                        // All Count points are transformed in place, unlike GetAnimatedPoints and
                        // GetAnimatedPolygon, which transform four.
                        RotateAnimation.TransformPoints(ScreenPolygon.Count, ScreenPolygon.Points, this.RotationCenter, GlobalContext);
                    }
                    this.NeedsRefresh = true;
                }
            }
        }


        /// <summary>
        /// Rebuilds ScreenPolygon from the polygon animation, or from BaseRect when there is none,
        /// then re-applies rotation. With a polygon animation NeedsRefresh stays set, so the
        /// polygon is rebuilt on every cycle. With BaseRect it is rebuilt once and then cleared.
        /// </summary>
        public virtual void UpdateLayout(bool force, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            // force only widens this test. A forced call rebuilds even when NeedsRefresh is false.
            // A call with neither does nothing and leaves ScreenPolygon and its rotation as they
            // were.
            if (this.NeedsRefresh || force)
            {
                if (!object.ReferenceEquals(PolygonAnimation, Context.Visuelembase.Constants2.NullObject))
                {
                    // PolygonAnimation receives an empty list as its State and fills it in Update.
                    // A deep copy of that result is then copied into ScreenPolygon.
                    this.PolygonAnimation.State = tmp;
                    PolygonAnimation.Update(GlobalContext);
                    tmp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)this.PolygonAnimation.State.__getDeepCopy(GlobalContext);
                    Context.Visuelembase.CopyPointList(tmp, ScreenPolygon, GlobalContext);
                    force = true;
                }
                else
                {
                    Context.Visuelembase.CopyPointList(BaseRect, ScreenPolygon, GlobalContext);
                    force = true;
                    NeedsRefresh = false;
                }
            }
            if (force)
            {
                this.RefreshElementGeometry(GlobalContext);
            }
        }


        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetAnimatedPolygon(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tempPoly = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad tPath = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad(GlobalContext);
            if (!object.ReferenceEquals(ActiveData, Context.Visuelembase.Constants2.NullObject))
            {
                // A nonzero parameter means the sub-transforms apply on top of the rotated base
                // shape. Otherwise, the transform copy or the current points are used.
                if (!(ActiveData.Parameters.scaleZ == 0f))
                {
                    tempPoly = Context.Visuelembase.GetPointsBoundingRegion(BaseRect, GlobalContext);
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Reference1 = RotationCenter;
                    // Four points are transformed, matching the corner count in GetAnimatedPoints.
                    RotateAnimation.TransformPoints(4, tempPoly.Items, Reference1, GlobalContext);
                    tPath = ActiveData.GetSubTransforms(GlobalContext);
                    Context.Visuelembase.ApplySubTransformPoints(tPath, tempPoly, GlobalContext);
                    ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)tempPoly.__getDeepCopy(GlobalContext);
                    return ret;
                }
            }
            if (!object.ReferenceEquals(ActiveData, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.PolygonToRegion(ActiveData.GetTransformCopy(GlobalContext), GlobalContext);
            }
            else
            {
                ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)CurrentPoints.__getDeepCopy(GlobalContext);
            }
            return ret;
        }



        /// <summary>
        /// The value-range drawing applies only when a range is configured and ElementState is 0.
        /// </summary>
        public virtual bool IsValueRangeActive(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            bool bTemp = false;
            // Example: HasRange true with ElementState 0 gives true, and ElementState 2 gives
            // false whatever HasRange is.
            bTemp = HasRange && this.ElementState == 0;
            ret = bTemp;
            return ret;
        }



        public override char[] GetText(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            char[] ret = null;
            // No copy is made here, so the caller receives what TextState.Caption holds.
            ret = TextState.Caption;
            return ret;
        }
        //END_METHOD GetText


        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper alignment, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle currI18nGetTextProperties = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle tempI18n = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            // tempI18n refers to the same object as currI18nGetTextProperties, so the font and
            // values read below come from the object jkt was handed.
            tempI18n = currI18nGetTextProperties;
            Context.Visuelembase.jkt(LayoutInfo, RangeInfo, CursorPosition.IsFilled, tempI18n, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font).__MOVE(currI18nGetTextProperties.Font, GlobalContext);
            // Only style and size are combined into the alignment value, masked to 32 bits. flags
            // is left unchanged.
            alignment.value = (long)((currI18nGetTextProperties.Style | currI18nGetTextProperties.Size) & 4294967295L);
            return ret;
        }
        //END_METHOD GetTextProperties



        public virtual bool DrawContent(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            char[] locstr;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget mobjSWLink = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme mobjProperties = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            long dwKey = 0L;
            long dwp = 0L;
            bool writetextvalue = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots mobjArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short i = (short)0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle currI18n2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            short textVDelta = (short)0;
            short textHDelta = (short)0;
            int dwFlags = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.SINT_TO_WORD(-1);
            // All drawing goes into the client's PaintBuffer, the same buffer that TryApplyMotion
            // prepares with dlf before each of its passes.
            mobjSWLink = Data.PaintBuffer;
            if (this.IsValueRangeActive(GlobalContext))
            {
                // While toggled or changed, the current colors are used with a key derived from
                // the secondary color. Otherwise, the bar colors come from BarSettings. When the
                // range is inactive, mobjProperties keeps the defaults but is unused.
                if (ToggleActive | ValueChanged)
                {
                    mobjProperties = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)CursorPosition.__getDeepCopy(GlobalContext);
                    // The key is derived from the shown secondary color through AdjustBrightness
                    // with 220, and the same value also serves as dwp.
                    dwKey = (Context.Visuelembase.AdjustBrightness(mobjProperties.SecondaryColor, 220, GlobalContext) & 4294967295L);
                    dwp = ((dwKey) & 4294967295L);
                }
                else
                {
                    // The bar's secondary color comes from Color1, while its primary color stays
                    // the shown CursorPosition primary.
                    mobjProperties.SecondaryColor = BarSettings.Color1 & 4294967295L;
                    mobjProperties.PrimaryColor = CursorPosition.PrimaryColor & 4294967295L;
                    dwKey = BarSettings.Color2 & 4294967295L;
                    dwp = BarSettings.BrightColor & 4294967295L;
                }
            }
            writetextvalue = true;
            if (writetextvalue)
            {
                if (!this.IsValueRangeActive(GlobalContext))
                {
                    // Without an active range, the plain edges are drawn with CursorPosition, so
                    // the bar colors, Angle and BarOrigin play no part.
                    Data.GlobalData.ChartMath.DrawPolygonEdges(ScratchPoints, this.ElementState, this.ElementRect, this.CursorPosition, true, true, Data, Data.PaintBuffer, GlobalContext);
                }
                else
                {
                    // The bar drawing receives Angle, BarOrigin and the gradient settings, all
                    // prepared by Update.
                    Data.GlobalData.ChartMath.aur(ScratchPoints, this.ElementState, this.ElementRect, mobjProperties, dwKey, Angle, BarOrigin, BarSettings.GradientType, true, BarSettings.UseTwoColors, BarSettings.Brightness, dwp, true, true, Data, Data.PaintBuffer, GlobalContext);
                }
                // dwFlags is set to this same value above, so mobjArea is not filled here.
                if (dwFlags != PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.SINT_TO_WORD(-1))
                {
                    mobjArea = Context.Visuelembase.GetPointsBoundingRegion(ScratchPoints, GlobalContext);
                }
            }
            if (Context.Visuelembase.GetStringLength(TextState.Caption, GlobalContext) > 0)
            {
                // Text is placed in the region from GetAnimatedPoints, which follows BaseRect and
                // the rotations rather than ScratchPoints.
                tmp = this.GetAnimatedPoints(GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle Reference3 = currI18n2;
                Context.Visuelembase.jkt(LayoutInfo, RangeInfo, CursorPosition.IsFilled, Reference3, GlobalContext);
                var param1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                var param2 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                // GetTextMargins returns the horizontal and vertical margins through the two
                // wrappers.
                Context.Visuelembase.GetTextMargins(true, param1, param2, GlobalContext);
                textHDelta = param1.value;
                textVDelta = param2.value;
                // The text is shifted only when the layout reports a positive offset, using the
                // rotation that jla derives.
                if (textHDelta > (short)0 | textVDelta > (short)0)
                {
                    i = Context.Visuelems.jla(this.ReverseDirection, this.RotateAnimation, this.ActiveData, this.Rotation, GlobalContext);
                    Context.Visuelembase.ApplyTextMargins(tmp, currI18n2, textHDelta, textVDelta, i, RotationCenter, GlobalContext);
                }
                // Commands.IsDirty chooses between bcm, which also receives the namespace and
                // TextValue, and the caption returned by GetPaintedCaption.
                if (Context.Visuelembase.Commands.IsDirty)
                {
                    Data.GlobalData.ChartMath.bcm(tmp, currI18n2.Font, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), TextValue, TextState.Caption, Context.Visuelembase.Commands.IsPaused, currI18n2.Style | currI18n2.Size | Context.Visuelembase.Constants2.biy | currI18n2.Alignment, Data, mobjSWLink, GlobalContext);
                }
                else
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Reference5 = TextState;
                    var Ref6 = Context.Visuelembase.GetPaintedCaption(TooltipElement, Visualisation, Reference5, GlobalContext);
                    locstr = Ref6;
                    Data.GlobalData.ChartMath.DrawCharText(tmp, currI18n2.Font, locstr, Context.Visuelembase.Commands.IsPaused, currI18n2.Style | currI18n2.Size | Context.Visuelembase.Constants2.biy | currI18n2.Alignment, true, Data, mobjSWLink, GlobalContext);
                }
            }
            return ret;
        }


        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // Visualisation is later passed to jkf and GetPaintedCaption and supplies the
            // namespace in DrawContent.
            Visualisation = visualisation;
            return ret;
        }
        //END_METHOD Initialize


        public virtual void SetRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler handler, IGlobalContext GlobalContext)
        {
            Parent = handler;
        }


        /// <summary>
        /// Offset of LastRect from OriginalRect, taken from their top-left corners. Example: 40,30
        /// against 10,10 gives 30,20.
        /// </summary>
        public virtual void GetWidthHeightDelta(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper deltaX, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper deltaY, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle r1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle r2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            r1 = Context.Visuelembase.gna(LastRect, GlobalContext);
            r2 = Context.Visuelembase.gna(OriginalRect, GlobalContext);
            deltaX.value = (short)(r1.TopLeft.X - r2.TopLeft.X);
            deltaY.value = (short)(r1.TopLeft.Y - r2.TopLeft.Y);
        }


        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // This is the same measurement as GetScreenRect, returned through the interface type.
            // No layout is forced.
            ret = Context.Visuelembase.gna(ScreenPolygon, GlobalContext);
            return ret;
        }
        //END_METHOD GetSurroundingRect


        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetVisuState(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint vecTemp2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Two copies are made, so the caller never holds RotationCenter itself.
            vecTemp2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)this.RotationCenter.__getDeepCopy(GlobalContext);
            ret = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)vecTemp2.__getDeepCopy(GlobalContext);
            return ret;
        }


        /// <summary>
        /// Rotation accumulates, and the points are shifted by dx,dy. The unshifted shape is saved
        /// to OriginalRect only on the first call, so later deltas stay relative to the configured
        /// position.
        /// </summary>
        public virtual void SetBounds(short dx, short dy, short rotation, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short i = (short)0;
            // Example: Rotation 30 with rotation 15 becomes 45, and a point at 10,20 moved with dx
            // 5 and dy -5 ends at 15,15.
            Rotation += rotation;
            if (!HasSavedRect)
            {
                Context.Visuelembase.CopyPointList(BaseRect, OriginalRect, GlobalContext);
                HasSavedRect = true;
            }
            i = (short)0;
            // ScreenPolygon picks up the shifted points only at the next UpdateLayout that
            // rebuilds, that is once NeedsRefresh is set or force is passed.
            for (; !(((int)i) > ((int)(BaseRect.Count - (short)1))); ++i)
            {
                BaseRect.Points[(int)i].X = (short)(BaseRect.Points[(int)i].X + dx);
                BaseRect.Points[(int)i].Y = (short)(BaseRect.Points[(int)i].Y + dy);
            }
        }


        /// <summary>
        /// A layout is forced only when row or column actually change. Repeat calls with the same
        /// cell do nothing.
        /// </summary>
        public virtual void SetPosition2(short row, short column, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            if (!object.ReferenceEquals(PositionCache, Context.Visuelembase.Constants2.NullObject))
            {
                if (PositionCache.Row != row || PositionCache.Column != column)
                {
                    PositionCache.Row = row;
                    PositionCache.Column = column;
                    NeedsRefresh = true;
                    // The forced layout rebuilds ScreenPolygon at once instead of waiting for the
                    // next Update.
                    UpdateLayout(true, GlobalContext);
                }
            }
        }


        public virtual short GetValue(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            // Version holds SliderSettings.Mode after a refresh, or whatever DigitalInfo
            // committed.
            ret = ElementRect.Version;
            return ret;
        }


        /// <summary>
        /// The same mapping as ValueToPercentX, using the height from point 0 to point 3. Example:
        /// a height of 80 and y 20 below point 0 gives 25.
        /// </summary>
        public virtual short ValueToPercentY(short y, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            short orectheight = (short)0;
            short valueposheight = (short)0;
            short calcvaluepos = (short)0;
            CurrentPoints = Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext);
            // The height uses Y of Items 0 and 3 of the region, while the X variant uses X of
            // Items 0 and 1. The same truncation, the clamp to 0..100 and the throw on a zero
            // height apply.
            orectheight = (short)(CurrentPoints.Items[3].Y - CurrentPoints.Items[0].Y);
            valueposheight = (short)(y - CurrentPoints.Items[0].Y);
            calcvaluepos = (short)(valueposheight * 100 / orectheight);
            if (calcvaluepos < 0)
            {
                calcvaluepos = 0;
            }
            else
            {
                if (calcvaluepos > 100)
                {
                    calcvaluepos = 100;
                }
            }
            ret = calcvaluepos;
            return ret;
        }


        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }


        public override bool Destruct(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            return ret;
        }


        public virtual bool ReleaseCounterHandle(bool inCopyCode, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            // With inCopyCode set, nothing is released and HandleId is kept.
            if (!inCopyCode)
            {
                if (!(HandleId == -1))
                {
                    Context.Visuelembase.Commands.Pump.Release(HandleId, GlobalContext);
                    HandleId = -1;
                }
            }
            return ret;
        }


        /// <summary>
        /// A redraw is needed only when the element is neither toggled nor focused and has an input
        /// handler. That handler must then report something other than ali for this index. A
        /// negative index always redraws.
        /// </summary>
        public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase pInput = InputHandler;
            if (!Toggle.IsEnabled & !Toggle.IsFocused & !object.ReferenceEquals(InputHandler, Context.Visuelembase.Constants2.NullObject))
            {
                if (!object.ReferenceEquals(pInput, Context.Visuelembase.Constants2.NullObject) & ElementIndex >= 0)
                {
                    // A handler that reports ali for this index gives false, and any other answer
                    // gives true.
                    ret = !(pInput.GetElementInfo(Data, this, ElementIndex, GlobalContext) == Context.Visuinputs.Fg.ali);
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }



        public virtual bool SetElementState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GeometryTransform transform, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            return ret;
        }

        /// <summary>
        /// Forces a layout, then measures the screen polygon widened by the line width. A 1.5 line
        /// width is used when there is no client data. isRectLink is always false, so the polygon
        /// path is the one taken.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle ret = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape tempPoly = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
            bool isRectLink = false;
            float lineWidth = 0f;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook tempLook = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            ThickLinePointSource pointSource = new ThickLinePointSource(GlobalContext);
            ElementContainer container = new ElementContainer(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList clkbrect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            // The forced layout rebuilds and rotates ScreenPolygon, and on the BaseRect path it
            // also clears NeedsRefresh.
            UpdateLayout(true, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList Reference1 = ScreenPolygon;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList Reference2 = clkbrect;
            // The bounds are computed on clkbrect, a separate list filled from ScreenPolygon.
            Context.Visuelembase.EventFlags.EventQueue.Copy(Reference1, Reference2, GlobalContext);
            tempLook.Version = this.SliderSettings.Mode;
            // With DigitalInfo, the whole committed look is used instead of a look that carries
            // only SliderSettings.Mode.
            if (!object.ReferenceEquals(DigitalInfo, Context.Visuelembase.Constants2.NullObject))
            {
                tempLook = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)ElementRect.__getDeepCopy(GlobalContext);
            }
            if (!object.ReferenceEquals(Data, Context.Visuelembase.Constants2.NullObject))
            {
                lineWidth = (float)Context.Visuelembase.gnk(Data, GlobalContext);
            }
            else
            {
                lineWidth = 1.5f;
            }
            if (isRectLink)
            {
                if (tempPoly.kind > 0)
                {
                    ret = container.AttachContent(tempPoly, this.ElementState, tempLook.Version, lineWidth, this.SliderSettings.Position == 5, GlobalContext);
                }
            }
            else
            {
                // With an empty point list, the default VisuRectangle created at the top is
                // returned.
                if (clkbrect.Count > 0)
                {
                    ret = pointSource.ComputeBoundsFrom(clkbrect, this.ElementState, tempLook.Version, lineWidth, this.SliderSettings.Position == 5, GlobalContext);
                }
            }
            return ret;
        }
        //END_METHOD GetCompleteSurroundingRect



        public virtual short StartYOfBar(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            short orectheight = (short)0;
            short valueposheight = (short)0;
            CurrentPoints = Context.Visuelembase.GetPointsBoundingRegion(ScreenPolygon, GlobalContext);
            orectheight = (short)(CurrentPoints.Items[3].Y - CurrentPoints.Items[0].Y);
            // Example: Items 0 and 3 at Y 40 and 120 give a height of 80, and CenterY 50 gives 40
            // + 40 = 80. The division truncates as in StartXOfBar.
            valueposheight = (short)(orectheight * BarSettings.CenterY / 100);
            ret = (short)(CurrentPoints.Items[0].Y + valueposheight);
            return ret;
        }


        /// <summary>
        /// With a positive limit value, the element is drawn twice, into buffer 0 with the first
        /// color set and buffer 1 with the alternate set. CursorPosition and both flags are saved
        /// before the two passes and restored afterwards, so the visible state is not changed.
        /// </summary>
        public virtual bool TryApplyMotion(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme tempDraw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme(GlobalContext);
            bool tbool = false;
            bool tbool2 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme tempList = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme tempList2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            long listnameui = 0L;
            ret = false;
            if (!object.ReferenceEquals(LimitInfo.Reference, Context.Visuelembase.Constants2.NullObject))
            {
                // A negative limit is clamped to 0, and 0 skips the dual drawing.
                listnameui = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(System.Math.Max((short)0, this.LimitInfo.Reference.CurrentValue)) & 4294967295L);
                // dle receives the clamped value and the paint buffer whenever a Reference exists,
                // even when the value is 0.
                Data.GlobalData.ChartMath.dle(listnameui, Data.PaintBuffer, GlobalContext);
            }
            if (listnameui > 0L)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme par1 = tempList;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme par2 = tempList2;
                // jlt receives CounterValue and ToggleInfo along with the two schemes, and both
                // schemes are copied afterwards for the two passes.
                Context.Visuelembase.jlt(CounterValue, ToggleInfo, par1, par2, GlobalContext);
                tempList = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)par1.__getDeepCopy(GlobalContext);
                tempList2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)par2.__getDeepCopy(GlobalContext);
                tempDraw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme)this.CursorPosition.__getDeepCopy(GlobalContext);
                tbool = ToggleActive;
                tbool2 = ValueChanged;
                Data.GlobalData.ChartMath.dlf(0, Data.PaintBuffer, GlobalContext);
                // ApplyCursorValue writes into CursorPosition and both flags, which is why they
                // were saved just above.
                ApplyCursorValue(tempList, false, GlobalContext);
                DrawContent(GlobalContext);
                Data.GlobalData.ChartMath.dlf(1, Data.PaintBuffer, GlobalContext);
                ApplyCursorValue(tempList2, true, GlobalContext);
                DrawContent(GlobalContext);
                // Restoring uses another copy, so tempDraw is not shared with the element
                // afterwards.
                CursorPosition = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OutlinedColorScheme)tempDraw.__getDeepCopy(GlobalContext);
                ToggleActive = tbool;
                ValueChanged = tbool2;
                ret = true;
            }
            return ret;
        }



        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase pInput = InputHandler;
            bool bDrawProtectedTextAnyway = false;
            // Events from the two listed sources go straight to the input handler, even while the
            // element is toggled.
            if (!object.ReferenceEquals(InputHandler, Context.Visuelembase.Constants2.NullObject) && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == Context.Visuelembase.Constants2.InputSource | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == Context.Cmpvisuhandler.EventKind.DialogClosed))
            {
                // The handler's answer is returned directly, and neither Toggle nor ElementIndex
                // is checked on this path.
                ret = InputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, ElementIndex, GlobalContext);
                return ret;
            }
            if (!Toggle.IsEnabled)
            {
                if (!object.ReferenceEquals(pInput, Context.Visuelembase.Constants2.NullObject))
                {
                    if (ElementIndex >= 0)
                    {
                        // The handler still receives the event. An ali answer additionally lets
                        // the default handling below run, and its result then replaces ret. With a
                        // handler and a negative ElementIndex, nothing runs and false is returned.
                        bDrawProtectedTextAnyway = pInput.GetElementInfo(Data, this, ElementIndex, GlobalContext) == Context.Visuinputs.Fg.ali;
                        ret = pInput.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, Data, this, ElementIndex, GlobalContext);
                    }
                }
                if (object.ReferenceEquals(pInput, Context.Visuelembase.Constants2.NullObject) | bDrawProtectedTextAnyway)
                {
                    // The default handling applies only in state 0 with ValueA 0, either when no
                    // input handler exists or when the handler reports ali.
                    if (ElementState == 0 & ElementRect.ValueA == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(0))
                    {
                        ret = Context.Visuelembase.DefaultHandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
                    }
                }
            }
            return ret;
        }
        //END_METHOD HandleInput


        public virtual bool RefreshPointsFromAction(long flags, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool ret = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape pl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
            short i = (short)0;
            if (this.ReverseDirection & !object.ReferenceEquals(ActiveData, Context.Visuelembase.Constants2.NullObject))
            {
                // The reversed transform polygon is written into ScratchPoints for pl.kind points,
                // each float coordinate converted with REAL_TO_INT. The loop assumes ScratchPoints
                // already holds at least that many points.
                Context.Visuelembase.ReversePolygon(ActiveData.GetTransformCopy(GlobalContext), pl, GlobalContext);
                i = (short)0;
                for (; !(((int)i) > ((int)(pl.kind - (short)1))); ++i)
                {
                    ScratchPoints.Points[(int)i].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)pl.vertices[(int)i].X);
                    ScratchPoints.Points[(int)i].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)pl.vertices[(int)i].Y);
                }
            }
            else
            {
                Context.Visuelembase.CopyPointList(ScreenPolygon, ScratchPoints, GlobalContext);
            }
            // The fill result is returned, and Paint draws the content only when it is true.
            ret = Data.GlobalData.ChartMath.DrawPolygonFill(ScratchPoints, Data, ElementRect.Version, GlobalContext);
            return ret;
        }



        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ret = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 pInput = InputHandler;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint tempBArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            // A focus query is answered directly from Toggle.IsFocused.
            if (Context.Visuelembase.InfoCodeSet.ToggleState == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo)
            {
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 4294967295L);
                ret = Context.Visuelembase.InfoCodeSet.AccessRead;
                return ret;
            }
            var param1 = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(ElementIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Reference4 = tempBArea;
            // Toggle's enabled and focus flags, the input handler and tempBArea all go to
            // HandleElementInfo.
            var param3 = Context.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info), Toggle.IsEnabled, Toggle.IsFocused, pInput, this, param1, Reference4, GlobalContext);
            // HandleElementInfo may assign the element index, so the value it writes back is kept.
            ElementIndex = param1.value;
            ret = param3;
            return ret;
        }



        /// <summary>
        /// colors is copied, so the caller's scheme is not modified. The toggle and change flags
        /// are updated only while the value range is active.
        /// </summary>
        public virtual void ApplyCursorValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, bool alternate, IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
            CursorPosition.PrimaryColor = colors.PrimaryColor & 4294967295L;
            CursorPosition.SecondaryColor = colors.SecondaryColor & 4294967295L;
            // IsFilled records which of the two TryApplyMotion passes is active, and jkt receives
            // it when text is laid out.
            CursorPosition.IsFilled = alternate;
            if (this.IsValueRangeActive(GlobalContext))
            {
                if (alternate)
                {
                    this.ToggleActive = true;
                }
                else
                {
                    this.ToggleActive = false;
                }
                if (!(CursorPosition.SecondaryColor == CounterValue.NormalColors.SecondaryColor))
                {
                    ValueChanged = true;
                }
                else
                {
                    ValueChanged = false;
                }
            }
        }



        /// <summary>
        /// Combines the checksums of every present animation object, the texts, the base state and
        /// finally the error code. Any change in these triggers a repaint in GetUpdateRects. Each
        /// step is masked to 32 bits to match the per-client stored value.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext Context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long ret = 0L;
            long tempChecksum = 0L;
            if (!object.ReferenceEquals(RotateAnimation, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, RotateAnimation.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(ToggleInfo, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, ToggleInfo.Checksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(PolygonAnimation, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, PolygonAnimation.ComputeValue(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(DigitalInfo, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, DigitalInfo.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(ChangeFlags, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, ChangeFlags.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(RangeInfo, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, RangeInfo.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            if (!object.ReferenceEquals(TooltipElement, Context.Visuelembase.Constants2.NullObject))
            {
                ret = Context.Visuelembase.VisuFctAddChecksum(ret, TooltipElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            // The texts checksum is always added, even while ActionInfo is null.
            tempChecksum = (long)((Context.Visuelembase.GetTextsChecksum(ActionInfo, TextState, GlobalContext) & 4294967295L));
            ret = Context.Visuelembase.VisuFctAddChecksum(ret, tempChecksum, GlobalContext) & 4294967295L;
            ret = (long)((Context.Visuelembase.FinishUpdateCounter(ret, this, GlobalContext) & 4294967295L));
            // ErrorCode is added last, so setting or clearing an error changes the checksum and
            // triggers a repaint in GetUpdateRects.
            ret = (long)((Context.Visuelembase.VisuFctAddChecksum(ret, this.ErrorCode, GlobalContext)));
            return ret;
        }

    }
}
