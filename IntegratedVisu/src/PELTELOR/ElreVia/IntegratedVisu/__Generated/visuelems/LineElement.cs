/*
 * Implements a visual element that keeps geometry, colors, text settings and optional animation
 * parts, and turns them into arc drawing calls, invalidation rectangles and input dispatch.
 * Configuration comes as numeric-keyed Hashtables: CreateAnimationInstances and
 * CreateMultipleUsageInstances create the optional parts a table names, then SetValuesGeneric
 * writes values into them. Update rebuilds the region when needsRefresh is set, folds animation
 * values into the start and end angles, and applies binding, trigger and shape changes.
 * GetUpdateRects compares GetUpdateCounter's checksum with the value stored per client slot to
 * decide what to invalidate, and Paint draws through DrawLine.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	using System;
	using System.Collections;
	using System.Drawing;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
	using PELTELOR.ElreVia.VisuGenerated;
	using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;
	
	/// <summary>
	/// Most state is public; the optional parts that __init leaves null decide, through
	/// SetStaticState, whether the element takes the dynamic update and input paths.
	/// </summary>
	public class LineElement : StatefulVisualElement, IVisualElementStaticIEC, IElementLayoutHandler, IPositionHandler, IShortProvider, IValueProvider, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess {
		public ElementTexts text;
		public short  startAngle;
		public short  endAngle;
		/// <summary>
		/// Set from trigger.IsDirty in Update and from the fill flag in ApplyValueRange; in the
		/// multi-value path of DrawLine, this flag or offsetChanged switches from the style colors
		/// to an adjusted copy of valueState.
		/// </summary>
		public bool  valueChanged;
		/// <summary>
		/// True when valueState's secondary color differs from the normal secondary color in
		/// valueSource, as computed in Update and ApplyValueRange.
		/// </summary>
		public bool  offsetChanged;
		/// <summary>
		/// Starts true so the first Update builds size, the valueState colors and region from the
		/// configured values; Update clears it afterwards, and the binding, trigger and shape steps
		/// set it again so the next Update rebuilds from layout and geometry.
		/// </summary>
		public bool  needsRefresh;
		/// <summary>
		/// Set only by SetStaticState. When true, GetUpdateRects returns at once and Update skips
		/// input, binding, trigger and shape handling; Paint passes it to PaintsInThisPass.
		/// </summary>
		public bool  isStatic;
		/// <summary>
		/// -1 means no index; HandleInput and ShouldRedraw only ask the input handler for element
		/// info when it is 0 or more, and ElementInfo may replace it through an IntWrapper.
		/// </summary>
		public int  elementIndex;
		public short originX;
		public short originY;
		public ElementState2 elementCounter;
		/// <summary>
		/// Non-zero values are folded into GetUpdateCounter, replace the tooltip in GetTooltip and,
		/// when bit 0x80000000 is clear, produce an error frame in Paint.
		/// </summary>
		protected long errorCode = 0L;
		protected string errorText = "???";
		/// <summary>
		/// -1 means not registered. Initialize sets 0 while the commands are running, and
		/// ReleaseRegistration releases any other id through Commands.Pump and returns it to -1.
		/// </summary>
		public int registrationId;
		public IRectangleHandler parent;
		public short pendingFlags;
		public float halfTurn;
		public ShapePoint geometry;
		public short lineWidth;
		public short lineStyle;
		/// <summary>
		/// Stays null unless CreateAnimationInstances finds one of its keys; when present,
		/// NormalizeAngles adds its rounded value to startAngle on each Update.
		/// </summary>
		public OnlineVariableValue startAnimation;
		/// <summary>
		/// Counterpart for endAngle, created and used the same way.
		/// </summary>
		public OnlineVariableValue endAnimation;
		public bool useAlternateMode;
		public VisuPoint pointValue;
		/// <summary>
		/// NormalColors seed valueState on refresh; AlarmColors are handed to trigger.ApplyChange
		/// in Update.
		/// </summary>
		public StyleSet valueSource;
		public bool isMultiValue;
		public GradientData style;
		/// <summary>
		/// Mode, Step and Position are copied into size on refresh; GetCompleteSurroundingRect also
		/// reads Mode and forces a margin of 1 when Position is 5.
		/// </summary>
		public ScaleState layout;
		public char[] textBuffer;
		public char[] altTextBuffer;
		public ElementTexts textSource;
		public TextStyle fontLayout;
		public ElementTransform shape;
		public TextVariableElement caption;
		public DynamicTexts tooltip;
		public RecordSlot valueLabel;
		public ElementShape trigger;
		public ElementReferenceHolder limit;
		public ChangeTrackedRecord dataBinding;
		public DualElement inputFlags;
		public VisuFbInputBase inputHandler;
		public ChildSlots region;
		public OutlinedColorScheme valueState;
		/// <summary>
		/// size.Version serves as the inflate amount for drawing and hit-testing and as the base of
		/// the update-rectangle margin.
		/// </summary>
		public ElementLook size;
		
		/// <summary>
		/// Activate runs __init, so every field gets its default and the optional parts start null
		/// until the creation methods run.
		/// </summary>
		public LineElement(IGlobalContext GlobalContext):base(GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			Activate(false,false,GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext g = (__GlobalContext)GlobalContext;
			text = new ElementTexts(GlobalContext);
			startAngle = (short)0;
			endAngle = (short)0;
			valueChanged = false;
			offsetChanged = false;
			needsRefresh = true;
			isStatic = false;
			elementIndex = -1;
			originX = (short)0;
			originY = (short)0;
			// Each element gets its own ElementState2 here, but __MOVE shares the source's
			// instance instead of copying it.
			elementCounter = new ElementState2(GlobalContext);
			registrationId = -1;
			parent = null;
			pendingFlags = (short)0;
			halfTurn = (float)3.1415927f;
			geometry = new ShapePoint(GlobalContext);
			lineWidth = (short)0;
			lineStyle = (short)1;
			startAnimation = null;
			endAnimation = null;
			useAlternateMode = false;
			pointValue = new VisuPoint(GlobalContext);
			valueSource = new StyleSet(GlobalContext);
			isMultiValue = false;
			style = new GradientData(GlobalContext);
			layout = new ScaleState(GlobalContext);
			textSource = new ElementTexts(GlobalContext);
			// Starts as the text style held by the global commands; CreateMultipleUsageInstances
			// assigns a new TextStyle when a table carries any font key, so fontLayout no longer
			// refers to that global style when SetValuesGeneric writes the font values.
			fontLayout = g.Visuelembase.Commands.Texts;
			shape = null;
			caption = null;
			tooltip = null;
			valueLabel = null;
			trigger = null;
			limit = new ElementReferenceHolder(GlobalContext);
			dataBinding = null;
			inputFlags = null;
			inputHandler = null;
			region = new ChildSlots(GlobalContext);
			valueState = new OutlinedColorScheme(GlobalContext);
			size = new ElementLook(GlobalContext);
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			// The constructor already runs Activate and __init; __MOVE then overwrites that state
			// from this element.
			LineElement tmp = new LineElement(GlobalContext);
			tmp.__MOVE(this, GlobalContext);
			return tmp;
		}
		
		/// <summary>
		/// Scalar fields are copied; the optional parts (animations, shape, caption, tooltip,
		/// valueLabel, trigger, dataBinding, inputFlags, inputHandler), elementCounter, parent and
		/// both text buffers are assigned by reference and shared with the source; text, Toggle,
		/// geometry, pointValue, valueSource, style, layout, textSource, limit, region, valueState
		/// and size are deep-copied and change independently.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			LineElement source = (LineElement)obj;
			Data = source.Data;
			Visualisation = source.Visualisation;
			Owner = source.Owner;
			Toggle = (ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
			text = (ElementTexts)source.text.__getDeepCopy(GlobalContext);
			startAngle = source.startAngle;
			endAngle = source.endAngle;
			valueChanged = source.valueChanged;
			offsetChanged = source.offsetChanged;
			needsRefresh = source.needsRefresh;
			isStatic = source.isStatic;
			elementIndex = source.elementIndex;
			originX = source.originX;
			originY = source.originY;
			elementCounter = source.elementCounter;
			registrationId = source.registrationId;
			parent = source.parent;
			pendingFlags = source.pendingFlags;
			halfTurn = (float)source.halfTurn;
			geometry = (ShapePoint)source.geometry.__getDeepCopy(GlobalContext);
			lineWidth = source.lineWidth;
			lineStyle = source.lineStyle;
			startAnimation = source.startAnimation;
			endAnimation = source.endAnimation;
			useAlternateMode = source.useAlternateMode;
			pointValue = (VisuPoint)source.pointValue.__getDeepCopy(GlobalContext);
			valueSource = (StyleSet)source.valueSource.__getDeepCopy(GlobalContext);
			isMultiValue = source.isMultiValue;
			style = (GradientData)source.style.__getDeepCopy(GlobalContext);
			layout = (ScaleState)source.layout.__getDeepCopy(GlobalContext);
			textBuffer = source.textBuffer;
			altTextBuffer = source.altTextBuffer;
			textSource = (ElementTexts)source.textSource.__getDeepCopy(GlobalContext);
			fontLayout = source.fontLayout;
			shape = source.shape;
			caption = source.caption;
			tooltip = source.tooltip;
			valueLabel = source.valueLabel;
			trigger = source.trigger;
			limit = (ElementReferenceHolder)source.limit.__getDeepCopy(GlobalContext);
			dataBinding = source.dataBinding;
			inputFlags = source.inputFlags;
			inputHandler = source.inputHandler;
			region = (ChildSlots)source.region.__getDeepCopy(GlobalContext);
			valueState = (OutlinedColorScheme)source.valueState.__getDeepCopy(GlobalContext);
			size = (ElementLook)source.size.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Reads each known key from the table and writes its value into the matching field or
		/// nested part; keys not present leave their field untouched. Every assignment has its own
		/// try/catch, so a bad value or a missing part drops only that one key and the remaining
		/// keys still apply.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values) {
			object key = null;
			object value = null;
			try {
				// Keys are looked up as boxed long values, and Hashtable matches a boxed long only
				// to another boxed long, so an entry stored under an int key of the same number is
				// not found.
				key = (long)1649127785;//geometry.X
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						// String values go through TryParse, so "12" sets 12 and "abc" leaves the
						// field as it was. Other values go through Convert.ToInt16: a null value
						// gives 0, halves round to even so 2.5 gives 2 and 3.6 gives 4, and 40000
						// throws OverflowException, which the inner catch drops.
						if (value is string && short.TryParse((string)value, out parsed))
							geometry.X = parsed;
						else if (!(value is string))
							geometry.X = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)357335551;//geometry.Y
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							geometry.Y = parsed;
						else if (!(value is string))
							geometry.Y = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2422045748;//geometry.Extra1
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							geometry.Extra1 = parsed;
						else if (!(value is string))
							geometry.Extra1 = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2134141914;//geometry.Extra2
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							geometry.Extra2 = parsed;
						else if (!(value is string))
							geometry.Extra2 = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)3719097617;//geometry.Extra3
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							geometry.Extra3 = parsed;
						else if (!(value is string))
							geometry.Extra3 = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1892739093;//lineWidth
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							lineWidth = parsed;
						else if (!(value is string))
							lineWidth = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)3606942214;//lineStyle
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							lineStyle = parsed;
						else if (!(value is string))
							lineStyle = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				// Needs CreateAnimationInstances to have created startAnimation from the same
				// table; while it is still null the dereference throws, the inner catch swallows
				// it and the variable name is not applied. Element links the animation back to
				// this element.
				key = (long)426801730;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						startAnimation.VariableName = (string)value;
						startAnimation.Element = this;
					} catch {
					}
				}
				key = (long)2124672552;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						endAnimation.VariableName = (string)value;
						endAnimation.Element = this;
					} catch {
					}
				}
				key = (long)555222051;//useAlternateMode
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// Only a real bool is accepted; a string such as "true" or a number leaves
						// the flag unchanged.
						if (value is bool)
							useAlternateMode = (bool)value;
					} catch	{
					}
				}
				key = (long)550940142;//pointValue.X
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							pointValue.X = parsed;
						else if (!(value is string))
							pointValue.X = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1473355128;//pointValue.Y
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							pointValue.Y = parsed;
						else if (!(value is string))
							pointValue.Y = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)494569607;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						// Colors use long, so a string such as "4294967295" parses and fits; a
						// non-string value that Convert.ToInt64 cannot handle throws and the key
						// is dropped.
						if (value is string && long.TryParse((string)value, out parsed))
							valueSource.NormalColors.PrimaryColor = parsed;
						else if (!(value is string))
							valueSource.NormalColors.PrimaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)2812299069;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueSource.NormalColors.SecondaryColor = parsed;
						else if (!(value is string))
							valueSource.NormalColors.SecondaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)135947015;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueSource.AlarmColors.PrimaryColor = parsed;
						else if (!(value is string))
							valueSource.AlarmColors.PrimaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)493260384;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueSource.AlarmColors.SecondaryColor = parsed;
						else if (!(value is string))
							valueSource.AlarmColors.SecondaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)1375557818;//isMultiValue
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool)
							isMultiValue = (bool)value;
					} catch	{
					}
				}
				key = (long)1353889518;//style.Color1
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							style.Color1 = parsed;
						else if (!(value is string))
							style.Color1 = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3384534868;//style.Color2
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							style.Color2 = parsed;
						else if (!(value is string))
							style.Color2 = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3594283532;//style.ahw
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.ahw = parsed;
						else if (!(value is string))
							style.ahw = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1050875856;//style.CenterX
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.CenterX = parsed;
						else if (!(value is string))
							style.CenterX = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1235494726;//style.CenterY
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.CenterY = parsed;
						else if (!(value is string))
							style.CenterY = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)3583066966;//style.GradientType
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.GradientType = parsed;
						else if (!(value is string))
							style.GradientType = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1486727708;//style.UseTwoColors
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.UseTwoColors = parsed;
						else if (!(value is string))
							style.UseTwoColors = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)4079216929;//style.Brightness
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							style.Brightness = parsed;
						else if (!(value is string))
							style.Brightness = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)3940554153;//style.BrightColor
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							style.BrightColor = parsed;
						else if (!(value is string))
							style.BrightColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)2678395525;//layout.vi
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							layout.Mode = parsed;
						else if (!(value is string))
							layout.Mode = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1782330054;//layout.agw
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							layout.Step = parsed;
						else if (!(value is string))
							layout.Step = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2827249010;//layout.agx
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							layout.Position = parsed;
						else if (!(value is string))
							layout.Position = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)823443203;//textBuffer
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// A non-string value throws InvalidCastException on the cast and the
						// buffer keeps its previous contents.
						textBuffer = __IecString.__toCharArray((string)value);
					} catch	{
					}
				}
				key = (long)3438453433;//altTextBuffer
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						altTextBuffer = __IecString.__toCharArray((string)value);
					} catch	{
					}
				}
				key = (long)390574330;//textSource.np
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						textSource.Caption = __IecString.__toCharArray((string)value);
					} catch	{
					}
				}
				key = (long)571893170;//textSource.agz
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						textSource.Hint = __IecString.__toCharArray((string)value);
					} catch	{
					}
				}
				key = (long)2340015797;//fontLayout.Style
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							fontLayout.Style = parsed;
						else if (!(value is string))
							fontLayout.Style = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2565699834;//fontLayout.Size
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							fontLayout.Size = parsed;
						else if (!(value is string))
							fontLayout.Size = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)4134387352;//fontLayout.Alignment
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							fontLayout.Alignment = parsed;
						else if (!(value is string))
							fontLayout.Alignment = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1603690730;//fontLayout.Font.FaceName
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// The face name is wrapped in a new __IecString rather than stored as a
						// char array like the text buffers.
						fontLayout.Font.FaceName = new __IecString((string)value);
					} catch	{
					}
				}
				key = (long)4253639993;//fontLayout.Font.Height
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							fontLayout.Font.Height = parsed;
						else if (!(value is string))
							fontLayout.Font.Height = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2729990903;//fontLayout.Font.Style
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							fontLayout.Font.Style = parsed;
						else if (!(value is string))
							fontLayout.Font.Style = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)1213979116;//fontLayout.Font.Weight
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							fontLayout.Font.Weight = parsed;
						else if (!(value is string))
							fontLayout.Font.Weight = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3488306084;//fontLayout.Font.Color
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							fontLayout.Font.Color = parsed;
						else if (!(value is string))
							fontLayout.Font.Color = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)663104332;//fontLayout.Color
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							fontLayout.Color = parsed;
						else if (!(value is string))
							fontLayout.Color = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3560616238;//shape.Effect.ahq.X
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						// shape starts null and is created only by CreateAnimationInstances when
						// one of these shape keys is in its table, so these writes land only after
						// that call with the same keys.
						if (value is string && short.TryParse((string)value, out parsed))
							shape.Effect.Movement.X = parsed;
						else if (!(value is string))
							shape.Effect.Movement.X = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2738717112;//shape.Effect.ahq.Y
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							shape.Effect.Movement.Y = parsed;
						else if (!(value is string))
							shape.Effect.Movement.Y = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2277200375;//shape.Effect.ahr
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							shape.Effect.Rotation = parsed;
						else if (!(value is string))
							shape.Effect.Rotation = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1097714728;//shape.Effect.ahs
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							shape.Effect.Scale = parsed;
						else if (!(value is string))
							shape.Effect.Scale = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2858320360;//shape.Effect.aht
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							shape.Effect.InteriorRotation = parsed;
						else if (!(value is string))
							shape.Effect.InteriorRotation = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2477733581;//caption.VarText
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// Setting the text variable, the tooltip variable or the text list name
						// also points caption at this element and clears IsRegistered; the
						// conversion keys that follow change only their own field.
						caption.VarText = (string)value;
						caption.OwningElement = this;
						caption.IsRegistered = false;
					} catch {
					}
				}
				key = (long)2477733598;//caption.TextConversion
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						caption.TextConversion = (string)value;
					} catch {
					}
				}
				key = (long)4168582468;//caption.VarTooltip
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						caption.VarTooltip = (string)value;
						caption.OwningElement = this;
						caption.IsRegistered = false;
					} catch {
					}
				}
				key = (long)4168582485;//caption.TooltipConversion
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						caption.TooltipConversion = (string)value;
					} catch {
					}
				}
				// TypeCode takes an int; strings go through int.TryParse and other values through
				// Convert.ToInt32, with the same drop-on-failure rule.
				key = (long)2589246937;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							caption.TypeCode = parsed;
						else if (!(value is string))
							caption.TypeCode = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)2852968045;//caption.TextListName
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						caption.TextListName = (string)value;
						caption.OwningElement = this;
						caption.IsRegistered = false;
					} catch {
					}
				}
				// tooltip starts null and exists only when CreateAnimationInstances found one of
				// its four keys; each text is wrapped in a new __IecString.
				key = (long)2114174855;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						tooltip.Text = new __IecString((string)value);
					} catch	{
					}
				}
				key = (long)3774423699;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						tooltip.BoolTextFalse = new __IecString((string)value);
					} catch	{
					}
				}
				key = (long)1759708742;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						tooltip.AltText = new __IecString((string)value);
					} catch	{
					}
				}
				key = (long)1965383614;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							tooltip.TextIndex = parsed;
						else if (!(value is string))
							tooltip.TextIndex = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)3913753950;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// valueLabel, trigger, dataBinding and inputFlags also start null, so
						// their writes from here on land only when CreateAnimationInstances
						// created the part from the same table; otherwise each inner catch drops
						// its key.
						valueLabel.Source.FaceName = new __IecString((string)value);
					} catch	{
					}
				}
				key = (long)2073431371;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							valueLabel.Source.Height = parsed;
						else if (!(value is string))
							valueLabel.Source.Height = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1845689383;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueLabel.Source.Style = parsed;
						else if (!(value is string))
							valueLabel.Source.Style = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)4141274772;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueLabel.Source.Weight = parsed;
						else if (!(value is string))
							valueLabel.Source.Weight = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)55702900;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueLabel.Source.Color = parsed;
						else if (!(value is string))
							valueLabel.Source.Color = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)303799588;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueLabel.ColorValue = parsed;
						else if (!(value is string))
							valueLabel.ColorValue = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3718999670;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							valueLabel.RawBits = parsed;
						else if (!(value is string))
							valueLabel.RawBits = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)518523764;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							valueLabel.ChangeFlags = parsed;
						else if (!(value is string))
							valueLabel.ChangeFlags = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)1999528970;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// Update reads this IsDirty flag to set valueChanged.
						if (value is bool)
							trigger.IsDirty = (bool)value;
					} catch {
					}
				}
				key = (long)3450524324;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							trigger.Source.Primary.PrimaryColor = parsed;
						else if (!(value is string))
							trigger.Source.Primary.PrimaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)401380312;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							trigger.Source.Primary.SecondaryColor = parsed;
						else if (!(value is string))
							trigger.Source.Primary.SecondaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)3092690914;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							trigger.Source.Secondary.PrimaryColor = parsed;
						else if (!(value is string))
							trigger.Source.Secondary.PrimaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)2167032090;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							trigger.Source.Secondary.SecondaryColor = parsed;
						else if (!(value is string))
							trigger.Source.Secondary.SecondaryColor = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)2801311658;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							trigger.ChangeFlags = parsed;
						else if (!(value is string))
							trigger.ChangeFlags = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)3796103138;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						// limit exists from __init, but its Reference is created only for this key
						// in CreateAnimationInstances.
						if (value is string && short.TryParse((string)value, out parsed))
							limit.Reference.CurrentValue = parsed;
						else if (!(value is string))
							limit.Reference.CurrentValue = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)1271844420;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							dataBinding.Current.Version = parsed;
						else if (!(value is string))
							dataBinding.Current.Version = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)2257300284;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							dataBinding.Current.ValueA = parsed;
						else if (!(value is string))
							dataBinding.Current.ValueA = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)4110469609;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						long parsed;
						if (value is string && long.TryParse((string)value, out parsed))
							dataBinding.Current.ValueB = parsed;
						else if (!(value is string))
							dataBinding.Current.ValueB = System.Convert.ToInt64(value);
					} catch	{
					}
				}
				key = (long)1417691004;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
					} catch {
					}
				}
				key = (long)1395034673;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
					} catch {
					}
				}
				key = (long)1357845152;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						short parsed;
						if (value is string && short.TryParse((string)value, out parsed))
							dataBinding.Current.DefaultFlags = parsed;
						else if (!(value is string))
							dataBinding.Current.DefaultFlags = System.Convert.ToInt16(value);
					} catch	{
					}
				}
				key = (long)3812933378;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							dataBinding.ChangeFlags = parsed;
						else if (!(value is string))
							dataBinding.ChangeFlags = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)2880254039;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool)
							inputFlags.Source.IsEnabled = (bool)value;
					} catch	{
					}
				}
				key = (long)2496894244;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool)
							inputFlags.Source.IsFocused = (bool)value;
					} catch	{
					}
				}
				key = (long)2032199554;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool)
							inputFlags.Source.IsVisible = (bool)value;
					} catch	{
					}
				}
				key = (long)684573748;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool)
							inputFlags.Source.IsLocked = (bool)value;
					} catch	{
					}
				}
				key = (long)1992176533;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						
						int parsed;
						if (value is string && int.TryParse((string)value, out parsed))
							inputFlags.ChangeMask = parsed;
						else if (!(value is string))
							inputFlags.ChangeMask = System.Convert.ToInt32(value);
					} catch	{
					}
				}
				key = (long)2831247615;//inputHandler
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// Cast directly to VisuFbInputBase; any other type throws
						// InvalidCastException and leaves inputHandler unchanged. Two keys write
						// this field, and when both are present the one checked later wins.
						inputHandler = (VisuFbInputBase)value;
					} catch {
					}
				}
				key = (long)9223372036854775793;//inputHandler
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						inputHandler = (VisuFbInputBase)value;
					} catch {
					}
				}
			} catch (Exception ex) {
				// Reached only by exceptions outside the per-key blocks, such as a null table:
				// ContainsKey then throws on the first key, and the message shows key 1649127785
				// with an empty value.
				Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Must run before SetValuesGeneric on the same table: for each part it handles, it creates
		/// a new instance when any of that part's listed keys is present. A later matching key
		/// replaces it with another fresh instance before any value is written; parts whose keys
		/// are absent stay null, and SetStaticState then treats them as absent.
		/// </summary>
		public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext) {
			object key = null;
			try {
				key=(long)426801730;
				if (values.ContainsKey(key)) {
					startAnimation=new OnlineVariableValue(GlobalContext);
				}
				key=(long)2567831717;
				if (values.ContainsKey(key)) {
					startAnimation=new OnlineVariableValue(GlobalContext);
				}
				key=(long)2124672552;
				if (values.ContainsKey(key)) {
					endAnimation=new OnlineVariableValue(GlobalContext);
				}
				key=(long)3722276787;
				if (values.ContainsKey(key)) {
					endAnimation=new OnlineVariableValue(GlobalContext);
				}
				key=(long)3560616238;
				if (values.ContainsKey(key)) {
					// shape is created when any of its five transform keys is present, the same
					// five keys that SetValuesGeneric writes into shape.Effect.
					shape=new ElementTransform(GlobalContext);
				}
				key=(long)2738717112;
				if (values.ContainsKey(key)) {
					shape=new ElementTransform(GlobalContext);
				}
				key=(long)2277200375;
				if (values.ContainsKey(key)) {
					shape=new ElementTransform(GlobalContext);
				}
				key=(long)1097714728;
				if (values.ContainsKey(key)) {
					shape=new ElementTransform(GlobalContext);
				}
				key=(long)2858320360;
				if (values.ContainsKey(key)) {
					shape=new ElementTransform(GlobalContext);
				}
				key=(long)2477733581;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)3079812980;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)4168582468;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)356777407;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)2029024410;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)1154294896;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)2589246937;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)2852968045;
				if (values.ContainsKey(key)) {
					caption=new TextVariableElement(GlobalContext);
				}
				key=(long)2114174855;
				if (values.ContainsKey(key)) {
					tooltip=new DynamicTexts(GlobalContext);
				}
				key=(long)3774423699;
				if (values.ContainsKey(key)) {
					tooltip=new DynamicTexts(GlobalContext);
				}
				key=(long)1759708742;
				if (values.ContainsKey(key)) {
					tooltip=new DynamicTexts(GlobalContext);
				}
				key=(long)1965383614;
				if (values.ContainsKey(key)) {
					tooltip=new DynamicTexts(GlobalContext);
				}
				key=(long)3913753950;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)2073431371;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)1845689383;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)4141274772;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)55702900;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)303799588;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)3718999670;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)518523764;
				if (values.ContainsKey(key)) {
					valueLabel=new RecordSlot(GlobalContext);
				}
				key=(long)1999528970;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)3450524324;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)401380312;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)3092690914;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)2167032090;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)2801311658;
				if (values.ContainsKey(key)) {
					trigger=new ElementShape(GlobalContext);
				}
				key=(long)3796103138;
				if (values.ContainsKey(key)) {
					// limit itself always exists from __init; only its Reference is created here,
					// and ApplyDragRange and SetStaticState test that Reference.
					limit.Reference=new ShortPairState(GlobalContext);
				}
				key=(long)1271844420;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)2257300284;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)4110469609;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)1417691004;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)1395034673;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)1357845152;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)3812933378;
				if (values.ContainsKey(key)) {
					dataBinding=new ChangeTrackedRecord(GlobalContext);
				}
				key=(long)2880254039;
				if (values.ContainsKey(key)) {
					inputFlags=new DualElement(GlobalContext);
				}
				key=(long)2496894244;
				if (values.ContainsKey(key)) {
					inputFlags=new DualElement(GlobalContext);
				}
				key=(long)2032199554;
				if (values.ContainsKey(key)) {
					inputFlags=new DualElement(GlobalContext);
				}
				key=(long)684573748;
				if (values.ContainsKey(key)) {
					inputFlags=new DualElement(GlobalContext);
				}
				key=(long)1992176533;
				if (values.ContainsKey(key)) {
					inputFlags=new DualElement(GlobalContext);
				}
			} catch (Exception ex) {
				// The message prints only the stack trace, not the failing key.
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Assigns the element its own TextStyle when the table holds any font key, replacing the
		/// global commands' text style assigned in __init before SetValuesGeneric writes the font
		/// values.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext) {
			object key = null;
			try {
				key=(long)2340015797;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)2565699834;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)4134387352;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)1603690730;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)4253639993;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)2729990903;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)1213979116;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)3488306084;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
				key=(long)663104332;
				if (values.ContainsKey(key)) {
					fontLayout=new TextStyle(GlobalContext);
				}
			} catch (Exception ex) {
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// The stored code is folded into GetUpdateCounter and also read by GetTooltip and Paint.
		/// </summary>
		public void SetErrorState(long dwError) {
			errorCode=dwError;
		}
		
		/// <summary>
		/// This text is what Paint passes to DrawErrorFrame.
		/// </summary>
		public void SetErrorText(string stError) {
			errorText=stError;
		}
		
		/// <summary>
		/// Resets the whole element through __init whatever the flags, and always returns false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool Activate = false;
			
			return Activate;
		}
		
		/// <summary>
		/// For client slot acb, recomputes the element checksum and invalidates its screen area
		/// only when the checksum differs from Data.Info.Items[acb].Flags; it then stores the new
		/// checksum and bounds in that slot and always returns false.
		/// </summary>
		public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool GetUpdateRects = false;
			visuelembase.VisuElement2 slot=null;
			VisuRectangle updateRect=new VisuRectangle(GlobalContext);
			VisuRectangle clipRect=new VisuRectangle(GlobalContext);
			bool hasClip = false;
			long checksum = 0L;
			short margin = 0;
			ChildSlots corners=new ChildSlots(GlobalContext);
			VisuRectangle bounds=new VisuRectangle(GlobalContext);
			short redrawFlags = 0;
			if (!isStatic) {
				if (!g.Visuelembase.IsUpdateRequired(acb, g.Visuelembase.Commands.Counter, GlobalContext)) {
					return GetUpdateRects;
				}
				// Masked to 32 bits so it compares with the stored Flags; for example a counter of
				// -1 becomes 4294967295.
				checksum=(GetUpdateCounter(GlobalContext))&0xffffffff;
				slot=Data.Info.Items[(int)acb];
				if (!(checksum==slot.Flags)) {
					// & binds tighter than |, so the region is rotated whenever the commands are
					// not running, or otherwise when shape equals NullObject, geometry.Extra3 is
					// non-zero and needsRefresh is set.
					if (!g.Visuelembase.Commands.IsRunning |(shape==g.Visuelembase.Constants2.NullObject) & !(geometry.Extra3==0) & needsRefresh) {
						g.Visuelembase.RotateRegion(region, geometry.Extra3, pointValue, GlobalContext);
					    }
					// The clip rectangle is applied further down only when DrawElementHandle
					// reports one.
					if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) {
						hasClip=true;
					}
					// The margin grows with the look's Version: Version 3 gives 5, while 0 or a
					// negative Version gives 2.
					if (size.Version>0)
					{
						margin=(short)(size.Version+2);
					}
					else
					{
						margin=2;
					}
					// The base rectangle comes from the current region, which Update and
					// RefreshGeometry maintain.
					bounds=g.Visuelembase.RegionToRect(region, GlobalContext);
					g.Visuelembase.DeflateRect(bounds, (short)-margin, (short)-margin, (short)-margin, (short)-margin, GlobalContext);
					// Corners are listed top-left, top-right, bottom-right, bottom-left;
					// GetRegionOffset maps them and RegionToRect turns the mapped points back into
					// the update rectangle.
					corners.Items[0].X=bounds.TopLeft.X;
					corners.Items[0].Y=bounds.TopLeft.Y;
					corners.Items[1].X=bounds.BottomRight.X;
					corners.Items[1].Y=bounds.TopLeft.Y;
					corners.Items[2].X=bounds.BottomRight.X;
					corners.Items[2].Y=bounds.BottomRight.Y;
					corners.Items[3].X=bounds.TopLeft.X;
					corners.Items[3].Y=bounds.BottomRight.Y;
					corners=(ChildSlots)(Data.GlobalData.ChartMath.GetRegionOffset(corners, GlobalContext));
					updateRect=g.Visuelembase.RegionToRect(corners, GlobalContext);
					// Only a Version above 1 adds the line-width growth computed by gnk.
					if (size.Version>1) {
						g.Visuelembase.GrowRectByLineWidth(updateRect, (short)1, (float)g.Visuelembase.gnk(Data, GlobalContext), GlobalContext);
					}
					ShortWrapper flagsWrapper=new ShortWrapper((short)0);
					g.Visuelembase.InflateByOutlineWidth(updateRect, Data.InputData.Animation, (short)0, (IElementLayoutHandler)this, flagsWrapper, GlobalContext);
					// The flags InflateByOutlineWidth reports through the wrapper are kept to
					// inflate the old bounds below.
					redrawFlags=flagsWrapper.value;
					if (hasClip) {
						updateRect=(VisuRectangle)(g.Visuelembase.IntersectRects(updateRect, clipRect, GlobalContext));
					}
					// Invalidates the new area; when the slot already holds bounds that differ,
					// the old area is inflated by redrawFlags and invalidated as well.
					Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
					slot.Flags=checksum&0xffffffff;
					if (!(slot.Bounds==g.Visuelembase.Constants2.NullObject)) {
						VisuRectangle oldRect=slot.Bounds;
						VisuRectangle newRect=updateRect;
						bool isEqual=g.Visuelembase.RectsEqual(oldRect, newRect, GlobalContext);
						if (!(isEqual)) {
							g.Visuelembase.InflateRect(slot.Bounds, redrawFlags, GlobalContext);
							Data.GlobalData.Canvas.Invalidate(slot.Bounds, GlobalContext);
						}
						// A deep copy is stored so the slot does not share updateRect; bounds are
						// only stored when the slot already holds some.
						slot.Bounds=(VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
					}
				}
			}
			return GetUpdateRects;
		}
		
		/// <summary>
		/// Folds the checksum of each present part, then the texts, then FinishUpdateCounter and
		/// finally errorCode into one value, masking to 32 bits after each step except the last.
		/// Parts equal to NullObject add nothing; GetUpdateRects compares the result with the flags
		/// stored per slot.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			long GetUpdateCounter =0L;
			long dwWork = 0L;
			if (!(shape==g.Visuelembase.Constants2.NullObject)) {
				// Parts are combined in a fixed order: shape, trigger, dataBinding, inputFlags,
				// valueLabel, caption, endAnimation, startAnimation.
				dwWork=(shape.GetChecksum(GlobalContext))&0xffffffff;
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, dwWork, GlobalContext))&0xffffffff;
			}
			if (!(trigger==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, trigger.Checksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(dataBinding==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, dataBinding.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(inputFlags==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, inputFlags.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(valueLabel==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, valueLabel.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(caption==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, caption.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(endAnimation==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, endAnimation.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			if (!(startAnimation==g.Visuelembase.Constants2.NullObject)) {
				GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, startAnimation.GetChecksum(GlobalContext), GlobalContext))&0xffffffff;
			}
			// Unlike the parts above, the text checksum is folded in whether or not tooltip
			// exists.
			dwWork=(g.Visuelembase.GetTextsChecksum(tooltip, text, GlobalContext))&0xffffffff;
			GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, dwWork, GlobalContext))&0xffffffff;
			GetUpdateCounter=(g.Visuelembase.FinishUpdateCounter(GetUpdateCounter, this, GlobalContext))&0xffffffff;
			GetUpdateCounter=(g.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, errorCode, GlobalContext));
			return GetUpdateCounter;
		}
		
		/// <summary>
		/// Works on a copy of the point, offsets the region through GetRegionOffset and tests it as
		/// a polyline with lineWidth and lineStyle.
		/// </summary>
		public override bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			point=(VisuPoint)((VisuPoint)point).__getDeepCopy(GlobalContext);
			bool ContainsPoint = false;
			ChildSlots points=new ChildSlots(GlobalContext);
			points=(ChildSlots)(Data.GlobalData.ChartMath.GetRegionOffset(region, GlobalContext));
			ContainsPoint=g.Visuelembase.IsPointOnPolyline((VisuPoint)point, points, lineWidth, lineStyle, GlobalContext);
			return ContainsPoint;
		}
		
		/// <summary>
		/// The element is static only when all ten tested references (both animations, shape,
		/// trigger, dataBinding, inputFlags, caption, valueLabel, limit.Reference, tooltip) equal
		/// NullObject; even then Hk on the caption text can make it dynamic. The single | operators
		/// evaluate every test without short-circuiting.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool SetStaticState = false;
			if (!(startAnimation==g.Visuelembase.Constants2.NullObject) |
			!(endAnimation==g.Visuelembase.Constants2.NullObject) |
			!(shape==g.Visuelembase.Constants2.NullObject) |
			!(trigger==g.Visuelembase.Constants2.NullObject) |
			!(dataBinding==g.Visuelembase.Constants2.NullObject) |
			!(inputFlags==g.Visuelembase.Constants2.NullObject) |
			!(caption==g.Visuelembase.Constants2.NullObject) |
			!(valueLabel==g.Visuelembase.Constants2.NullObject) |
			!(limit.Reference==g.Visuelembase.Constants2.NullObject) |
			!(tooltip==g.Visuelembase.Constants2.NullObject)) {
				isStatic=false;
			} else {
				isStatic=true;
			}
			if (isStatic&g.Visuelembase.Hk(textSource.Caption, GlobalContext)) {
				isStatic=false;
			}
			SetStaticState=isStatic;
			
			return SetStaticState;
		}
		
		public override bool Update(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool Update = false;
			long changeMask = 0L;
			// The visible caption and hint are taken from textSource on every Update.
			text.Caption=textSource.Caption;
			text.Hint=textSource.Hint;
			// Refresh copies layout into size and the normal colors into valueState, masking to 32
			// bits, so a Step of -1 gives ValueA 4294967295; it then rebuilds region from
			// geometry.
			if (needsRefresh) {
				size.Version=layout.Mode;
				size.ValueA=layout.Step&0xffffffff;
				size.ValueB=layout.Position&0xffffffff;
				valueState.SecondaryColor=(valueSource.NormalColors.SecondaryColor)&0xffffffff;
				valueState.PrimaryColor=(valueSource.NormalColors.PrimaryColor)&0xffffffff;
				RefreshGeometry(GlobalContext);
				needsRefresh=false;
			}
			// The angles restart from lineWidth and lineStyle on every call, so the animation
			// offsets added by NormalizeAngles never accumulate across calls.
			startAngle=lineWidth;
			endAngle=lineStyle;
			NormalizeAngles(GlobalContext);
			g.Visuelembase.jkf(text, tooltip, textBuffer, altTextBuffer, Visualisation, GlobalContext);
			if (!isStatic) {
				if (!(inputFlags==g.Visuelembase.Constants2.NullObject)) {
					ElementFlags2 flags=Toggle;
					// Input flags are processed before the enabled check, so this runs even while
					// Toggle.IsEnabled is set.
					g.Visuelems.jkn(this, inputHandler, elementIndex, Data, inputFlags, flags, GlobalContext);
				}
				if (!(Toggle.IsEnabled)) {
						if (!(dataBinding==g.Visuelembase.Constants2.NullObject)) {
							// The binding receives size as Previous and commits, and a deep copy
							// of Previous becomes the new size, so size is not left shared with
							// the binding; the next Update still overwrites size from layout
							// because needsRefresh is set.
							dataBinding.Previous=size;
							dataBinding.Commit(GlobalContext);
							size=(ElementLook)(dataBinding.Previous).__getDeepCopy(GlobalContext);
							needsRefresh=true;
						}
						if (!(trigger==g.Visuelembase.Constants2.NullObject)) {
							// changeMask is 0 at this point, so ApplyChange runs on every pass
							// that reaches the trigger.
							if (changeMask==0L) {
								OutlinedColorScheme scheme=valueState;
								trigger.ApplyChange(valueSource.AlarmColors, scheme, GlobalContext);
							}
							if (trigger.IsDirty) {
								valueChanged=true;
							} else {
								valueChanged=false;
							}
							// The two flags set here are what DrawLine reads in multi-value mode
							// to choose between valueState-based and style colors.
							if (!((valueState.SecondaryColor)==(valueSource.NormalColors.SecondaryColor))) {
								offsetChanged=true;
							} else {
								offsetChanged=false;
							}
							needsRefresh=true;
						}
						if (!(shape==g.Visuelembase.Constants2.NullObject)) {
							shape.Effect.InteriorRotation=shape.Effect.InteriorRotation;
							// The shape transforms the four region points using pointValue;
							// needsRefresh makes the next Update rebuild region from geometry
							// first.
							shape.TransformPoints(4, region.Items, pointValue, GlobalContext);
							shape.Effect.InteriorRotation=shape.Effect.InteriorRotation;
							needsRefresh=true;
						}
				}
			}
			return Update;
		}
		
		/// <summary>
		/// A non-zero errorCode replaces the caption-based tooltip with the converted error text.
		/// </summary>
		public override char[] GetTooltip(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			char[] GetTooltip = null;
			GetTooltip=g.Visuelembase.FormatTooltip(caption, text.Hint, GlobalContext);
			if (errorCode != 0L) {
				GetTooltip=g.Visuelembase.Visu_FctGetErrorTextConverted(errorCode, GlobalContext);
			}
			return GetTooltip;
		}
		
		public virtual short GetDefaultOffset(IGlobalContext GlobalContext) {
			short GetDefaultOffset =0;
			short offset = 0;
			offset=0;
			
			GetDefaultOffset=offset;
			
			return GetDefaultOffset;
		}
		
		/// <summary>
		/// Works on copies of colors and look. When not enabled, it passes one copy of the region
		/// to InflateRegion with look.Version and another to DeflateRegion with inflate on each
		/// side, then paints the second with PaintAt only when IsRegionDirty reports the first; it
		/// always returns false.
		/// </summary>
		public virtual bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short inflate, short mode, long flags, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look=(ElementLook)look.__getDeepCopy(GlobalContext);
			bool ProcessText = false;
			ChildSlots bounds=new ChildSlots(GlobalContext);
			ChildSlots inflated=new ChildSlots(GlobalContext);
			if (!(Toggle.IsEnabled)) {
				bounds=(ChildSlots)(region.__getDeepCopy(GlobalContext));
				inflated=(ChildSlots)(bounds.__getDeepCopy(GlobalContext));
				g.Visuelembase.InflateRegion(bounds, look.Version, GlobalContext);
				g.Visuelembase.DeflateRegion(inflated, inflate, inflate, inflate, inflate, GlobalContext);
				if (g.Visuelembase.IsRegionDirty(Data, bounds, GlobalContext)) {
					PaintAt(inflated, colors, look, GlobalContext);
				}
			}
			return ProcessText;
		}
		
		/// <summary>
		/// Comes straight from the current region points, without the margins that
		/// GetCompleteSurroundingRect adds.
		/// </summary>
		public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			IVisuStructSimpleRectangle GetSurroundingRect=new VisuRectangle(GlobalContext);
			GetSurroundingRect=g.Visuelembase.RegionToRect(region, GlobalContext);
			return GetSurroundingRect;
		}
		
		/// <summary>
		/// The cast to ClientData2 throws InvalidCastException for any other client data type; Data
		/// is then used by the drawing, hit-testing and update-rectangle code.
		/// </summary>
		public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext) {
			bool SetClientData = false;
			Data=(ClientData2)clientData;
			return SetClientData;
		}
		
		public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState state, VisualElementState otherState, long flags, long extraFlags, short[] mask, IVisualElementIEC element, short param1, short param2, short param3, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			long ComputeHitMask = 0L;
			ComputeHitMask=(g.Visuelembase.LeafFocusSearchStep(clientData, state, otherState, flags, mask, element, param1, param2, param3, this, GlobalContext))&0xffffffff;
			return ComputeHitMask;
		}
		
		public override void Deactivate(IGlobalContext GlobalContext) {
		}
		
		public override IVisuStructClientData GetClientData(IGlobalContext GlobalContext) {
			IVisuStructClientData GetClientData = null;
			GetClientData=Data;
			return GetClientData;
		}
		
		/// <summary>
		/// Paint flag 0x4 suppresses drawing entirely. Otherwise the line is drawn only when PaintsInThisPass
		/// accepts the flags for this static state and HitTest finds the bounds in the paint area.
		/// </summary>
		public override bool Paint(long paintFlags, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool Paint = false;
			// Checked first, so flag 0x4 also suppresses the error frame below.
			if ((paintFlags&0x4L)!=0L) {
				return Paint;
			}
			if (!(Toggle.IsEnabled)) {
				if (g.Visuelembase.PaintsInThisPass(paintFlags, isStatic, GlobalContext)) {
					if (HitTest(paintFlags, GlobalContext)) {
						DrawLine(GlobalContext);
					}
				}
			}
			// The frame needs a non-zero errorCode with bit 0x80000000 clear and paint flag 0x2
			// set; for example errorCode 0x80000005 draws nothing, while 5 with flags 0x2 draws
			// the frame with errorText.
			if (!((errorCode==0L)) && !(((errorCode&0x80000000L)!=0L)) && ((paintFlags&0x2L)==0x2L)) {
				g.Visuelembase.DrawErrorFrame(Data, region, errorText, GlobalContext);
			}
			return Paint;
		}
		
		/// <summary>
		/// Converts geometry into the four region points and rotates them by geometry.Extra3 using
		/// pointValue.
		/// </summary>
		public virtual void RefreshGeometry(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			g.Visuelembase.ShapeToRectangle(geometry, region, GlobalContext);
			g.Visuelembase.RotateRegion(region, geometry.Extra3, pointValue, GlobalContext);
		}
		
		public virtual short GetDefaultScale(IGlobalContext GlobalContext) {
			short GetDefaultScale =0;
			short scale = 0;
			scale=0;
			
			GetDefaultScale=scale;
			
			return GetDefaultScale;
		}
		
		public override char[] GetText(IGlobalContext GlobalContext) {
			char[] GetText = null;
			GetText=text.Caption;
			return GetText;
		}
		
		/// <summary>
		/// target is assigned from resolved before jkt fills it, and the font and flags are then
		/// read from resolved; textFlags combines Style and Size by bitwise OR, masked to 32 bits.
		/// </summary>
		public override bool GetTextProperties(IVisuStructFont font, LongWrapper textFlags, LongWrapper paintFlags, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool GetTextProperties = false;
			TextStyle resolved=new TextStyle(GlobalContext);
			TextStyle target=new TextStyle(GlobalContext);
			target=(TextStyle)(resolved);
			g.Visuelembase.jkt(fontLayout, valueLabel, valueState.IsFilled, target, GlobalContext);
			((FontSettings)(font)).__MOVE(resolved.Font, GlobalContext);
			textFlags.value=unchecked(unchecked(resolved.Style)|(resolved.Size))&0xffffffff;
			return GetTextProperties;
		}
		
		/// <summary>
		/// Inflates a copy of the region by size.Version and picks one of three drawing paths:
		/// DrawArc with mode 0 in alternate mode, DrawArc with mode 1 for a single value, or aun
		/// with gradient settings from style in multi-value mode. A non-empty caption is then
		/// drawn, through bcm with the raw textBuffer while the commands are dirty, otherwise
		/// through DrawCharText with the text from GetPaintedCaption.
		/// </summary>
		public virtual bool DrawLine(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool DrawLine = false;
			char[] displayText;
			ChildSlots bounds=new ChildSlots(GlobalContext);
			RenderTarget target=null;
			FilledColorScheme colors=new FilledColorScheme(GlobalContext);
			long fillColor = 0L;
			long frameColor = 0L;
			VisuPoint offset=new VisuPoint(GlobalContext);
			TextStyle textStyle=new TextStyle(GlobalContext);
			short rotation = 0;
			short offsetX = 0;
			short offsetY = 0;
			target=Data.PaintBuffer;
			bounds=(ChildSlots)(region.__getDeepCopy(GlobalContext));
			g.Visuelembase.InflateRegion(bounds, size.Version, GlobalContext);
			if (useAlternateMode) {
				Data.GlobalData.ChartMath.DrawArc(bounds, startAngle, endAngle, (short)0, size, valueState, true, false, Data, target, GlobalContext);
			} else {
				if (!(isMultiValue)) {
					Data.GlobalData.ChartMath.DrawArc(bounds, startAngle, endAngle, (short)1, size, valueState, true, false, Data, target, GlobalContext);
				} else {
					// When either change flag is set, the secondary color of valueState is passed
					// through AdjustBrightness with 220 and used for both fill and frame;
					// otherwise the colors come from style.Color1, style.Color2 and
					// style.BrightColor with valueState's primary color.
					if (valueChanged|offsetChanged) {
						colors=(FilledColorScheme)(valueState).__getDeepCopy(GlobalContext);
						fillColor=(g.Visuelembase.AdjustBrightness(colors.SecondaryColor, (short)220, GlobalContext))&0xffffffff;
						frameColor=fillColor&0xffffffff;
					} else {
						colors.SecondaryColor=(style.Color1)&0xffffffff;
						colors.PrimaryColor=(valueState.PrimaryColor)&0xffffffff;
						fillColor=(style.Color2)&0xffffffff;
						frameColor=(style.BrightColor)&0xffffffff;
					}
					offset.X=style.CenterX;
					offset.Y=style.CenterY;
					Data.GlobalData.ChartMath.aun(bounds, startAngle, endAngle, (short)1, size, colors, fillColor, style.ahw, offset, style.GradientType, style.UseTwoColors, style.Brightness, frameColor, true, true, false, Data, Data.PaintBuffer, GlobalContext);
				}
			}
			// Text is drawn only when the caption has a non-zero length; GetTextMargins can then
			// shift and rotate the bounds used for it.
			if (g.Visuelembase.GetStringLength(text.Caption, GlobalContext)>0) {
				TextStyle styleTarget=new TextStyle(GlobalContext);
				styleTarget=(TextStyle)(textStyle);
				g.Visuelembase.jkt(fontLayout, valueLabel, valueState.IsFilled, styleTarget, GlobalContext);
				ShortWrapper xWrapper=new ShortWrapper((short)0);
				ShortWrapper yWrapper=new ShortWrapper((short)0);
				g.Visuelembase.GetTextMargins(true, xWrapper, yWrapper, GlobalContext);
				offsetX=xWrapper.value;
				offsetY=yWrapper.value;
				// The text box is shifted and rotated only when GetTextMargins reports a positive offset on
				// either axis.
				if (offsetX>0|offsetY>0) {
					// The rotation for the margins comes from jla using shape and geometry.Extra3.
					rotation=g.Visuelems.jla(false, shape, null, geometry.Extra3, GlobalContext);
					g.Visuelembase.ApplyTextMargins(bounds, textStyle, offsetX, offsetY, rotation, pointValue, GlobalContext);
				}
				if (g.Visuelembase.Commands.IsDirty) {
					// Text flags are the bitwise OR of Style, Size, Constants2.biy and Alignment;
					// both branches use the same combination.
					Data.GlobalData.ChartMath.bcm(bounds, textStyle.Font, new __IecString(Visualisation.GetNamespace(GlobalContext)), textBuffer, text.Caption, g.Visuelembase.Commands.IsPaused, unchecked(unchecked(unchecked((textStyle.Style)|(textStyle.Size))|(g.Visuelembase.Constants2.biy))|(textStyle.Alignment)), Data, target, GlobalContext);
				} else {
					ElementTexts texts=text;
					char[] converted=g.Visuelembase.GetPaintedCaption(caption, Visualisation, texts, GlobalContext);
					displayText=converted;
					Data.GlobalData.ChartMath.DrawCharText(bounds, textStyle.Font, displayText, g.Visuelembase.Commands.IsPaused, unchecked(unchecked(unchecked((textStyle.Style)|(textStyle.Size))|(g.Visuelembase.Constants2.biy))|(textStyle.Alignment)), true, Data, target, GlobalContext);
				}
			}
			return DrawLine;
		}
		
		/// <summary>
		/// Folds animation values into the angles, wraps each into 0..360, then converts them:
		/// startAngle becomes 360 minus itself when positive, and endAngle becomes a span between
		/// the two. For example start 30 and end 90 give startAngle 330 and endAngle 360 - 60 =
		/// 300; start 90 and end 30 give 270 and 60; equal angles give endAngle 0.
		/// </summary>
		public virtual bool NormalizeAngles(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool NormalizeAngles = false;
			short originalStart = 0;
			short originalEnd = 0;
			short remainder = 0;
			if (!(startAnimation==g.Visuelembase.Constants2.NullObject)) {
				startAngle+=__ConversionFunctions.REAL_TO_INT((float)(startAnimation.GetValue(GlobalContext)));
				// Negative angles wrap upward: -30 gives remainder 30 and so 330, while -360 gives
				// remainder 0 and so 360, which stays because only values above 360 are reduced.
				if (startAngle<0) {
					remainder = (short)(-startAngle * 1);
					remainder %= 360;
					startAngle=(short)(360-remainder);
				}
				// Only values strictly above 360 are reduced, so 400 becomes 40 and 360 stays 360.
				if (startAngle>360) {
					startAngle%=360;
				}
			}
			if (!(endAnimation==g.Visuelembase.Constants2.NullObject)) {
				endAngle+=__ConversionFunctions.REAL_TO_INT((float)(endAnimation.GetValue(GlobalContext)));
				if (endAngle<0) {
					remainder = (short)(-endAngle * 1);
					remainder %= 360;
					endAngle=(short)(360-remainder);
				}
				if (endAngle>360) {
					endAngle%=360;
				}
			}
			originalStart=startAngle;
			originalEnd=endAngle;
			// A zero start stays 0 rather than becoming 360.
			if (startAngle>0) {
				startAngle=(short)(360-startAngle);
			}
			// endAngle still holds the wrapped end here, equal to originalEnd.
			if (originalStart==endAngle) {
				endAngle=0;
			} else {
				if (originalStart<endAngle) {
					endAngle=(short)(360-(originalEnd-originalStart));
				} else {
					if (originalStart>endAngle) {
						endAngle=(short)(originalStart-originalEnd);
					}
				}
			}
			return NormalizeAngles;
		}
		
		public virtual void SetRectangle(IRectangleHandler rectangle, IGlobalContext GlobalContext) {
			parent=rectangle;
		}
		
		public virtual bool IsStaticElement(IGlobalContext GlobalContext) {
			bool IsStaticElement = false;
			IsStaticElement=isStatic;
			return IsStaticElement;
		}
		
		/// <summary>
		/// Stores the origin and rebuilds region from geometry through RefreshGeometry.
		/// </summary>
		public virtual void SetPosition2(short x, short y, IGlobalContext GlobalContext) {
			originX=x;
			originY=y;
			RefreshGeometry(GlobalContext);
		}
		
		/// <summary>
		/// Returns size.Version, which Update refreshes from layout.Mode and the binding may
		/// replace.
		/// </summary>
		public virtual short GetValue(IGlobalContext GlobalContext) {
			short GetValue =0;
			short value = 0;
			value=(short)(size.Version);
			GetValue=value;
			return GetValue;
		}
		
		/// <summary>
		/// Registration only moves from -1 to 0 while the commands are running; a later call leaves
		/// any other id as it is.
		/// </summary>
		public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool Initialize = false;
			Visualisation=visualisation;
			if (registrationId==-1 & g.Visuelembase.Commands.IsRunning) {
				registrationId=0;
			}
			return Initialize;
		}
		
		/// <summary>
		/// Works on deep copies of the arguments, so the caller's points, colors and look are not
		/// touched; mode 0 is used in alternate mode and mode 1 otherwise.
		/// </summary>
		public virtual bool PaintAt(ChildSlots points, FilledColorScheme colors, ElementLook look, IGlobalContext GlobalContext) {
			points=(ChildSlots)points.__getDeepCopy(GlobalContext);
			colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look=(ElementLook)look.__getDeepCopy(GlobalContext);
			bool PaintAt = false;
			if (useAlternateMode) {
				Data.GlobalData.ChartMath.DrawArc(points, startAngle, endAngle, (short)0, look, colors, true, false, Data, Data.PaintBuffer, GlobalContext);
			} else {
				Data.GlobalData.ChartMath.DrawArc(points, startAngle, endAngle, (short)1, look, colors, true, false, Data, Data.PaintBuffer, GlobalContext);
			}
			return PaintAt;
		}
		
		public override bool Destruct(IGlobalContext GlobalContext) {
			bool Destruct = false;
			return Destruct;
		}
		
		/// <summary>
		/// In copy code the registration is kept; otherwise a registered id is released through
		/// Commands.Pump and reset to -1, so a second call does nothing.
		/// </summary>
		public virtual bool ReleaseRegistration(bool inCopyCode, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool ReleaseRegistration = false;
			if (!(inCopyCode)) {
				if (!(registrationId==-1)) {
					g.Visuelembase.Commands.Pump.Release(registrationId, GlobalContext);
					registrationId=-1;
				}
			}
			return ReleaseRegistration;
		}
		
		/// <summary>
		/// A redraw is requested only while Toggle is neither enabled nor focused and an input
		/// handler exists; with elementIndex 0 or more the answer is whether the handler's element
		/// info differs from Fg.ali, and with a negative index it is true.
		/// </summary>
		public virtual bool ShouldRedraw(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool ShouldRedraw = false;
			VisuFbInputBase handler=inputHandler;
			if (!(Toggle.IsEnabled) & !(Toggle.IsFocused) & !(inputHandler==g.Visuelembase.Constants2.NullObject)) {
				if (!(handler==g.Visuelembase.Constants2.NullObject) & (elementIndex)>=0) {
					ShouldRedraw=!((handler.GetElementInfo(Data, this, (elementIndex), GlobalContext))==g.Visuinputs.Fg.ali);
				} else {
					ShouldRedraw = true;
				}
			}
			return ShouldRedraw;
		}
		
		/// <summary>
		/// Builds the rectangle from geometry rather than the current region: the margin is
		/// look.Version with a floor of 1, where look comes from layout.Mode, or from size when a
		/// binding exists, and layout.Position 5 forces 1. For example Mode 0 gives margin 1 and
		/// Mode 4 gives 4; GetPlacementRect then applies Extra3, pointValue and shape.
		/// </summary>
		public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			IVisuStructSimpleRectangle GetCompleteSurroundingRect=new VisuRectangle(GlobalContext);
			ChildSlots points=new ChildSlots(GlobalContext);
			short margin = 0;
			ElementLook look=new ElementLook(GlobalContext);
			g.Visuelembase.ShapeToRectangle(geometry, points, GlobalContext);
			look.Version=layout.Mode;
			if (!(dataBinding==g.Visuelembase.Constants2.NullObject)) {
				// With a binding, the whole size record, including its current Version, replaces
				// the look built from layout.Mode.
				look=(ElementLook)(size.__getDeepCopy(GlobalContext));
			}
			if (layout.Position==5) {
				look.Version=1;
			}
			margin=Math.Max((short)1, look.Version);
			g.Visuelembase.DeflateRegion(points, (short)(-margin), (short)(-margin), (short)(-margin), (short)(-margin), GlobalContext);
			GetCompleteSurroundingRect=g.Visuelembase.GetPlacementRect(points, geometry.Extra3, pointValue, shape, null, GlobalContext);
			return GetCompleteSurroundingRect;
		}
		
		/// <summary>
		/// Draws only when limit.Reference exists and its value, clamped at 0, is positive: the
		/// line is drawn twice, with the lower colors after dlf(0) and the upper colors after
		/// dlf(1), and valueState and both change flags are saved before and restored after the two
		/// passes. A value of -5 clamps to 0, so nothing is drawn and false is returned.
		/// </summary>
		public virtual bool ApplyDragRange(IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool ApplyDragRange = false;
			OutlinedColorScheme savedState=new OutlinedColorScheme(GlobalContext);
			bool savedValueChanged = false;
			bool savedOffsetChanged = false;
			FilledColorScheme lowerColors=new FilledColorScheme(GlobalContext);
			FilledColorScheme upperColors=new FilledColorScheme(GlobalContext);
			long limitValue = 0L;
			ApplyDragRange=false;
			if (!(limit.Reference==g.Visuelembase.Constants2.NullObject)) {
				// Negative values clamp to 0 before INT_TO_UDINT, and dle receives the value even
				// when it is 0.
				limitValue=(__ConversionFunctions.INT_TO_UDINT(Math.Max((short)0, limit.Reference.CurrentValue)))&0xffffffff;
				Data.GlobalData.ChartMath.dle(limitValue, Data.PaintBuffer, GlobalContext);
			}
			if (limitValue > 0L) {
				FilledColorScheme lowerTarget=new FilledColorScheme(GlobalContext);
				lowerTarget=(FilledColorScheme)(lowerColors);
				FilledColorScheme upperTarget=new FilledColorScheme(GlobalContext);
				upperTarget=(FilledColorScheme)(upperColors);
				g.Visuelembase.jlt(valueSource, trigger, lowerTarget, upperTarget, GlobalContext);
				savedState=(OutlinedColorScheme)(valueState.__getDeepCopy(GlobalContext));
				savedValueChanged=valueChanged;
				savedOffsetChanged=offsetChanged;
				Data.GlobalData.ChartMath.dlf((short)0, Data.PaintBuffer, GlobalContext);
				// ApplyValueRange rewrites valueState and, in multi-value mode, the change flags
				// that DrawLine reads, which is why they are restored after the second pass.
				ApplyValueRange(lowerColors, false, GlobalContext);
				DrawLine(GlobalContext);
				Data.GlobalData.ChartMath.dlf((short)1, Data.PaintBuffer, GlobalContext);
				ApplyValueRange(upperColors, true, GlobalContext);
				DrawLine(GlobalContext);
				valueState=(OutlinedColorScheme)(savedState.__getDeepCopy(GlobalContext));
				valueChanged=savedValueChanged;
				offsetChanged=savedOffsetChanged;
				ApplyDragRange=true;
			}
			return ApplyDragRange;
		}
		
		/// <summary>
		/// Events from the input source or a closed dialog go straight to the input handler and
		/// return its result. Otherwise, while not enabled, the handler receives the event for a
		/// non-negative elementIndex, and when there is no handler or its element info equals
		/// Fg.ali, DefaultHandleInput runs unless in alternate mode, replacing the handler's
		/// result.
		/// </summary>
		public override bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool HandleInput = false;
			VisuFbInputBase handler=inputHandler;
			bool handled = false;
			// & and | evaluate both sides, so the VisuEvent casts run even without a handler and
			// throw InvalidCastException for any other event type.
			if (!(inputHandler==g.Visuelembase.Constants2.NullObject) & (((VisuEvent)(inputEvent)).Source==g.Visuelembase.Constants2.InputSource|((VisuEvent)(inputEvent)).Source==g.Cmpvisuhandler.EventKind.DialogClosed)) {
				HandleInput=inputHandler.DispatchMouseEvent((VisuEvent)(inputEvent), Data, this, elementIndex, GlobalContext);
				return HandleInput;
			}
			if (!(Toggle.IsEnabled)) {
				if (!(inputHandler==g.Visuelembase.Constants2.NullObject)) {
					if (!((elementIndex)<0)) {
						// handled records whether the handler's element info equals Fg.ali, taken
						// before the event is dispatched to it.
						handled=(handler.GetElementInfo(Data, this, elementIndex, GlobalContext))==g.Visuinputs.Fg.ali;
						HandleInput=handler.DispatchMouseEvent((VisuEvent)(inputEvent), Data, this, elementIndex, GlobalContext);
					}
				}
				if (inputHandler==g.Visuelembase.Constants2.NullObject |handled) {
					if (!(useAlternateMode)) {
						HandleInput=g.Visuelembase.DefaultHandleInput((VisuEvent)(inputEvent), Data, (StatefulVisualElement)this, GlobalContext);
					}
				}
			}
			return HandleInput;
		}
		
		/// <summary>
		/// The region copy is passed to InflateRegion with twice size.Version, so Version 3 passes
		/// 6, before DrawRegion gives the result.
		/// </summary>
		public virtual bool HitTest(long paintFlags, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			bool HitTest = false;
			ChildSlots bounds=new ChildSlots(GlobalContext);
			bounds=(ChildSlots)(region.__getDeepCopy(GlobalContext));
			g.Visuelembase.InflateRegion(bounds, (short)((size.Version)*(2)), GlobalContext);
			HitTest=(Data.GlobalData.ChartMath.DrawRegion(bounds, Data, GlobalContext));
			return HitTest;
		}
		
		/// <summary>
		/// A focus query is answered directly with the focus flag. Every other query goes to HandleElementInfo,
		/// which may assign a new element index through the wrapper.
		/// </summary>
		public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext) {
			__GlobalContext g = (__GlobalContext)GlobalContext;
			short ElementInfo =0;
			IElementInfoProvider2 provider=inputHandler;
			if (g.Visuelembase.InfoCodeSet.ToggleState==((visuelembase.ElementInfo)(info)).RequestedInfo) {
				((visuelembase.ElementInfo)(info)).Param1=__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused)&0xffffffff;
				ElementInfo=g.Visuelembase.InfoCodeSet.AccessRead;
				return ElementInfo;
			}
			// The element index goes in and comes back through the wrapper, so HandleElementInfo
			// can assign a new one.
			IntWrapper indexWrapper=new IntWrapper(elementIndex);
			ShapePoint position=geometry;
			short result=g.Visuelembase.HandleElementInfo((visuelembase.ElementInfo)(info), Toggle.IsEnabled, Toggle.IsFocused, provider, this, indexWrapper, position, GlobalContext);
			elementIndex=indexWrapper.value;
			ElementInfo=result;
			return ElementInfo;
		}
		
		/// <summary>
		/// Writes the given colors and fill flag into valueState. In multi-value mode valueChanged
		/// follows the fill flag and offsetChanged compares the secondary color with the normal
		/// one, which is how the lower and upper passes of ApplyDragRange get different DrawLine
		/// colors.
		/// </summary>
		public virtual void ApplyValueRange(FilledColorScheme colors, bool filled, IGlobalContext GlobalContext) {
			colors=(FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			valueState.PrimaryColor=(colors.PrimaryColor)&0xffffffff;
			valueState.SecondaryColor=(colors.SecondaryColor)&0xffffffff;
			valueState.IsFilled=filled;
			if (isMultiValue) {
				if (filled) {
					valueChanged=true;
				} else {
					valueChanged=false;
				}
				if (!((valueState.SecondaryColor)==(valueSource.NormalColors.SecondaryColor))) {
					offsetChanged=true;
				} else {
					offsetChanged=false;
				}
			}
		}
	}
}
