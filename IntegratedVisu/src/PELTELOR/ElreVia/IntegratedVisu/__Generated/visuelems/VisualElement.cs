/*
 * Defines a rectangle-style element with an optional caption that is configured from a hashtable
 * of numeric keys and then updated, redrawn and hit-tested each cycle. Configuration takes three
 * steps: CreateMultipleUsageInstances and CreateAnimationInstances create the optional sub-objects
 * that the keys present call for, and SetValuesGeneric then writes the values into them. Update
 * turns the configured layout, colours and texts into PlacementInfo, LastValue, ElementState and
 * CurrentRect, and applies the dynamic sub-objects on top. GetUpdateCounter folds all of that into
 * a 32-bit checksum, which GetUpdateRects compares with the stored one to decide what to
 * invalidate. Paint draws through DrawElement, and HandleInput and ElementInfo share ElementIndex
 * with the input handler.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    

using System;
using System.Text;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;


using PELTELOR.ElreVia.VisuGenerated;

using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;


/// <summary>
/// Holds both the configured values, which SetValuesGeneric writes, and the derived drawing state,
/// which Update rebuilds from them. Several members return a bool that is always false. Their real
/// effect shows in fields or in the objects passed to them.
/// </summary>
public class VisualElement : StatefulVisualElement, IElementLayoutHandler, IVisualElementStaticIEC, IPositionHandler, IModelProvider, IValueProvider, IVisuStateManager, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess, IDeeplyCloneable
    {
        /// <summary>
        /// Resolved caption and hint. Update copies TextData's caption and hint into it on every
        /// call. GetText, GetTooltip, DrawElement and the text checksum then read them from here
        /// and not from TextData.
        /// </summary>
        public ElementTexts ElementState;
        /// <summary>
        /// Set from ValueSet.IsDirty in Update, or from the filled argument of ApplyPosition while
        /// dynamic values are in use. Together with ValueChanged it decides whether DrawElement and
        /// GetSurfaceFlags take their colours from LastValue or from DynamicData.
        /// </summary>
        public bool ClientDataChanged;
        public bool ValueChanged;
        /// <summary>
        /// True while the base layout and colours must be copied again. Update consumes it, and
        /// every dynamic block in Update sets it again, so it is true once more after each cycle in
        /// which one of those blocks ran.
        /// </summary>
        public bool NeedsInit;
        /// <summary>
        /// Written only by SetStaticState and __MOVE. While it is true, GetUpdateRects reports
        /// nothing and Update skips the choice block and the dynamic blocks.
        /// </summary>
        public bool IsStatic;
        /// <summary>
        /// Set by Initialize. While it is true and a text handler exists, GetUpdateCounter does not
        /// compute a fresh resolved-text checksum.
        /// </summary>
        public bool RequiresTextCheck;
        public bool IsDisabled;
        public bool IsLocked;
        public bool IsSelected;
        public GeometryTransform ItemLayout;
        /// <summary>
        /// Index shared with the input handler. ElementInfo writes back whatever index
        /// HandleElementInfo returns, and HandleInput and ShouldRedraw check it against zero before
        /// they ask the handler about the element.
        /// </summary>
        public int ElementIndex;
        /// <summary>
        /// Offsets set by SetPosition2. ComputeBounds adds them only on its exact-size protocol
        /// branch. On older protocols they are stored but have no effect on the outline.
        /// </summary>
        public short OffsetX;
        public short OffsetY;
        /// <summary>
        /// Shape selector. Modes 0 and 1 use the region hit test and mode 2 the ellipse test in
        /// ContainsPoint. Mode 1 also makes DrawElement fetch a gap from GetDisplayValue, and only
        /// mode 0 can be reported opaque by GetSurfaceFlags.
        /// </summary>
        public short DisplayMode;
        /// <summary>
        /// X and Y give the first corner and Extra1 and Extra2 the size used by ComputeBounds.
        /// Extra3 goes to RotateRegion, GetPlacementRect and jla, and it must be a multiple of 90
        /// for GetSurfaceFlags to report the opaque flag.
        /// </summary>
        public ShapePoint GeometryData;
        /// <summary>
        /// Lower picks the gap source in GetDisplayValue. Upper is used only when Lower is 2.
        /// </summary>
        public RangeLimits ValueSource;
        /// <summary>
        /// Pivot passed to RotateRegion, SlideAnimation.TransformPoints, ApplyTextMargins and
        /// GetPlacementRect. SetVisuHandle stores a copy and GetVisuState returns a copy, so no
        /// outside code holds this object through those methods.
        /// </summary>
        public cmpvisuhandler.VisuPoint AnchorPoint;
        /// <summary>
        /// Configured colours. NormalColors is copied into LastValue while NeedsInit is set and is
        /// the base that ValueChanged is compared against. AlarmColors is handed to
        /// ValueSet.ApplyChange in Update.
        /// </summary>
        public StyleSet ValueSnapshot;
        public bool UsesDynamicValues;
        /// <summary>
        /// Colours, centre and gradient values that DrawElement and GetSurfaceFlags use only while
        /// UsesDynamicValues is true.
        /// </summary>
        public GradientData DynamicData;
        /// <summary>
        /// Mode, Step and Position are copied into PlacementInfo.Version, ValueA and ValueB while
        /// NeedsInit is set. CreateBoundingRect and GetCompleteSurroundingRect also read Mode and
        /// Position directly.
        /// </summary>
        public ScaleState LayoutMetrics;
        /// <summary>
        /// Label and HintText are passed to jkf on every Update together with ResourceText. Label
        /// also goes to bcm when the dirty branch of DrawElement draws the caption.
        /// </summary>
        public char [] Label;
        public char [] HintText;
        public visuelembase.ElementTexts TextData;
        /// <summary>
        /// Text style that jkt merges with RangeInfo and LastValue.IsFilled whenever ProcessText,
        /// GetTextProperties or DrawElement needs the effective style. None of those methods writes
        /// to it.
        /// </summary>
        public TextStyle BoundsInfo;
        /// <summary>
        /// Optional dynamic parts, each null until CreateAnimationInstances sees one of its keys.
        /// Their mere presence makes SetStaticState report a non-static element, and their
        /// checksums then count in GetUpdateCounter.
        /// </summary>
        public ElementTransform SlideAnimation;
        public RotationHandles FadeAnimation;
        public TextVariableElement EventHandler;
        public DynamicTexts ResourceText;
        public RecordSlot RangeInfo;
        public ElementShape ValueSet;
        /// <summary>
        /// The holder always exists after __init, but ProcessDragging draws its two-layer form only
        /// when its Reference exists and holds a positive value.
        /// </summary>
        public ElementReferenceHolder DataSelector;
        public ChangeTrackedRecord ScrollState;
        public DualElement ChoiceState;
        /// <summary>
        /// Optional handler for input and element-info queries. __MOVE shares it rather than
        /// copying it, and SetValuesGeneric can set it directly as an object.
        /// </summary>
        public VisuFbInputBase InputHandler;
        public bool IsRequested;
        /// <summary>
        /// Outline points of the element. RefreshState rebuilds it, the slide and fade animations
        /// change it in Update, and its first four items feed the checksum. Items 0 and 2 also form
        /// the fallback line in PushPositions.
        /// </summary>
        public ChildSlots CurrentRect;
        /// <summary>
        /// Colours and filled state last applied. Update, ValueSet.ApplyChange and ApplyPosition
        /// write it, and DrawElement, GetSurfaceFlags and the text-style merge read it. The colours
        /// written in this class are masked to 32 bits.
        /// </summary>
        public OutlinedColorScheme LastValue;
        /// <summary>
        /// Look of the element. Version serves as the line width in several places. ValueA and
        /// ValueB must both be zero for the opaque flag, and ValueA must be zero for the default
        /// input handler to run.
        /// </summary>
        public ElementLook PlacementInfo;
        
        /// <summary>
        /// Neither __init nor __MOVE touches ErrorCode or ErrorText. Activate therefore does not
        /// clear an error, and a deep copy starts without the source's error code. A nonzero code
        /// makes GetTooltip return error text and is added to the update checksum.
        /// </summary>
        protected long ErrorCode = 0;
        /// <summary>
        /// Text that Paint passes to DrawErrorFrame. It keeps its value until SetErrorText is
        /// called, because SetErrorState does not change it.
        /// </summary>
        protected string ErrorText = "???";

        /// <summary>
        /// The base constructor runs first. Activate then fully reinitialises the fields declared
        /// here.
        /// </summary>
        public VisualElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
            // Activate is virtual, so a subclass that overrides it has its override run here,
            // before the subclass's own constructor body.
            Activate(false, false, GlobalContext);
        }
        

        /// <summary>
        /// Establishes the defaults. NeedsInit starts true, so the first Update copies layout and
        /// colour data into PlacementInfo and LastValue. ElementIndex starts at -1, which the input
        /// paths treat as not yet assigned.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base fields are reset first, so the fields of this class are built on a fully
            // initialised base.
            base.__init(GlobalContext);
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
            
            ElementState = new ElementTexts(GlobalContext);
            ClientDataChanged = false;
            ValueChanged = false;
            NeedsInit = true;
            IsStatic = false;
            RequiresTextCheck = false;
            IsDisabled = false;
            IsLocked = false;
            IsSelected = false;
            ItemLayout = null;
            ElementIndex = -1;
            OffsetX = 0;
            OffsetY = 0;
            DisplayMode = 0;
            GeometryData = new ShapePoint(GlobalContext);
            ValueSource = new RangeLimits(GlobalContext);
            AnchorPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            ValueSnapshot = new StyleSet(GlobalContext);
            UsesDynamicValues = false;
            DynamicData = new GradientData(GlobalContext);
            LayoutMetrics = new ScaleState(GlobalContext);
            TextData = new visuelembase.ElementTexts(GlobalContext);
            // Taken by reference from Commands.Texts instead of being created, unlike the other
            // containers set here.
            BoundsInfo = __globalcontext.Visuelembase.Commands.Texts;
            // Each of these stays null until CreateAnimationInstances creates it. Update,
            // GetUpdateCounter and SetStaticState test it against Constants2.NullObject before
            // use.
            SlideAnimation = null;
            FadeAnimation = null;
            EventHandler = null;
            ResourceText = null;
            RangeInfo = null;
            ValueSet = null;
            // DataSelector is created here, unlike the other optional parts, but only as an empty
            // holder. The Reference inside it is created by CreateAnimationInstances.
            DataSelector = new ElementReferenceHolder(GlobalContext);
            ScrollState = null;
            ChoiceState = null;
            InputHandler = null;
            IsRequested = false;
            // Empty outline. It gets real points only when RefreshState runs, which the first
            // Update does because NeedsInit starts true.
            CurrentRect = new ChildSlots(GlobalContext);
            LastValue = new OutlinedColorScheme(GlobalContext);
            PlacementInfo = new ElementLook(GlobalContext);
        }
        /// <summary>
        /// The constructor already runs __init. __MOVE then overwrites the fresh fields with the
        /// source's state.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
            
            VisualElement retVal = new VisualElement(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }
        
        /// <summary>
        /// Returns the same deep copy as __getDeepCopy, offered through the clone interface.
        /// </summary>
        public object Clone(IGlobalContext GlobalContext)
        {
            return __getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Mixed copy. Value-type containers such as ElementState, geometry, colours and
        /// CurrentRect are deep-copied. Data, Visualisation, Owner, BoundsInfo, the animations,
        /// EventHandler, ResourceText, RangeInfo, ValueSet, ScrollState, ChoiceState, InputHandler
        /// and the char arrays Label and HintText are shared with the source, so changing them
        /// through a clone also changes the original.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            
            // The cast throws when obj is not a VisualElement. It happens before any field is
            // copied, so a failed move leaves this element unchanged.
            VisualElement source = (VisualElement)obj;

			Data = source.Data;
			Visualisation = source.Visualisation;
			Owner = source.Owner;
			// Toggle belongs to the base class and is deep-copied, so the enabled and focused
			// state of the copy changes independently of the source.
			Toggle = (ElementFlags2) source.Toggle.__getDeepCopy(GlobalContext);
			ElementState = (ElementTexts) source.ElementState.__getDeepCopy(GlobalContext);
			ClientDataChanged = source.ClientDataChanged;
			ValueChanged = source.ValueChanged;
			NeedsInit = source.NeedsInit;
			IsStatic = source.IsStatic;
			RequiresTextCheck = source.RequiresTextCheck;
			IsDisabled = source.IsDisabled;
			IsLocked = source.IsLocked;
			IsSelected = source.IsSelected;
			// ItemLayout is shared with the source, so PushRectUpdate on a copy reads the same
			// transform object.
			ItemLayout = source.ItemLayout;
			// ElementIndex is copied as it is, so a copy starts bound to the same handler index as
			// its source.
			ElementIndex = source.ElementIndex;
			OffsetX = source.OffsetX;
			OffsetY = source.OffsetY;
			DisplayMode = source.DisplayMode;
			GeometryData = (ShapePoint) source.GeometryData.__getDeepCopy(GlobalContext);
			ValueSource = (RangeLimits) source.ValueSource.__getDeepCopy(GlobalContext);
			AnchorPoint = (cmpvisuhandler.VisuPoint) source.AnchorPoint.__getDeepCopy(GlobalContext);
			ValueSnapshot = (StyleSet) source.ValueSnapshot.__getDeepCopy(GlobalContext);
			UsesDynamicValues = source.UsesDynamicValues;
			DynamicData = (GradientData) source.DynamicData.__getDeepCopy(GlobalContext);
			LayoutMetrics = (ScaleState) source.LayoutMetrics.__getDeepCopy(GlobalContext);
			Label = source.Label;
			HintText = source.HintText;
			TextData = (visuelembase.ElementTexts) source.TextData.__getDeepCopy(GlobalContext);
			BoundsInfo = source.BoundsInfo;
			SlideAnimation = source.SlideAnimation;
			FadeAnimation = source.FadeAnimation;
			EventHandler = source.EventHandler;
			ResourceText = source.ResourceText;
			RangeInfo = source.RangeInfo;
			ValueSet = source.ValueSet;
			DataSelector = (ElementReferenceHolder) source.DataSelector.__getDeepCopy(GlobalContext);
			ScrollState = source.ScrollState;
			ChoiceState = source.ChoiceState;
			InputHandler = source.InputHandler;
			IsRequested = source.IsRequested;
			CurrentRect = (ChildSlots) source.CurrentRect.__getDeepCopy(GlobalContext);
			LastValue = (OutlinedColorScheme) source.LastValue.__getDeepCopy(GlobalContext);
			PlacementInfo = (ElementLook) source.PlacementInfo.__getDeepCopy(GlobalContext);

			return;
        }
        /// <summary>
        /// Applies configuration values from a hashtable keyed by boxed long ids. Each key present
        /// writes one field or sub-object member, and absent keys leave their field unchanged, so
        /// two calls with different tables merge both. Derived state is not refreshed here: layout
        /// and colours reach PlacementInfo, LastValue and CurrentRect only through the next Update
        /// or RefreshState.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // Each key below has its own try/catch. A value that fails to parse, cast or convert
            // skips only that one field and leaves it unchanged, and the remaining keys are still
            // applied.
            object id = null;
            object val = null;
            try {

                // Keys are looked up as boxed long values. A table filled with int keys of the
                // same number would not match, because a boxed int never equals a boxed long.
                id = 564465120L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        // A string that does not parse as a short is ignored and the field keeps
				        // its old value. A non-string number outside -32768..32767 makes Convert
				        // throw, which is also swallowed, so 40000 leaves the field unchanged
				        // instead of wrapping.
				        if (val is string && short.TryParse((string)val, out value))
				            DisplayMode = value;
				        else if (!(val is string))
				            DisplayMode = System.Convert.ToInt16(val);
				    } catch {}
				}
                // Geometry keys change only GeometryData. CurrentRect follows at the next
                // RefreshState, which Update runs while NeedsInit is set and SetPosition2 runs at
                // once. Extra1 and Extra2 act as the size in ComputeBounds.
                id = 1649127785L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            GeometryData.X = value;
				        else if (!(val is string))
				            GeometryData.X = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 357335551L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            GeometryData.Y = value;
				        else if (!(val is string))
				            GeometryData.Y = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2422045748L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            GeometryData.Extra1 = value;
				        else if (!(val is string))
				            GeometryData.Extra1 = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2134141914L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            GeometryData.Extra2 = value;
				        else if (!(val is string))
				            GeometryData.Extra2 = System.Convert.ToInt16(val);
				    } catch {}
				}
                // Extra3 is the value handed to RotateRegion. A value such as 45 also stops
                // GetSurfaceFlags from reporting the opaque flag, because 45 % 90 is 45 and not 0.
                id = 3719097617L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            GeometryData.Extra3 = value;
				        else if (!(val is string))
				            GeometryData.Extra3 = System.Convert.ToInt16(val);
				    } catch {}
				}
                // Lower chooses how GetDisplayValue derives the gap, so setting Upper alone has no
                // effect unless Lower is 2.
                id = 1225741287L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            ValueSource.Lower = value;
				        else if (!(val is string))
				            ValueSource.Lower = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1869484343L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            ValueSource.Upper = value;
				        else if (!(val is string))
				            ValueSource.Upper = System.Convert.ToInt16(val);
				    } catch {}
				}
                // SetVisuHandle replaces the same AnchorPoint object, so whichever of the two runs
                // last decides the pivot.
                id = 550940142L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            AnchorPoint.X = value;
				        else if (!(val is string))
				            AnchorPoint.X = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1473355128L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            AnchorPoint.Y = value;
				        else if (!(val is string))
				            AnchorPoint.Y = System.Convert.ToInt16(val);
				    } catch {}
				}
                // long.TryParse accepts values beyond 32 bits, but Update masks NormalColors to 32
                // bits when it copies them into LastValue. For example 0x1FF0000FF ends up there
                // as 0xFF0000FF.
                id = 494569607L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSnapshot.NormalColors.PrimaryColor = value;
				        else if (!(val is string))
				            ValueSnapshot.NormalColors.PrimaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 2812299069L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSnapshot.NormalColors.SecondaryColor = value;
				        else if (!(val is string))
				            ValueSnapshot.NormalColors.SecondaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                // AlarmColors is read in Update, where it goes to ValueSet.ApplyChange with
                // LastValue, and in ProcessDragging, where the whole ValueSnapshot goes to jlt.
                id = 135947015L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSnapshot.AlarmColors.PrimaryColor = value;
				        else if (!(val is string))
				            ValueSnapshot.AlarmColors.PrimaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 493260384L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSnapshot.AlarmColors.SecondaryColor = value;
				        else if (!(val is string))
				            ValueSnapshot.AlarmColors.SecondaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 1375557818L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        // Bool keys accept only real bool values. A string such as "true" or a
				        // number such as 1 is silently ignored.
				        if (val is bool)
				            UsesDynamicValues = (bool)val;
				    } catch {}
				}
                // DynamicData keys take effect only while UsesDynamicValues is true. Otherwise
                // DrawElement and GetSurfaceFlags never read them.
                id = 1353889518L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            DynamicData.Color1 = value;
				        else if (!(val is string))
				            DynamicData.Color1 = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 3384534868L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            DynamicData.Color2 = value;
				        else if (!(val is string))
				            DynamicData.Color2 = System.Convert.ToInt64(val);
				    } catch {}
				}
                // ahw is passed to coo in DrawElement without any further change.
                id = 3594283532L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.ahw = value;
				        else if (!(val is string))
				            DynamicData.ahw = System.Convert.ToInt16(val);
				    } catch {}
				}
                // CenterX and CenterY become the point that DrawElement passes to coo on the
                // dynamic path.
                id = 1050875856L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.CenterX = value;
				        else if (!(val is string))
				            DynamicData.CenterX = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1235494726L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.CenterY = value;
				        else if (!(val is string))
				            DynamicData.CenterY = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 3583066966L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.GradientType = value;
				        else if (!(val is string))
				            DynamicData.GradientType = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1486727708L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.UseTwoColors = value;
				        else if (!(val is string))
				            DynamicData.UseTwoColors = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 4079216929L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DynamicData.Brightness = value;
				        else if (!(val is string))
				            DynamicData.Brightness = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 3940554153L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            DynamicData.BrightColor = value;
				        else if (!(val is string))
				            DynamicData.BrightColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                // Mode, Step and Position reach PlacementInfo only while NeedsInit is set in
                // Update. Position 5 also turns off the padding in CreateBoundingRect, and Mode
                // stands in for PlacementInfo.Version there when no ScrollState exists.
                id = 2678395525L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            LayoutMetrics.Mode = value;
				        else if (!(val is string))
				            LayoutMetrics.Mode = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1782330054L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            LayoutMetrics.Step = value;
				        else if (!(val is string))
				            LayoutMetrics.Step = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2827249010L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            LayoutMetrics.Position = value;
				        else if (!(val is string))
				            LayoutMetrics.Position = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 823443203L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        // The cast throws for any non-string value, and that exception is
				        // swallowed. A null value reaches the conversion helper unchanged.
				        Label = __IecString.__toCharArray((string)val);
				    } catch {}
				}
                id = 3438453433L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        HintText = __IecString.__toCharArray((string)val);
				    } catch {}
				}
                // Initialize and SetStaticState apply Hk to TextData.Caption only when they run. A
                // caption set after those calls changes neither RequiresTextCheck nor IsStatic
                // until they run again.
                id = 390574330L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        TextData.Caption = __IecString.__toCharArray((string)val);
				    } catch {}
				}
                // The new hint reaches ElementState.Hint, and through it the tooltip, only at the
                // next Update.
                id = 571893170L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        TextData.Hint = __IecString.__toCharArray((string)val);
				    } catch {}
				}
                // BoundsInfo starts out as the object shared through Ct.zj.
                // CreateMultipleUsageInstances must run before these keys, so the writes go to a
                // fresh instance of this element and do not change the shared one.
                id = 2340015797L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            BoundsInfo.Style = value;
				        else if (!(val is string))
				            BoundsInfo.Style = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2565699834L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            BoundsInfo.Size = value;
				        else if (!(val is string))
				            BoundsInfo.Size = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 4134387352L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            BoundsInfo.Alignment = value;
				        else if (!(val is string))
				            BoundsInfo.Alignment = System.Convert.ToInt16(val);
				    } catch {}
				}
                // The FaceName value must be a string. The cast throws for anything else, that
                // exception is swallowed, and FaceName keeps its old value.
                id = 1603690730L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        BoundsInfo.Font.FaceName = new __IecString((string)val);
				    } catch {}
				}
                id = 4253639993L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            BoundsInfo.Font.Height = value;
				        else if (!(val is string))
				            BoundsInfo.Font.Height = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2729990903L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            BoundsInfo.Font.Style = value;
				        else if (!(val is string))
				            BoundsInfo.Font.Style = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 1213979116L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            BoundsInfo.Font.Weight = value;
				        else if (!(val is string))
				            BoundsInfo.Font.Weight = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 3488306084L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            BoundsInfo.Font.Color = value;
				        else if (!(val is string))
				            BoundsInfo.Font.Color = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 663104332L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            BoundsInfo.Color = value;
				        else if (!(val is string))
				            BoundsInfo.Color = System.Convert.ToInt64(val);
				    } catch {}
				}
                // This and the following SlideAnimation, FadeAnimation, EventHandler,
                // ResourceText, RangeInfo, ValueSet, ScrollState and ChoiceState keys write into
                // objects that __init leaves null. CreateAnimationInstances must run on the same
                // table first. Otherwise each write throws NullReferenceException inside its own
                // catch and is lost without notice.
                id = 3560616238L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            SlideAnimation.Effect.Movement.X = value;
				        else if (!(val is string))
				            SlideAnimation.Effect.Movement.X = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2738717112L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            SlideAnimation.Effect.Movement.Y = value;
				        else if (!(val is string))
				            SlideAnimation.Effect.Movement.Y = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2277200375L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            SlideAnimation.Effect.Rotation = value;
				        else if (!(val is string))
				            SlideAnimation.Effect.Rotation = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1097714728L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            SlideAnimation.Effect.Scale = value;
				        else if (!(val is string))
				            SlideAnimation.Effect.Scale = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2858320360L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            SlideAnimation.Effect.InteriorRotation = value;
				        else if (!(val is string))
				            SlideAnimation.Effect.InteriorRotation = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 3528305787L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            FadeAnimation.StartHandle.X = value;
				        else if (!(val is string))
				            FadeAnimation.StartHandle.X = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2773130477L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            FadeAnimation.StartHandle.Y = value;
				        else if (!(val is string))
				            FadeAnimation.StartHandle.Y = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 874137650L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            FadeAnimation.EndHandle.X = value;
				        else if (!(val is string))
				            FadeAnimation.EndHandle.X = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1126004900L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            FadeAnimation.EndHandle.Y = value;
				        else if (!(val is string))
				            FadeAnimation.EndHandle.Y = System.Convert.ToInt16(val);
				    } catch {}
				}
                // Setting a text or tooltip variable, or a text list name, also binds the handler
                // to this element and clears IsRegistered, so the new binding is registered again
                // later.
                id = 2477733581L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        EventHandler.VarText = (string)val;
				        EventHandler.OwningElement = this;
				        EventHandler.IsRegistered = false;
				    } catch {}
				}
                // The conversion strings do not reset IsRegistered. Only the variable and
                // list-name keys do that.
                id = 2477733598L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        EventHandler.TextConversion = (string)val;
				    } catch {}
				}
                id = 4168582468L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        EventHandler.VarTooltip = (string)val;
				        EventHandler.OwningElement = this;
				        EventHandler.IsRegistered = false;
				    } catch {}
				}
                id = 4168582485L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        EventHandler.TooltipConversion = (string)val;
				    } catch {}
				}
                // TypeCode is an int, so strings go through int.TryParse, and a number outside the
                // int range makes Convert.ToInt32 throw and is skipped.
                id = 2589246937L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            EventHandler.TypeCode = value;
				        else if (!(val is string))
				            EventHandler.TypeCode = System.Convert.ToInt32(val);
				    } catch {}
				}
                id = 2852968045L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        EventHandler.TextListName = (string)val;
				        EventHandler.OwningElement = this;
				        EventHandler.IsRegistered = false;
				    } catch {}
				}
                // ResourceText strings are wrapped in __IecString. ResourceText goes to jkf in
                // Update, so new texts show up in ElementState after the next Update.
                id = 2114174855L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        ResourceText.Text = new __IecString((string)val);
				    } catch {}
				}
                id = 3774423699L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        ResourceText.BoolTextFalse = new __IecString((string)val);
				    } catch {}
				}
                id = 1759708742L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        ResourceText.AltText = new __IecString((string)val);
				    } catch {}
				}
                id = 1965383614L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            ResourceText.TextIndex = value;
				        else if (!(val is string))
				            ResourceText.TextIndex = System.Convert.ToInt32(val);
				    } catch {}
				}
                // RangeInfo feeds jkt, which merges it with BoundsInfo into the effective text
                // style, and its checksum is part of GetUpdateCounter.
                id = 3913753950L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        RangeInfo.Source.FaceName = new __IecString((string)val);
				    } catch {}
				}
                id = 2073431371L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            RangeInfo.Source.Height = value;
				        else if (!(val is string))
				            RangeInfo.Source.Height = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 1845689383L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            RangeInfo.Source.Style = value;
				        else if (!(val is string))
				            RangeInfo.Source.Style = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 4141274772L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            RangeInfo.Source.Weight = value;
				        else if (!(val is string))
				            RangeInfo.Source.Weight = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 55702900L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            RangeInfo.Source.Color = value;
				        else if (!(val is string))
				            RangeInfo.Source.Color = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 303799588L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            RangeInfo.ColorValue = value;
				        else if (!(val is string))
				            RangeInfo.ColorValue = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 3718999670L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            RangeInfo.RawBits = value;
				        else if (!(val is string))
				            RangeInfo.RawBits = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 518523764L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            RangeInfo.ChangeFlags = value;
				        else if (!(val is string))
				            RangeInfo.ChangeFlags = System.Convert.ToInt32(val);
				    } catch {}
				}
                // ValueSet.IsDirty decides ClientDataChanged on each Update in which ValueSet
                // exists and the element is neither static nor enabled.
                id = 1999528970L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            ValueSet.IsDirty = (bool)val;
				    } catch {}
				}
                id = 3450524324L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSet.Source.Primary.PrimaryColor = value;
				        else if (!(val is string))
				            ValueSet.Source.Primary.PrimaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 401380312L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSet.Source.Primary.SecondaryColor = value;
				        else if (!(val is string))
				            ValueSet.Source.Primary.SecondaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 3092690914L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSet.Source.Secondary.PrimaryColor = value;
				        else if (!(val is string))
				            ValueSet.Source.Secondary.PrimaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 2167032090L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ValueSet.Source.Secondary.SecondaryColor = value;
				        else if (!(val is string))
				            ValueSet.Source.Secondary.SecondaryColor = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 2801311658L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            ValueSet.ChangeFlags = value;
				        else if (!(val is string))
				            ValueSet.ChangeFlags = System.Convert.ToInt32(val);
				    } catch {}
				}
                // DataSelector itself always exists after __init, but its Reference is created
                // only when CreateAnimationInstances sees this key.
                id = 3796103138L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            DataSelector.Reference.CurrentValue = value;
				        else if (!(val is string))
				            DataSelector.Reference.CurrentValue = System.Convert.ToInt16(val);
				    } catch {}
				}
                // Before calling Commit, Update sets ScrollState.Previous to the element's
                // PlacementInfo, and afterwards copies Previous back. The Current values written
                // here are what ScrollState holds alongside it.
                id = 1271844420L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            ScrollState.Current.Version = value;
				        else if (!(val is string))
				            ScrollState.Current.Version = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 2257300284L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ScrollState.Current.ValueA = value;
				        else if (!(val is string))
				            ScrollState.Current.ValueA = System.Convert.ToInt64(val);
				    } catch {}
				}
                id = 4110469609L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        long value;
				        if (val is string && long.TryParse((string)val, out value))
				            ScrollState.Current.ValueB = value;
				        else if (!(val is string))
				            ScrollState.Current.ValueB = System.Convert.ToInt64(val);
				    } catch {}
				}
                // These two keys are read but assigned nowhere. Their presence in the table
                // matters only because CreateAnimationInstances creates ScrollState for them.
                id = 1417691004L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
					} catch {}
				}
                id = 1395034673L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
					} catch {}
				}
                id = 1357845152L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        short value;
				        if (val is string && short.TryParse((string)val, out value))
				            ScrollState.Current.DefaultFlags = value;
				        else if (!(val is string))
				            ScrollState.Current.DefaultFlags = System.Convert.ToInt16(val);
				    } catch {}
				}
                id = 3812933378L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            ScrollState.ChangeFlags = value;
				        else if (!(val is string))
				            ScrollState.ChangeFlags = System.Convert.ToInt32(val);
				    } catch {}
				}
                // ChoiceState goes to jkn in every non-static Update, and its checksum counts in
                // GetUpdateCounter.
                id = 2880254039L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            ChoiceState.Source.IsEnabled = (bool)val;
				    } catch {}
				}
                id = 2496894244L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            ChoiceState.Source.IsFocused = (bool)val;
				    } catch {}
				}
                id = 2032199554L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            ChoiceState.Source.IsVisible = (bool)val;
				    } catch {}
				}
                id = 684573748L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            ChoiceState.Source.IsLocked = (bool)val;
				    } catch {}
				}
                id = 1992176533L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        int value;
				        if (val is string && int.TryParse((string)val, out value))
				            ChoiceState.ChangeMask = value;
				        else if (!(val is string))
				            ChoiceState.ChangeMask = System.Convert.ToInt32(val);
				    } catch {}
				}
                // A value that is not a VisuFbInputBase throws on the cast and leaves InputHandler
                // unchanged.
                id = 2831247615L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        InputHandler = (VisuFbInputBase)val;
				    } catch {}
				}
                id = 3781684080L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            IsRequested = (bool)val;
				    } catch {}
				}
                // IsDisabled is passed to jla in DrawElement. jla gives the text flags that are
                // used when a text margin applies.
                id = 3093038170L;
				if (values.ContainsKey(id)) {
					try {
				        val = values[id];
				        if (val is bool)
				            IsDisabled = (bool)val;
				    } catch {}
				}
                // This key sets the same field as the one above and is processed later, so when
                // both are present this value wins.
                id = 9223372036854775793L;
                if (values.ContainsKey(id)) {
                    try {
				        val = values[id];
                        InputHandler = (VisuFbInputBase)val;
                    } catch {}
                }
            }
            catch(Exception ex) 
            {
                // Only failures outside the per-key handlers land here, such as a null table. The
                // message names the last key tried and its raw value, so a broken entry can be
                // traced to one field.
                Console.WriteLine("Invalid assignment: id = " + id + ", value = " + val);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates the optional sub-objects for every key group present in the table. Several keys
        /// map to the same object, so with more than one key present the object is replaced by a
        /// new one each time and only the last instance survives. Run this before SetValuesGeneric,
        /// never after, or the values just written are discarded.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            // Tests the same key ids as SetValuesGeneric but creates objects instead of assigning
            // values. The whole sequence shares one try block.
            object id = null;
            try{
                // Each object created here starts from its own constructor defaults, so any member
                // not named by a key in the table keeps that default. For example, a table with
                // only the movement X key yields a SlideAnimation whose other values are defaults.
                id = 3560616238L;
		        if (values.ContainsKey(id)) {
                    SlideAnimation = new ElementTransform(GlobalContext);
                }
                id = 2738717112L;
		        if (values.ContainsKey(id)) {
                    SlideAnimation = new ElementTransform(GlobalContext);
                }
                id = 2277200375L;
		        if (values.ContainsKey(id)) {
                    SlideAnimation = new ElementTransform(GlobalContext);
                }
                id = 1097714728L;
		        if (values.ContainsKey(id)) {
                    SlideAnimation = new ElementTransform(GlobalContext);
                }
                id = 2858320360L;
		        if (values.ContainsKey(id)) {
                    SlideAnimation = new ElementTransform(GlobalContext);
                }
                id = 3528305787L;
		        if (values.ContainsKey(id)) {
                    FadeAnimation = new RotationHandles(GlobalContext);
                }
                id = 2773130477L;
		        if (values.ContainsKey(id)) {
                    FadeAnimation = new RotationHandles(GlobalContext);
                }
                id = 874137650L;
		        if (values.ContainsKey(id)) {
                    FadeAnimation = new RotationHandles(GlobalContext);
                }
                id = 1126004900L;
		        if (values.ContainsKey(id)) {
                    FadeAnimation = new RotationHandles(GlobalContext);
                }
                id = 2477733581L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                // Some of these keys only trigger creation here and are never assigned in
                // SetValuesGeneric.
                id = 3079812980L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 4168582468L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 356777407L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 2029024410L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 1154294896L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 2589246937L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 2852968045L;
		        if (values.ContainsKey(id)) {
                    EventHandler = new TextVariableElement(GlobalContext);
                }
                id = 2114174855L;
		        if (values.ContainsKey(id)) {
                    ResourceText = new DynamicTexts(GlobalContext);
                }
                id = 3774423699L;
		        if (values.ContainsKey(id)) {
                    ResourceText = new DynamicTexts(GlobalContext);
                }
                id = 1759708742L;
		        if (values.ContainsKey(id)) {
                    ResourceText = new DynamicTexts(GlobalContext);
                }
                id = 1965383614L;
		        if (values.ContainsKey(id)) {
                    ResourceText = new DynamicTexts(GlobalContext);
                }
                id = 3913753950L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 2073431371L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 1845689383L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 4141274772L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 55702900L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 303799588L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 3718999670L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 518523764L;
		        if (values.ContainsKey(id)) {
                    RangeInfo = new RecordSlot(GlobalContext);
                }
                id = 1999528970L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 3450524324L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 401380312L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 3092690914L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 2167032090L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 2801311658L;
		        if (values.ContainsKey(id)) {
                    ValueSet = new ElementShape(GlobalContext);
                }
                id = 3796103138L;
		        if (values.ContainsKey(id)) {
                    // Only the Reference inside DataSelector is replaced. The holder from __init
                    // stays the same object.
                    DataSelector.Reference = new ShortPairState(GlobalContext);
                }
                id = 1271844420L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 2257300284L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 4110469609L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 1417691004L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 1395034673L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 1357845152L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 3812933378L;
		        if (values.ContainsKey(id)) {
                    ScrollState = new ChangeTrackedRecord(GlobalContext);
                }
                id = 2880254039L;
		        if (values.ContainsKey(id)) {
                    // Creating ChoiceState makes Update call jkn on every non-static cycle, even
                    // when no ChoiceState key is later given a value.
                    ChoiceState = new DualElement(GlobalContext);
                }
                id = 2496894244L;
		        if (values.ContainsKey(id)) {
                    ChoiceState = new DualElement(GlobalContext);
                }
                id = 2032199554L;
		        if (values.ContainsKey(id)) {
                    ChoiceState = new DualElement(GlobalContext);
                }
                id = 684573748L;
		        if (values.ContainsKey(id)) {
                    ChoiceState = new DualElement(GlobalContext);
                }
                id = 1992176533L;
		        if (values.ContainsKey(id)) {
                    ChoiceState = new DualElement(GlobalContext);
                }
            }
            catch(Exception ex) 
            {
                // A failure stops creation for the remaining keys, and the objects not yet created
                // stay null.
                Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Gives this element its own TextStyle whenever any text-style key is present. Without
        /// one, BoundsInfo stays the shared instance from __init.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext) {
            // Follows the same single-try pattern as CreateAnimationInstances. Each text-style key
            // replaces BoundsInfo with a fresh TextStyle and discards any values written into the
            // previous one.
            object id = null;
            try{
                id = 2340015797L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 2565699834L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 4134387352L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 1603690730L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 4253639993L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 2729990903L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 1213979116L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 3488306084L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
                id = 663104332L;
		        if (values.ContainsKey(id)) {
                    BoundsInfo = new TextStyle(GlobalContext);
                }
            }
            catch(Exception ex) {
                Console.WriteLine(ex.StackTrace);
            }
        }
        public void SetErrorState(long dwError)
        {
            // Only stores the code, and the effects appear in later calls. GetTooltip returns the
            // converted error text for any nonzero code, GetUpdateCounter mixes the code into its
            // result, and Paint draws ErrorText while bit 31 is clear. Passing 0 removes all three
            // effects.
            ErrorCode = dwError;
        }
        
        public void SetErrorText(string stError)
        {
            // Stored as it is, without a copy or a check. Paint hands it to DrawErrorFrame
            // unchanged.
            ErrorText = stError;
        }
        
        /// <summary>
        /// Runs __init, which resets every field to its default. The constructor calls this, so any
        /// later call to Activate also discards all values assigned so far.
        /// </summary>
        public override bool Activate(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
        {
            // retainFlag and copyFlag are ignored, so a retain or copy activation resets the
            // element just like a plain one.
            __init(GlobalContext);
             
            bool retVal__ = false;
            return retVal__;
        }
        /// <summary>
        /// Reports the area to redraw only when the element is not static, the index is accepted,
        /// and the change checksum differs from the one stored for this index. The stored checksum
        /// is updated after reporting, so an unchanged element reports nothing on the next call.
        /// </summary>
        public override bool GetUpdateRects(short index, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            // The result is reported through the canvas calls, pRInst.Flags and pRInst.Bounds. The
            // returned value stays false on every path.
            bool retVal__ = false;
            visuelembase.VisuElement2 pRInst;
            VisuRectangle RectElement = new VisuRectangle(GlobalContext);
            VisuRectangle IntersectRect = new VisuRectangle(GlobalContext);
            bool dirtyRectNeeded = false;
            long checksum;
            ChildSlots cpVisuElem = new ChildSlots(GlobalContext);
            PointQuad dummyBBox = new PointQuad(GlobalContext);
            bool bDoubleBuffered = false;
            short precision = 0;
            
            // A static element skips the whole method, so its stored checksum and bounds stay as
            // they were.
            if (!IsStatic) {
                // A rejected index returns before the checksum is computed. The stored checksum
                // for that index stays unchanged, so the change is still pending on a later call.
                if (!__globalcontext.Visuelembase.IsUpdateRequired((short)(index), __globalcontext.Visuelembase.Commands.Counter, GlobalContext)) {
                    return retVal__;
                }
                
                
                // Checksums are kept to the low 32 bits here and when stored below, so the
                // comparison is never thrown off by upper bits.
                checksum = GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
                // index selects the per-element record in Data.Info.Items. It is used directly as
                // an int, so a negative or too large index throws at this point.
                pRInst = Data.Info.Items[(int)((int)index)];
                if (checksum != pRInst.Flags) {
                    
                    // When the handler yields an intersect rectangle, the reported area is cut to
                    // it further down.
                    if (Data.GlobalData.ChartMath.DrawElementHandle(IntersectRect, GlobalContext)) {
                        dirtyRectNeeded = true;
                    }

                    // bDoubleBuffered is set just before it is tested. The region branch therefore
                    // always runs, and RectElement always comes from the offset region of
                    // CurrentRect.
                    bDoubleBuffered = true;
                    //SYS: Double buffer rendering --> create virtual rectangle
                    if (bDoubleBuffered) {
                        cpVisuElem = Data.GlobalData.ChartMath.GetRegionOffset(CurrentRect, GlobalContext);
                        RectElement = __globalcontext.Visuelembase.RegionToRect(cpVisuElem, GlobalContext);
                    }
                    
                    // InflateByOutlineWidth returns its precision through a ShortWrapper. The
                    // value is copied back and later used to grow the previous rectangle before it
                    // is invalidated.
                    ShortWrapper __lw_var_precision = new ShortWrapper(precision);
                    __globalcontext.Visuelembase.InflateByOutlineWidth(RectElement, Data.InputData.Animation, PlacementInfo.Version, this, __lw_var_precision, GlobalContext);
                    precision = __lw_var_precision.value;

                    VisuRectangle ON = RectElement;
                    ChildSlots ON0 = cpVisuElem;
                    __globalcontext.Visuelembase.IncludeRegionInRect(1, ON, ON0, GlobalContext);
                    
                    // In display mode 2 with a line width above 1, the rectangle is grown further
                    // by the call below.
                    if (DisplayMode == 2 & PlacementInfo.Version > 1) {
                        __globalcontext.Visuelembase.DeflateRect(RectElement, 0, 0, -1, -1, GlobalContext);
                    }
                    
                    if (dirtyRectNeeded) {
                        RectElement = __globalcontext.Visuelembase.IntersectRects(RectElement, IntersectRect, GlobalContext);
                    }
                    // GetSurfaceFlags is evaluated each time a rectangle is reported, so the flags
                    // passed along reflect the element's colours and geometry at that moment.
                    Data.GlobalData.Canvas.cdu(RectElement, GetSurfaceFlags(GlobalContext), GlobalContext);
                    // The checksum is stored only after the rectangle has been passed to the
                    // canvas. An unchanged checksum on the next call skips the whole block, so one
                    // change produces one report.
                    pRInst.Flags = (long)(checksum) & 0xFFFFFFFF;
                    
                    //the cpVisuElem needs to be copied in the rectangle 
                    //such that the (last) rectangle (of the previous run (of this function (of this element))) can be invalidated in the method after GetDirtyRects has been called
                    if (!(pRInst.Bounds == __globalcontext.Visuelembase.Constants2.NullObject)) {
                        VisuRectangle ON1 = pRInst.Bounds;
                        VisuRectangle ON2 = RectElement;
                        bool bREq = __globalcontext.Visuelembase.RectsEqual(ON1, ON2, GlobalContext);
                        // The previous rectangle is invalidated only when it differs from the new
                        // one. When the element has not moved, the report above already covers the
                        // same area.
                        if (!bREq) {
                            // The stored rectangle is grown by precision in place before
                            // invalidation. It is replaced right afterwards, so the growth never
                            // carries over.
                            __globalcontext.Visuelembase.InflateRect(pRInst.Bounds, precision, GlobalContext);
                            Data.GlobalData.Canvas.Invalidate(pRInst.Bounds, GlobalContext);
                            
                        }
                        // A copy is stored, so later changes to RectElement cannot alter the
                        // rectangle kept for the next call.
                        pRInst.Bounds = ((VisuRectangle)(RectElement.__getDeepCopy(GlobalContext)));
                    }
                }
            }
            return retVal__;
        }
        /// <summary>
        /// Combines the checksums of every sub-object that exists into one 32-bit value. Any change
        /// in animation, colour set, scroll, choice, range, text handler, resolved text, the
        /// element's region or error code changes the result and triggers a redraw in GetUpdateRects.
        /// </summary>
        public override long GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            // Starts at 0, and each part is folded in through VisuFctAddChecksum in a fixed order,
            // with the running value masked to 32 bits after each step.
            long retVal__ = 0;
            long tmpChecksum = 0;
            // Sub-objects that were never created add nothing. An element with none of them still
            // depends on the text checksum, CurrentRect, FinishUpdateCounter and ErrorCode.
            if (!(SlideAnimation == __globalcontext.Visuelembase.Constants2.NullObject)) {
                tmpChecksum = (long)(SlideAnimation.GetChecksum(GlobalContext)) & 0xFFFFFFFF;
                
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, tmpChecksum, GlobalContext) & 0xFFFFFFFF;
            }
            if (!(FadeAnimation == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, FadeAnimation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (!(ValueSet == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, ValueSet.Checksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (!(ScrollState == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, ScrollState.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (!(ChoiceState == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, ChoiceState.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (!(RangeInfo == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, RangeInfo.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            if (!(EventHandler == __globalcontext.Visuelembase.Constants2.NullObject)) {
                retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, EventHandler.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
            }
            // The resolved text checksum is computed when the text check is not required or no
            // text handler exists.
            if (!RequiresTextCheck | (EventHandler == __globalcontext.Visuelembase.Constants2.NullObject)) {
                tmpChecksum = __globalcontext.Visuelembase.GetTextsChecksum(ResourceText, ElementState, GlobalContext) & 0xFFFFFFFF;
            }
            retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, tmpChecksum, GlobalContext) & 0xFFFFFFFF;
            // CurrentRect.Items goes to lae with a count of 4, so the outline points take part in
            // the counter, and a change of outline alone triggers a redraw.
            retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, __globalcontext.Visuelembase.lae(CurrentRect.Items, 4, GlobalContext), GlobalContext) & 0xFFFFFFFF;
            
            retVal__ = __globalcontext.Visuelembase.FinishUpdateCounter(retVal__, this, GlobalContext) & 0xFFFFFFFF;
            
            //error code can also have changed
            retVal__ = __globalcontext.Visuelembase.VisuFctAddChecksum(retVal__, ErrorCode, GlobalContext);
            return retVal__;
        }
        
        /// <summary>
        /// Hit test on the current outline. Modes 0 and 1 use one test and mode 2 another. Any
        /// other display mode never reports a hit. The point is copied first so the caller's point
        /// is not changed.
        /// </summary>
        public override bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            point = ((cmpvisuhandler.VisuPoint)(((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext)));
            bool retVal__ = false;
            ChildSlots cpVisuElem = new ChildSlots(GlobalContext);
                
            // Both branches test against the region returned by GetRegionOffset, not against the
            // raw CurrentRect. The two mode tests use the non-short-circuit |, so both comparisons
            // are evaluated.
            if ((DisplayMode == 0 | DisplayMode == 1)) {
                cpVisuElem = Data.GlobalData.ChartMath.GetRegionOffset(CurrentRect, GlobalContext);
                retVal__ = __globalcontext.Visuelembase.IsPointInRegion(((cmpvisuhandler.VisuPoint)point), cpVisuElem, GlobalContext);
            } else if (DisplayMode == 2) {
                cpVisuElem = Data.GlobalData.ChartMath.GetRegionOffset(CurrentRect, GlobalContext);
                retVal__ = __globalcontext.Visuelembase.IsPointInEllipse(((cmpvisuhandler.VisuPoint)point), cpVisuElem, GlobalContext);
            }
            
            return retVal__;
        }
        
        public virtual bool SetActive(bool active, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            IsDisabled = active;
            return retVal__;
        }

        /// <summary>
        /// The element is static only when no dynamic sub-object exists and the caption text does
        /// not pass the Hk check. A static element skips update rectangles and dynamic state
        /// handling.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            // All nine presence tests are joined with the non-short-circuit |, so each is
            // evaluated. DataSelector is judged by its Reference alone, because the holder itself
            // always exists after __init.
            if (!(SlideAnimation == __globalcontext.Visuelembase.Constants2.NullObject) | !(ValueSet == __globalcontext.Visuelembase.Constants2.NullObject) | !(ScrollState == __globalcontext.Visuelembase.Constants2.NullObject) | !(FadeAnimation == __globalcontext.Visuelembase.Constants2.NullObject) | !(ChoiceState == __globalcontext.Visuelembase.Constants2.NullObject) | !(EventHandler == __globalcontext.Visuelembase.Constants2.NullObject) | !(RangeInfo == __globalcontext.Visuelembase.Constants2.NullObject) | !(DataSelector.Reference == __globalcontext.Visuelembase.Constants2.NullObject) | !(ResourceText == __globalcontext.Visuelembase.Constants2.NullObject)) {
                IsStatic = false;
            } else {
                IsStatic = true;
            }
            if (IsStatic & __globalcontext.Visuelembase.Hk(TextData.Caption, GlobalContext)) {
                IsStatic = false;
            }
            // The result is the stored IsStatic, so callers may read either one.
            retVal__ = IsStatic;
            return retVal__;
        }
        
        /// <summary>
        /// Per-cycle state update. The caption and hint are refreshed from TextData on every call.
        /// Layout and colours are copied into PlacementInfo and LastValue only while NeedsInit is
        /// set.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            
            bool callInit = false;
            PointQuad BoundingBoxRecorder = new PointQuad(GlobalContext);
            long hlp = 0;
            
            // Caption and hint are copied by reference from TextData, so ElementState shares those
            // arrays until one side is assigned a new array.
            ElementState.Caption = TextData.Caption;
            ElementState.Hint = TextData.Hint;

	        if (NeedsInit) {
		        PlacementInfo.Version = LayoutMetrics.Mode;
		        // Step and Position are widened to long and masked to 32 bits. A Step of -1 is
		        // therefore stored in ValueA as 0xFFFFFFFF and counts as nonzero for
		        // GetSurfaceFlags and HandleInput.
		        PlacementInfo.ValueA = ((long)(LayoutMetrics.Step) & 0xFFFFFFFF);
		        PlacementInfo.ValueB = ((long)(LayoutMetrics.Position) & 0xFFFFFFFF);
				        
		        // Colours are stored as unsigned 32-bit values. For example, -1 becomes
		        // 0xFFFFFFFF.
		        LastValue.SecondaryColor = ((long)(ValueSnapshot.NormalColors.SecondaryColor) & 0xFFFFFFFF);
		        LastValue.PrimaryColor = ((long)(ValueSnapshot.NormalColors.PrimaryColor) & 0xFFFFFFFF);
		
		        RefreshState(GlobalContext);

                // Cleared only after RefreshState, so the geometry is rebuilt with the new layout
                // values.
                NeedsInit = false;
	        }
	        
			//Update the resolved text
            __globalcontext.Visuelembase.jkf(ElementState, ResourceText, Label, HintText, Visualisation, GlobalContext);
	        
			//get resolved accessor
			if (!IsStatic) {
				// jkn runs whenever ChoiceState exists and the element is not static, even while
				// Toggle.IsEnabled is set. The blocks below run only while it is clear.
				if (!(ChoiceState == __globalcontext.Visuelembase.Constants2.NullObject)) {
					ElementFlags2 ON = Toggle;
					__globalcontext.Visuelems.jkn(this, InputHandler, ElementIndex, Data, ChoiceState, ON, GlobalContext);
				}
				
				// Each dynamic block sets NeedsInit again. The next Update therefore copies the
				// base layout and colours afresh before the dynamic values are applied on top, so
				// effects never stack from cycle to cycle.
				if (!Toggle.IsEnabled) {
                    if (!(ScrollState == __globalcontext.Visuelembase.Constants2.NullObject)) {
                        // Previous refers to the element's own PlacementInfo object while Commit
                        // runs, not to a copy of it.
                        ScrollState.Previous = PlacementInfo;
                        ScrollState.Commit(GlobalContext);
                        // A copy is taken back so PlacementInfo does not stay the same object as
                        // ScrollState.Previous.
                        PlacementInfo = ((ElementLook)(ScrollState.Previous.__getDeepCopy(GlobalContext)));
                        NeedsInit = true;
                    }

                    if (!(ValueSet == __globalcontext.Visuelembase.Constants2.NullObject)) {
                                            
                        if (hlp == 0) {
                            OutlinedColorScheme ON2 = LastValue;
                            // ApplyChange receives the alarm colours and LastValue. The checks
                            // that follow compare LastValue afterwards with the configured base
                            // colours.
                            ValueSet.ApplyChange(ValueSnapshot.AlarmColors, ON2, GlobalContext);
                        }
                        
                        if (ValueSet.IsDirty) {
                            ClientDataChanged = true;
                        } else {
                            ClientDataChanged = false;
                        }
                        // ValueChanged tracks whether the applied secondary colour differs from
                        // the configured base colour. DrawElement and GetSurfaceFlags use it to
                        // choose the colour source.
                        if (!(LastValue.SecondaryColor == ValueSnapshot.NormalColors.SecondaryColor)) {
                            ValueChanged = true;
                        } else {
                            ValueChanged = false;
                        }
                        NeedsInit = true;
                    }	

                    // The slide transform runs before the fade refresh, so FadeAnimation receives
                    // CurrentRect after TransformPoints has been given its points.
                    if (!(SlideAnimation == __globalcontext.Visuelembase.Constants2.NullObject)) {
						SlideAnimation.Effect.InteriorRotation = SlideAnimation.Effect.InteriorRotation;
                        callInit = true;
                        if (callInit) {
                            SlideAnimation.TransformPoints(4, CurrentRect.Items, AnchorPoint, GlobalContext);
                        }
                        SlideAnimation.Effect.InteriorRotation = SlideAnimation.Effect.InteriorRotation;
                        NeedsInit = true;
                    }
                    if (!(FadeAnimation == __globalcontext.Visuelembase.Constants2.NullObject)) {
                        // The animation works on CurrentRect and its result is copied back, so
                        // CurrentRect does not share its object with the animation.
                        FadeAnimation.Geometry = CurrentRect;
                        FadeAnimation.Refresh(GlobalContext);
                        CurrentRect = ((ChildSlots)(FadeAnimation.Geometry.__getDeepCopy(GlobalContext)));
                        NeedsInit = true;
                    }
					
				}
			}
	        
            return retVal__;
        }

        /// <summary>
        /// When an error code is set, the error text replaces the normal tooltip.
        /// </summary>
        public override char [] GetTooltip(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            char [] retVal__ = null;
            // FormatTooltip runs even when an error code then replaces its result.
            retVal__ = __globalcontext.Visuelembase.FormatTooltip(EventHandler, ElementState.Hint, GlobalContext);
            if (ErrorCode != 0) {
                retVal__ = __globalcontext.Visuelembase.Visu_FctGetErrorTextConverted(ErrorCode, GlobalContext);
            }
            return retVal__;
        }
        public virtual cmpvisuhandler.VisuPoint GetVisuState(IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint i_dereferenced = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint retVal__8 = new cmpvisuhandler.VisuPoint(GlobalContext);
            
			// Two copies are made, so the returned point shares nothing with AnchorPoint and the
			// caller may change it freely.
			i_dereferenced = ((cmpvisuhandler.VisuPoint)(AnchorPoint.__getDeepCopy(GlobalContext)));
			retVal__8 = ((cmpvisuhandler.VisuPoint)(i_dereferenced.__getDeepCopy(GlobalContext)));
			return retVal__8;
        }
        public override void Deactivate(IGlobalContext GlobalContext)
        {
            return;
        }
        /// <summary>
        /// Colours and look are copied first so the caller's objects are not changed. The effective
        /// text style merges BoundsInfo with RangeInfo and the filled state.
        /// </summary>
        public virtual bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short offset, short mode, long flags, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            colors = ((FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            look = ((ElementLook)(look.__getDeepCopy(GlobalContext)));
            bool retVal__ = false;
            TextStyle DispValue = new TextStyle(GlobalContext);
            TextStyle DispValue_ = new TextStyle(GlobalContext);
            // DispValue_ is made to refer to DispValue, so jkt fills the DispValue that is passed
            // to PaintRectangleElement. The second TextStyle created above is discarded.
            DispValue_ = DispValue;
            __globalcontext.Visuelembase.jkt(BoundsInfo, RangeInfo, LastValue.IsFilled, DispValue_, GlobalContext);
            
            // CurrentRect and Toggle are passed without copying, unlike colors and look, so
            // PaintRectangleElement receives the element's own objects.
            ChildSlots cpVisuElem = CurrentRect;
            ElementFlags2 ON0 = Toggle;
            // GetDisplayValue runs on each call, so with ValueSource.Lower at 0 the style setting
            // is read again every time.
            bool ON = __globalcontext.Visuelembase.PaintRectangleElement(((VisualElementState)(state)), ((FilledColorScheme)(colors)), ((ElementLook)(look)), (short)(offset), (short)(mode), (long)(flags), GetDisplayValue(GlobalContext), DisplayMode, ElementState, DispValue, EventHandler, Data, cpVisuElem, ON0, GlobalContext);
            
            retVal__ = ON;
            return retVal__;
        }
        public virtual bool SetVisuHandle(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            // The point is copied on entry and copied again into AnchorPoint, so later changes to
            // the caller's point never move the pivot. The new pivot takes effect at the next
            // RefreshState.
            point = ((cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
            bool retVal__ = false;
            AnchorPoint = ((cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
            return retVal__;
        }
        public virtual bool HasPendingEvent(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            FilledColorScheme dwSafeStyle__ = new FilledColorScheme(GlobalContext);
            bool IsStaticElement = false;
            return retVal__;
        }

        public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            // Stored by reference after a cast to ClientData2. The cast throws for any other
            // implementation and leaves Data unchanged. Data supplies PaintBuffer, ChartMath and
            // Canvas for all drawing in this class.
            Data = ((ClientData2)clientData);
            return retVal__;
        }
        public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState state, VisualElementState previousState, long param1, long param2, short[] indices, IVisualElementIEC element, short x, short y, short mode, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            long retVal__ = 0;
            // The caller's element comes first and this element last in the call, and the result
            // is masked to 32 bits.
            retVal__ = __globalcontext.Visuelembase.LeafFocusSearchStep(((ClientData2)clientData), ((VisualElementState)state), ((VisualElementState)previousState), (long)(param1), ((short[])indices), ((IVisualElementIEC)element), (short)(x), (short)(y), (short)(mode), this, GlobalContext) & 0xFFFFFFFF;
            return retVal__;
        }
        public virtual GeometryTransform GetElementState(IGlobalContext GlobalContext)
        {
            GeometryTransform retVal__ = null;
            GeometryTransform iSize_dereferenced = null;
            
			retVal__ = ((GeometryTransform)(iSize_dereferenced));
			return retVal__;
        }
        public virtual void ProcessRequest(RenderTarget target, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            ControlState VisuFctNotifyAccessPath = new ControlState(GlobalContext);
            return;
        }
        public override IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            IVisuStructClientData retVal__ = null;
            // Returns the stored object itself, not a copy.
            retVal__ = ((IVisuStructClientData)Data);
            return retVal__;
        }
        
        /// <summary>
        /// Adds half the line width, rounded up, as right and bottom padding. For example, width 3
        /// gives (3+1)/2 = 2, and width 0 is raised to 1 and gives 1. No padding is added when agx
        /// is 5 or the element is locked.
        /// </summary>
        public virtual ControlState CreateBoundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            ControlState VisuFctGetCompleteRect = new ControlState(GlobalContext);
            short rounding = 0;
            ElementLook TextStyle = new ElementLook(GlobalContext);
            // Starts from the complete surrounding rectangle and adds padding only in Right and
            // Bottom.
            VisuFctGetCompleteRect.Handler = ((VisuRectangle)(GetCompleteSurroundingRect(GlobalContext)));
            TextStyle.Version = LayoutMetrics.Mode;
            if (!(ScrollState == __globalcontext.Visuelembase.Constants2.NullObject)) {
                // With a ScrollState, the width comes from the current PlacementInfo instead of
                // LayoutMetrics.Mode, so width changes that Update applies through ScrollState
                // also change the padding.
                TextStyle = ((ElementLook)(PlacementInfo.__getDeepCopy(GlobalContext)));
            }
            if ((LayoutMetrics.Position != 5 & !GetLockState(GlobalContext))) {
                // Max guards small and negative widths. A width of -4 gives (1+1)/2 = 1, and a
                // width of 6 gives (6+1)/2 = 3 by integer division.
                rounding = (short)((System.Math.Max(((short)(1)), (short)(TextStyle.Version)) + 1) / 2);
                VisuFctGetCompleteRect.Right = ((short)(rounding));
                VisuFctGetCompleteRect.Bottom = ((short)(rounding));
            }
            return VisuFctGetCompleteRect;
        }

        public override bool Paint(long flags, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            VisuElement2 pRInst = null;
            
            // Flag 4 asks for a background repaint without clearing. This element ignores it and
            // paints nothing.
            if ((flags & 4) != 0) {
                //we ignore the request to repaint the background without clearing it before
                return retVal__;
            }
            
            // PaintsInThisPass decides from the flags and IsStatic whether this pass draws the
            // element. Enabled elements and elements that fail CanPaint are not drawn, but they
            // still get the error frame below.
            if (__globalcontext.Visuelembase.PaintsInThisPass(flags, IsStatic, GlobalContext)) {
                if (!Toggle.IsEnabled) {
                    if (CanPaint(flags, GlobalContext)) {
                        // true is returned once drawing is attempted, whatever DrawElement
                        // returns.
                        retVal__ = true;
                        DrawElement(GlobalContext);
                    }
                }
            }
            
            // Error text is drawn only for a nonzero code with bit 31 clear and only on a paint
            // pass with flag 2 set. For example, 0x80000001 is never drawn, but it still changes
            // the tooltip.
            if ((ErrorCode != 0) & (ErrorCode & 0x80000000) == 0 & (flags & 2) == 2) {
                __globalcontext.Visuelembase.DrawErrorFrame(Data, CurrentRect, ErrorText, GlobalContext);
            }
            
            return retVal__;
        }
        /// <summary>
        /// Rebuilds CurrentRect from the geometry and then applies the Extra3 value around
        /// AnchorPoint. SetPosition2 and the first Update both depend on this order.
        /// </summary>
        public virtual void RefreshState(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
            
            // ComputeBounds overwrites CurrentRect completely, so any animation result stored
            // there is gone until Update applies it again.
            ComputeBounds(CurrentRect, GlobalContext);
            __globalcontext.Visuelembase.RotateRegion(CurrentRect, GeometryData.Extra3, AnchorPoint, GlobalContext);
        }

        public override char[] GetText(IGlobalContext GlobalContext)
        {
            
            char[] retVal__ = null;
            // Returns the caption array itself, so a caller that writes into it changes
            // ElementState directly.
            retVal__ = ElementState.Caption;
            return retVal__;
        }
        
        public override bool GetTextProperties(IVisuStructFont font, LongWrapper style, LongWrapper flags, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            TextStyle DispValue = new TextStyle(GlobalContext);
            TextStyle DispValue_ = new TextStyle(GlobalContext);
            DispValue_ = DispValue;
            // The merged font is then moved into the caller's font object, which must be a
            // FontSettings or the cast throws.
            __globalcontext.Visuelembase.jkt(BoundsInfo, RangeInfo, LastValue.IsFilled, DispValue_, GlobalContext);
            ((FontSettings)(font)).__MOVE(DispValue.Font, GlobalContext);
            // Style and size flags are OR-ed into one 32-bit value. The flags argument is never
            // written.
            style.value = ((DispValue.Style | DispValue.Size) & 0xFFFFFFFF);
            return retVal__;
        }
        
        /// <summary>
        /// Draws the frame and then the caption. With dynamic values, the colours come from the
        /// last applied state when that state changed and from DynamicData otherwise.
        /// </summary>
        public virtual bool DrawElement(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            char[] s;
            ChildSlots wR = new ChildSlots(GlobalContext);
            short precision = 0;
            RenderTarget cb = null;
            FilledColorScheme dwSafeStyle__ = new FilledColorScheme(GlobalContext);
            long temp__ = 0;
            long temp__8 = 0;
            cmpvisuhandler.VisuPoint dwColor = new cmpvisuhandler.VisuPoint(GlobalContext);
            bool bAllowSubpixel = false;
            ChildSlots cpRect = new ChildSlots(GlobalContext);
            PointQuad dummyBBox = new PointQuad(GlobalContext);
            short gap = 0;
            short th = 0;
            TextStyle DispValue = new TextStyle(GlobalContext);
            short dwFormat = 0;
            short Offset = 0;
            short VerticalOffset = 0;
            short TextFlags = 0;



            int wordMinusOne = __ConversionFunctions.SINT_TO_WORD(-1);
            // Both outline paths and the caption draw into Data.PaintBuffer, so Data must be set
            // through SetClientData before painting.
            cb = Data.PaintBuffer;
            cpRect = ((ChildSlots)(CurrentRect.__getDeepCopy(GlobalContext)));

            // dwSafeStyle__, temp__ and temp__8 are filled only in this block. Without dynamic
            // values they keep their defaults and are never used, because the static path draws
            // with LastValue directly.
            if (UsesDynamicValues) {
                dwColor.X = (short)(DynamicData.CenterX);
                dwColor.Y = (short)(DynamicData.CenterY);

                if (ClientDataChanged | ValueChanged) {
                    // After a change, the last applied colours are used, and temp__ and temp__8
                    // both take the secondary colour as adjusted by AdjustBrightness with 220.
                    dwSafeStyle__ = ((FilledColorScheme)(LastValue.__getDeepCopy(GlobalContext)));
                    // The same colour transform with 220 is used in GetSurfaceFlags, so the
                    // opacity test matches what is drawn.
                    temp__ = __globalcontext.Visuelembase.AdjustBrightness(dwSafeStyle__.SecondaryColor, 220& 0xFF, GlobalContext) & 0xFFFFFFFF;
                    temp__8 = temp__ & 0xFFFFFFFF;
                } else {
                    // Without a change, SecondaryColor comes from Color1 and PrimaryColor from
                    // LastValue, while Color2 and BrightColor become the two extra colour
                    // arguments of coo.
                    dwSafeStyle__.SecondaryColor = ((long)(DynamicData.Color1) & 0xFFFFFFFF);
                    dwSafeStyle__.PrimaryColor = ((long)(LastValue.PrimaryColor) & 0xFFFFFFFF);
                    temp__ = DynamicData.Color2 & 0xFFFFFFFF;
                    temp__8 = DynamicData.BrightColor & 0xFFFFFFFF;
                }
            }
            // bAllowSubpixel is set true just before it is tested, so the outline is drawn on
            // every call that gets this far.
            bAllowSubpixel = true;
            if (DisplayMode == 1) {
                // gap stays 0 in every mode but 1, and the same value is passed twice to coj or
                // coo.
                gap = GetDisplayValue(GlobalContext);
            }
            if (bAllowSubpixel) {
                ChildSlots ON0 = CurrentRect;
                bool temp__45 = __globalcontext.Visuelembase.IsRegionDegenerate(ON0, GlobalContext);
                ChildSlots ON1 = CurrentRect;
                bool temp__46 = __globalcontext.Visuelembase.IsRegionEmptyOrInverted(ON1, GlobalContext);
                // When both checks hold for the outline, only a two-point line from corner 0 to
                // corner 2 is drawn, and the caption is skipped.
                if (temp__45 & temp__46) {
                    PushPositions(GlobalContext);
                    return retVal__;
                }
                if (!UsesDynamicValues) {
                    Data.GlobalData.ChartMath.coj(CurrentRect, (short)(DisplayMode), PlacementInfo, LastValue, true, Data, cb, true, (short)(gap), (short)(gap), GlobalContext);
                } else {
            		Data.GlobalData.ChartMath.coo(CurrentRect, (short)(DisplayMode), PlacementInfo, dwSafeStyle__, temp__, (short)(DynamicData.ahw), dwColor, (short)(DynamicData.GradientType), true, true, (short)(DynamicData.UseTwoColors), (short)(DynamicData.Brightness), temp__8, Data, Data.PaintBuffer, (short)(gap), (short)(gap), GlobalContext);
                }
                // wR is a copy of the outline, so the text margins applied below move only the
                // text area and never CurrentRect.
                wR = ((ChildSlots)(CurrentRect.__getDeepCopy(GlobalContext)));
            }
            // The caption is drawn only when its length is above zero.
            if (__globalcontext.Visuelembase.GetStringLength(ElementState.Caption, GlobalContext) > 0) {
                TextStyle tempArg_6 = new TextStyle(GlobalContext);
                // tempArg_6 refers to DispValue, so jkt fills the DispValue that the text calls
                // below read.
                tempArg_6 = DispValue;
                __globalcontext.Visuelembase.jkt(BoundsInfo, RangeInfo, LastValue.IsFilled, tempArg_6, GlobalContext);
                ShortWrapper PixelOffsetX = new ShortWrapper(Offset);
                ShortWrapper PixelOffsetY = new ShortWrapper(Offset);
                // GetTextMargins returns two values through ShortWrappers. Both start from Offset,
                // which is still 0 at this point.
                __globalcontext.Visuelembase.GetTextMargins(true, PixelOffsetX, PixelOffsetY, GlobalContext);
                Offset = PixelOffsetX.value;
                VerticalOffset = PixelOffsetY.value;
                // A text offset is applied only when the reported X or Y offset is positive.
                if ((Offset > 0 | VerticalOffset > 0)) {
                    TextFlags = __globalcontext.Visuelems.jla(IsDisabled, SlideAnimation, ItemLayout, GeometryData.Extra3, GlobalContext);
                    __globalcontext.Visuelembase.ApplyTextMargins(wR, DispValue, (short)(Offset), (short)(VerticalOffset), TextFlags, AnchorPoint, GlobalContext);
                }
                // With Commands.IsDirty set, bcm gets the raw Label and caption together with the
                // visualisation namespace. Otherwise the caption first goes through
                // GetPaintedCaption with the text handler and is then drawn with DrawCharText.
                if (__globalcontext.Visuelembase.Commands.IsDirty) {
                    Data.GlobalData.ChartMath.bcm(wR, DispValue.Font, new __IecString(Visualisation.GetNamespace(GlobalContext)), Label, ElementState.Caption, __globalcontext.Visuelembase.Commands.IsPaused, DispValue.Style | DispValue.Size | __globalcontext.Visuelembase.Constants2.biy | DispValue.Alignment, Data, cb, GlobalContext);
                } else {
                    ElementTexts ON2 = ElementState;
                    char [] TmpArg_ = __globalcontext.Visuelembase.GetPaintedCaption(EventHandler, Visualisation, ON2, GlobalContext);
                    s = TmpArg_;
                    Data.GlobalData.ChartMath.DrawCharText(wR, DispValue.Font, s, __globalcontext.Visuelembase.Commands.IsPaused, DispValue.Style | DispValue.Size | __globalcontext.Visuelembase.Constants2.biy | DispValue.Alignment, true, Data, cb, GlobalContext);
                }
            }
            return retVal__;
        }
        /// <summary>
        /// Marks the element for text checking once, when the caption text is set and passes Hk at
        /// initialisation.
        /// </summary>
        public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
            
            bool retVal__ = false;
            // Visualisation is stored for jkf, GetPaintedCaption and the namespace lookup in
            // DrawElement.
            Visualisation = visualisation;
            // RequiresTextCheck is only ever set here and never cleared, so it stays true across
            // later Initialize calls until __init resets it.
            if (!(TextData.Caption == __globalcontext.Visuelembase.Constants2.NullObject)) {
                if (__globalcontext.Visuelembase.Hk(TextData.Caption, GlobalContext)) {
                    RequiresTextCheck = true;
                }
            }
            return retVal__;
        }

        public virtual void SetRectangle(IRectangleHandler rectangle, IGlobalContext GlobalContext)
        {
            return;
        }
        /// <summary>
        /// Lower selects the source. A value of 2 takes Upper, 1 gives -1, and 0 reads a configured
        /// value with -1 as default. Any other value gives 0.
        /// </summary>
        public virtual short GetDisplayValue(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            short retVal__ = 0;
            short customGap = 0;
            if (ValueSource.Lower == 2) {
                customGap = ValueSource.Upper;
            } else {
                if (ValueSource.Lower == 1) {
                    customGap = -1;
                } else {
                    if (ValueSource.Lower == 0) {
                        // The style value is narrowed by DINT_TO_INT, and -1 is passed as the
                        // default argument of the lookup.
                        customGap = __ConversionFunctions.DINT_TO_INT(__globalcontext.Visuelembase.Commands.Style.GetDINT(__globalcontext.Visuelembase.StyleKeys.ElementRoundRectRadius.GetString(), -1, null, GlobalContext));
                    }
                }
            }
            retVal__ = customGap;
            return retVal__;
        }
        public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            IVisuStructSimpleRectangle retVal__ = new VisuRectangle(GlobalContext);
            // Uses CurrentRect as it is now, including any animation applied in the last Update,
            // whereas GetCompleteSurroundingRect starts from GeometryData.
            retVal__ = __globalcontext.Visuelembase.RegionToRect(CurrentRect, GlobalContext);
            return retVal__;
        }
        /// <summary>
        /// Reports the opaque flag only for a plain mode-0 element with no ValueA or ValueB, not
        /// enabled, line width up to 1, no slide animation, and Extra3 a multiple of 90, such as 0,
        /// 90 or -180. When bit 0 of the setting is set, both colours must also have the top byte
        /// 0xFF.
        /// </summary>
        public virtual long GetSurfaceFlags(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            long retVal__ = 0;
            FilledColorScheme dwSafeStyle__ = new FilledColorScheme(GlobalContext);
            bool bOpaque = false;
            // All seven conditions are joined with the non-short-circuit &, so every one is
            // evaluated. In C# the remainder keeps the dividend's sign, so -270 % 90 is 0 and
            // passes, while 45 % 90 is 45 and fails.
            if (DisplayMode == 0 & PlacementInfo.ValueA == __ConversionFunctions.DINT_TO_DWORD(0) & PlacementInfo.ValueB == __ConversionFunctions.DINT_TO_DWORD(0) & !Toggle.IsEnabled & GeometryData.Extra3 % 90 == 0 & PlacementInfo.Version <= 1 & SlideAnimation == __globalcontext.Visuelembase.Constants2.NullObject) {
                // Bit 0 of the setting read under FeatureFlagKey, with 0 as the default, decides
                // whether the colours are checked. The value is converted to UDINT before the
                // mask.
                bOpaque = !((__ConversionFunctions.DINT_TO_UDINT(__globalcontext.Visuelembase.Commands.SettingsManager.GetDintValue(__globalcontext.Visuelembase.VariableNames.FeatureFlagKey.GetString(), 0, GlobalContext)) & 1) == 0);
                if (bOpaque) {
                    if (UsesDynamicValues) {
                        if (ClientDataChanged | ValueChanged) {
                            dwSafeStyle__.PrimaryColor = ((long)(LastValue.PrimaryColor) & 0xFFFFFFFF);
                            dwSafeStyle__.SecondaryColor = __globalcontext.Visuelembase.AdjustBrightness(LastValue.SecondaryColor, 220& 0xFF, GlobalContext) & 0xFFFFFFFF;
                        } else {
                            dwSafeStyle__.SecondaryColor = ((long)(DynamicData.Color1) & 0xFFFFFFFF);
                            dwSafeStyle__.PrimaryColor = ((long)(DynamicData.Color2) & 0xFFFFFFFF);
                        }
                    } else {
                        // Without dynamic values, the colours in LastValue are tested as they are.
                        dwSafeStyle__ = ((FilledColorScheme)(LastValue.__getDeepCopy(GlobalContext)));
                    }
                    // The colours are masked unsigned values, so at least 0xFF000000 means the top
                    // byte is 0xFF. For example 0xFF336699 passes and 0x80FFFFFF fails, and both
                    // colours must pass.
                    if (dwSafeStyle__.SecondaryColor >= 0xFF000000 & dwSafeStyle__.PrimaryColor >= 0xFF000000) {
                        retVal__ = (retVal__ | __globalcontext.Visuelembase.Constants2.cea) & 0xFFFFFFFF;
                    }
                } else {
                    // With bit 0 clear, the flag is reported from the geometry conditions alone,
                    // without looking at any colour.
                    retVal__ = (retVal__ | __globalcontext.Visuelembase.Constants2.cea) & 0xFFFFFFFF;
                }
            }
            return retVal__;
        }
        /// <summary>
        /// Stores the offset and rebuilds the outline immediately. ComputeBounds uses the offsets
        /// only in its second branch.
        /// </summary>
        public virtual void SetPosition2(short x, short y, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
			OffsetX = ((short)(x));
			OffsetY = ((short)(y));
			// RefreshState runs at once, so the outline reflects the offsets before the next
			// Update. NeedsInit is left untouched.
			RefreshState(GlobalContext);
        }
        public virtual short GetValue(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            short retVal__ = 0;
            // Returns the current width from PlacementInfo, which Update may have replaced through
            // ScrollState.
            retVal__ = PlacementInfo.Version;
            return retVal__;
        }
        /// <summary>
        /// Draws a two-point line between points 0 and 2 of ItemLayout. ItemLayout is null after
        /// __init, so it must be assigned before this is called.
        /// </summary>
        public virtual bool PushRectUpdate(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            PolygonShape dummyROP = new PolygonShape(GlobalContext);
            Point2D[] dummyXCoordList;
            PointQuad dummyBBox;
            int[] mtmp_dummyXCoordList = new int[1];
            mtmp_dummyXCoordList[0] = 2;
            dummyXCoordList = __ArrayCopy.__CREATE_2(mtmp_dummyXCoordList, GlobalContext);
            dummyXCoordList[0] = new Point2D(GlobalContext);
            dummyXCoordList[1] = new Point2D(GlobalContext);
            dummyBBox = new PointQuad(GlobalContext);
            // Items 0 and 2 of the returned points are copied below, so GetSubTransforms must
            // return at least three points.
            dummyBBox = ItemLayout.GetSubTransforms(GlobalContext);
            dummyXCoordList[0] = ((Point2D)(dummyBBox.points[0].__getDeepCopy(GlobalContext)));
            dummyXCoordList[1] = ((Point2D)(dummyBBox.points[2].__getDeepCopy(GlobalContext)));
            dummyROP.kind = (short)2;
            dummyROP.vertices = dummyXCoordList;
            // Drawing uses PlacementInfo and LastValue, the same look and colours as the normal
            // outline, into Data.PaintBuffer.
            Data.GlobalData.ChartMath.bzk(dummyROP, ((short)(1)), PlacementInfo, LastValue, true, false, Data, Data.PaintBuffer, GlobalContext);
            return retVal__;
        }
        public virtual bool PushPositions(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            PointList dummyPolygon = new PointList(GlobalContext);
            cmpvisuhandler.VisuPoint[] dummyPoints;
            int[] mtmp_dummyPoints = new int[1];
            mtmp_dummyPoints[0] = 2;
            dummyPoints = __ArrayCopy.__CREATE_0(mtmp_dummyPoints, GlobalContext);
            dummyPoints[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            dummyPoints[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            // Both points are copies, so drawing cannot alter CurrentRect. The look and colours
            // are the element's PlacementInfo and LastValue, drawn into Data.PaintBuffer.
            dummyPoints[0] = ((cmpvisuhandler.VisuPoint)(CurrentRect.Items[0].__getDeepCopy(GlobalContext)));
            dummyPoints[1] = ((cmpvisuhandler.VisuPoint)(CurrentRect.Items[2].__getDeepCopy(GlobalContext)));
            dummyPolygon.Count = (short)2;
            dummyPolygon.Points = dummyPoints;
            Data.GlobalData.ChartMath.DrawPolygonEdges(dummyPolygon, ((short)(1)), PlacementInfo, LastValue, true, false, Data, Data.PaintBuffer, GlobalContext);
            return retVal__;
        }
        public override bool Destruct(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            return retVal__;
        }
        public virtual bool ProcessFlag(bool flag, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            return retVal__;
        }
        /// <summary>
        /// Requests a redraw only while neither enabled nor focused and an input handler exists.
        /// With no valid index the redraw is always requested. Otherwise the handler's element
        /// check must fail.
        /// </summary>
        public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            // LCursor is the same handler as InputHandler, read once at the start.
            VisuFbInputBase LCursor = InputHandler;
            if ((!Toggle.IsEnabled & !Toggle.IsFocused & !(InputHandler == __globalcontext.Visuelembase.Constants2.NullObject))) {
                //we are InitRun => add the cursor even if check fails
                if (!(LCursor == __globalcontext.Visuelembase.Constants2.NullObject) & ElementIndex >= 0) {
                    // The redraw is requested when GetElementInfo returns anything other than
                    // Fg.ali for this element and index.
                    retVal__ = !(LCursor.GetElementInfo(Data, this, ElementIndex, GlobalContext) == __globalcontext.Visuinputs.Fg.ali);
                } else {
                    retVal__ = true;
                }
            }
            return retVal__;
        }
        public virtual bool SetElementState(GeometryTransform transform, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            return retVal__;
        }
        public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            IVisuStructSimpleRectangle retVal__ = new VisuRectangle(GlobalContext);
            ChildSlots InputRect = new ChildSlots(GlobalContext);
            ElementLook TextStyle = new ElementLook(GlobalContext);
            short rounding = 0;
            // Starts from the configured geometry instead of CurrentRect, so the result does not
            // depend on the current outline. Extra3, AnchorPoint and both animations are applied
            // by GetPlacementRect instead.
            __globalcontext.Visuelembase.ShapeToRectangle(GeometryData, InputRect, GlobalContext);
            TextStyle.Version = (short)(LayoutMetrics.Mode);
            if (!(ScrollState == __globalcontext.Visuelembase.Constants2.NullObject)) {
                TextStyle = ((ElementLook)(PlacementInfo.__getDeepCopy(GlobalContext)));
            }
            // jlo receives the width, InputRect and LayoutMetrics.Position before placement.
            __globalcontext.Visuelems.jlo(TextStyle.Version, InputRect, LayoutMetrics.Position, GlobalContext);
            retVal__ = __globalcontext.Visuelembase.GetPlacementRect(InputRect, (short)(GeometryData.Extra3), AnchorPoint, SlideAnimation, FadeAnimation, GlobalContext);
            return retVal__;
        }
        public virtual void ComputeBounds(ChildSlots rect, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            cmpvisuhandler.VisuPoint TempPos0 = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint TempPos1 = new cmpvisuhandler.VisuPoint(GlobalContext);
            // Writes only into the rect argument, so it can build an outline into any ChildSlots.
            // RefreshState passes CurrentRect.
            TempPos0.X = (short)(GeometryData.X);
            TempPos0.Y = (short)(GeometryData.Y);
            // Below the handler threshold the corner is inclusive: X 10 with Extra1 20 gives 29.
            // Otherwise it is 10+20+OffsetX, so 30 with no offset.
            if (Data.GlobalData.ProtocolVersion < __globalcontext.Cmpvisuhandler.EventKind.ExactSizeVersion) {
                TempPos1.X = (short)(GeometryData.X + GeometryData.Extra1 - 1);
                TempPos1.Y = (short)(GeometryData.Y + GeometryData.Extra2 - 1);
            } else {
                TempPos1.X = (short)(GeometryData.X + GeometryData.Extra1 + OffsetX);
                TempPos1.Y = (short)(GeometryData.Y + GeometryData.Extra2 + OffsetY);
            }
            __globalcontext.Visuelembase.SetRectangleCorners(TempPos0, TempPos1, rect, GlobalContext);
        }
        /// <summary>
        /// Draws the element twice, in layers 0 and 1, with the two derived colour sets. LastValue
        /// and both change flags are saved first and restored afterwards, so drawing leaves the
        /// element's state as it was. Nothing is drawn when the index is 0 or negative, which is
        /// clamped to 0.
        /// </summary>
        public virtual bool ProcessDragging(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            OutlinedColorScheme tempVisuSafeStyle = new OutlinedColorScheme(GlobalContext);
            bool tempShowHover = false;
            bool tempSetToDown = false;
            FilledColorScheme LS = new FilledColorScheme(GlobalContext);
            FilledColorScheme tempStyle = new FilledColorScheme(GlobalContext);
            long minIndex = 0;
            retVal__ = false;
            // Without a Reference, minIndex stays 0 and dle is not called, so nothing is drawn and
            // false is returned.
            if (!(DataSelector.Reference == __globalcontext.Visuelembase.Constants2.NullObject)) {
                // Negative values are raised to 0 before widening. A CurrentValue of -3 gives 0
                // and nothing is drawn, while 4 gives 4, which goes to dle.
                minIndex = __ConversionFunctions.INT_TO_UDINT(System.Math.Max((short)0, (short)(DataSelector.Reference.CurrentValue))) & 0xFFFFFFFF;
                Data.GlobalData.ChartMath.dle((long)(minIndex), Data.PaintBuffer, GlobalContext);
            }
            if ((minIndex > 0)) {
                FilledColorScheme ON = LS;
                FilledColorScheme ON0 = tempStyle;
                // jlt fills LS and tempStyle, the colour sets for layers 0 and 1, from
                // ValueSnapshot and ValueSet.
                __globalcontext.Visuelembase.jlt(ValueSnapshot, ValueSet, ON, ON0, GlobalContext);
            	// The state that ApplyPosition changes is saved before the first layer is drawn.
            	tempVisuSafeStyle = ((OutlinedColorScheme)(LastValue.__getDeepCopy(GlobalContext)));
                tempShowHover = ClientDataChanged;
                tempSetToDown = ValueChanged;
                Data.GlobalData.ChartMath.dlf(0, Data.PaintBuffer, GlobalContext);
                // Layer 0 is drawn with filled false and layer 1 with filled true, so the
                // text-style merge and the change flags differ between the two passes.
                ApplyPosition(LS, false, GlobalContext);
                DrawElement(GlobalContext);
            	Data.GlobalData.ChartMath.dlf(1, Data.PaintBuffer, GlobalContext);
                ApplyPosition(tempStyle, true, GlobalContext);
                DrawElement(GlobalContext);
            	LastValue = ((OutlinedColorScheme)(tempVisuSafeStyle.__getDeepCopy(GlobalContext)));
            	ClientDataChanged = tempShowHover;
            	ValueChanged = tempSetToDown;
                retVal__ = true;
            }
            return retVal__;
        }
        /// <summary>
        /// Mouse events of the two listed sources always go to the input handler, because the
        /// position may have moved. Other events are handled only while not enabled. The default
        /// handler runs when no input handler exists or the cursor check passes, and only when
        /// ValueA is 0.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent ev, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            VisuFbInputBase LCursor = InputHandler;
            bool tempCheckPass = false;
            // The null test uses &&, so the event's Source is read only when a handler exists. The
            // two source tests use the non-short-circuit |. The event must be a VisuEvent, or the
            // cast throws.
            if (((!(InputHandler == __globalcontext.Visuelembase.Constants2.NullObject)) && ((((VisuEvent)ev).Source == __globalcontext.Visuelembase.Constants2.InputSource) | (((VisuEvent)ev).Source == __globalcontext.Cmpvisuhandler.EventKind.DialogClosed))) ) {
                //we always have to check the cursor as the element position might be changed dynamically
                retVal__ = InputHandler.DispatchMouseEvent(((VisuEvent)ev), Data, this, ElementIndex, GlobalContext);
            } else {
	            if (!Toggle.IsEnabled)
				{
					if (!(InputHandler == __globalcontext.Visuelembase.Constants2.NullObject)) 
					{
						if (!(ElementIndex < 0)) 
						{
							// The check result is fixed before dispatch, so the dispatch itself
							// cannot change whether the default handler runs afterwards.
							tempCheckPass = LCursor.GetElementInfo(Data, this, ElementIndex, GlobalContext) == __globalcontext.Visuinputs.Fg.ali;
							retVal__ = InputHandler.DispatchMouseEvent(((VisuEvent)ev), Data, this, ElementIndex, GlobalContext);
						}
					}
					// Without a handler the default handler may run. With one it runs only when
					// the check passed, and then both see the event, with the default handler's
					// result overwriting the handler's.
					if ( (InputHandler == __globalcontext.Visuelembase.Constants2.NullObject) | tempCheckPass ) 
					{
						// ValueA comes from PlacementInfo, so a nonzero layout Step copied in by
						// Update turns the default handler off.
						if (PlacementInfo.ValueA == __ConversionFunctions.DINT_TO_DWORD(0)) 
						{
							retVal__ = __globalcontext.Visuelembase.DefaultHandleInput(((VisuEvent)ev), Data, this, GlobalContext);
						}
					}
				}
            }
            
            return retVal__;
        }
        public virtual bool GetLockState(IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            bool cbIndirectIndex = false;
            cbIndirectIndex = IsLocked;
            retVal__ = cbIndirectIndex;
            return retVal__;
        }
        /// <summary>
        /// The border rectangle is grown by the line width before the visibility test, so a thick
        /// frame at the edge still paints.
        /// </summary>
        public virtual bool CanPaint(long flags, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            ChildSlots LBorderRect = new ChildSlots(GlobalContext);
            PointQuad dummyBBox = new PointQuad(GlobalContext);
            long colIndex = 0;
            VisuRectangle R = new VisuRectangle(GlobalContext);
            RenderTarget cb = null;
            // Works on a copy, so CurrentRect itself is never grown. DrawRegion's result decides
            // whether Paint draws.
            LBorderRect = ((ChildSlots)(CurrentRect.__getDeepCopy(GlobalContext)));
            __globalcontext.Visuelembase.InflateRegion(LBorderRect, PlacementInfo.Version, GlobalContext);
            retVal__ = Data.GlobalData.ChartMath.DrawRegion(LBorderRect, Data, GlobalContext);
            return retVal__;
        }
        /// <summary>
        /// A focus query is answered directly. Every other query is passed on, and the index it
        /// returns is written back into ElementIndex.
        /// </summary>
        public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            short retVal__ = 0;
            IElementInfoProvider2 tempSendingElement = InputHandler;
            // The cast to visuelembase.ElementInfo throws for any other implementation. For a
            // toggle-state query, Param1 gets the focus state as a DWORD, and the access-read code
            // is returned without involving the input handler.
            if ((__globalcontext.Visuelembase.InfoCodeSet.ToggleState == ((visuelembase.ElementInfo)info).RequestedInfo)) {
                ((visuelembase.ElementInfo)info).Param1 = (long)(__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused)) & 0xFFFFFFFF;
                retVal__ = __globalcontext.Visuelembase.InfoCodeSet.AccessRead;
                return retVal__;
            }
            // ElementIndex goes in through an IntWrapper so HandleElementInfo can return a new
            // index. GeometryData is passed by reference, not copied.
            IntWrapper RefIndex = new IntWrapper(ElementIndex);
            ShapePoint tempArg_ = GeometryData;
            short ON = __globalcontext.Visuelembase.HandleElementInfo(((visuelembase.ElementInfo)info), Toggle.IsEnabled, Toggle.IsFocused, tempSendingElement, this, RefIndex, tempArg_, GlobalContext);
            
            // Written back on every path that reaches this point. A handler that keeps the index
            // leaves it unchanged, and one that assigns a new index rebinds HandleInput and
            // ShouldRedraw to it.
            ElementIndex = RefIndex.value;
            retVal__ = ON;
            return retVal__;
        }
        public virtual bool IsStaticElement(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            // Reports the value stored by the last SetStaticState without computing it again.
            retVal__ = IsStatic;
            return retVal__;
        }
        /// <summary>
        /// Records the colours and filled state as the last applied value. The change flags are
        /// recomputed only when dynamic values are in use.
        /// </summary>
        public virtual void ApplyPosition(FilledColorScheme colors, bool filled, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            // The colours are copied first, so the caller's scheme is never altered. Only the two
            // colours and the filled flag of LastValue change.
            colors = ((FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            LastValue.PrimaryColor = ((long)(colors.PrimaryColor) & 0xFFFFFFFF);
            LastValue.SecondaryColor = ((long)(colors.SecondaryColor) & 0xFFFFFFFF);
            LastValue.IsFilled = filled;
            // Without dynamic values the change flags keep their earlier values, because
            // DrawElement and GetSurfaceFlags read them only on the dynamic path.
            if (UsesDynamicValues) {
                if (filled) {
                    ClientDataChanged = true;
                } else {
                    ClientDataChanged = false;
                }
                // The comparison is against the configured base colour, so applying the base
                // colour itself clears ValueChanged.
                if (!(LastValue.SecondaryColor == ValueSnapshot.NormalColors.SecondaryColor)) {
                    ValueChanged = true;
                } else {
                    ValueChanged = false;
                }
            }
        }
        public virtual bool SetLocked(bool locked, IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

            
            bool retVal__ = false;
            // Stores the lock that GetLockState returns. While it is set, CreateBoundingRect
            // returns the surrounding rectangle without padding.
            IsLocked = locked;
            return retVal__;
        }

	}

}
