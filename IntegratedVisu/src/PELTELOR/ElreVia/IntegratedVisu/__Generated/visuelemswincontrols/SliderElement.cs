/*
 * Implements a slider element: it maps a float value in a configured range onto a thumb position,
 * draws the track, thumb, ticks and value labels, and turns pointer and step events into writes to
 * a bound online variable. Configuration arrives through SetValuesGeneric, which needs
 * CreateAnimationInstances to have created the bound objects first; Initialize then calls
 * AttachVisualisation to pick the style and colours. SetClientData marks the layout as pending,
 * and RefreshContent (or a measure result in HandleInput) calls RecalculateSteps, which lays out
 * the track with LayoutHorizontal or LayoutTicks and then lets UpdateLayout place the thumb and
 * its hit region. All geometry lives in the Geometry state, which painting, hit-testing and the
 * update checksums read. Input handlers set PointerPosition and the psk/psl flags, RefreshContent
 * and ApplyValueChange turn them into CurrentValue, and GetUpdateCounter folds the result into the
 * checksum that decides redraws.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	/// <summary>
	/// Most behaviour comes in two variants chosen by SliderConfigValue.bbs. With bbs 0 the track
	/// runs along X between Geometry.psr and pss (LayoutHorizontal, DrawTicksVertical, the X
	/// branches of input and hit-testing). Otherwise it runs along Y between pst and psu
	/// (LayoutTicks, DrawLowerLabels). bbt and bbu then choose which end of the X or Y axis holds
	/// MaxValue, and a change to one variant generally has a mirror in the other.
	/// </summary>
	public class SliderElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementSource, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IActivatable, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextStyle;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextLayout;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ElementBorder;
		/// <summary>
		/// Both strings hold 50 characters. FormatString is used with ValueFormatter.Printf while
		/// Commands.IsPaused is false, and AltFormatString with ValueFormatter.Measure while it is
		/// true. DrawLowerLabels, DrawTicksVertical, Paint and RefreshContent all repeat this same
		/// choice.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatString;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AltFormatString;
		/// <summary>
		/// Its Caption is the output buffer for every formatted label. Initialize and
		/// RefreshContent reset it to RangeSettingsValue.lwe.Chars, so each refresh starts the
		/// translation from that source text.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts LabelText;
		/// <summary>
		/// One formatter serves every label. Each use overwrites PrintfText, TextFlags and the
		/// variable it holds, and the drawing code reads PrintfText right after formatting, before
		/// the next label is prepared.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable ValueFormatter;
		/// <summary>
		/// The value the thumb shows. RefreshContent, ApplyValueChange and HandleStepKey each clamp
		/// it into [MinValue, MaxValue] before it is used for layout or written to PrimaryVariable.
		/// </summary>
		public float CurrentValue;
		/// <summary>
		/// Number of major ticks, set by RecalculateSteps as 1 + (MaxValue − MinValue) / MajorStep,
		/// truncated. Zero skips all tick and label drawing. A value of 1 skips the divisions by
		/// StepCount − 1 in the layout and step-size code.
		/// </summary>
		public short StepCount;
		/// <summary>
		/// Value difference between adjacent major ticks. Label i shows MinValue + i·StepSize or
		/// MaxValue − i·StepSize, depending on direction. Example: range 0..100 with 11 ticks gives
		/// 10.
		/// </summary>
		public float StepSize;
		/// <summary>
		/// Set by SetSelectionRect, which clears it for style 10 when the fill rectangle psv has
		/// turned inside out. DrawValueLabels draws the style 10 marker only while it is true.
		/// </summary>
		public bool ShowMarker;
		/// <summary>
		/// Pointer position relative to Position, stored by HandleInput for each event inside the
		/// element or while it is bound. RefreshContent, ApplyValueChange and SetThumbTarget read
		/// it later, so it keeps its last value after the pointer leaves.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint PointerPosition;
		/// <summary>
		/// Track section between the thumb and the track end on the side where the pointer was
		/// pressed. SetThumbTarget builds it, and PaintContent draws it highlighted while psl is
		/// set.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots SnapRect;
		/// <summary>
		/// Direction flags, set by SetThumbTarget on a press beside the thumb and cleared by
		/// ResetDirection at each MouseDown. ApplyValueChange adds or subtracts ThresholdValue for
		/// whichever flag is set.
		/// </summary>
		public bool DraggedForward;
		public bool DraggedBackward;
		/// <summary>
		/// Step used when the track is pressed beside the thumb. RefreshContent reads it from
		/// SecondaryVariable and caps it at MaxValue − MinValue + 1. Zero switches off the snap
		/// behaviour in PaintContent, SetThumbTarget and ApplyValueChange.
		/// </summary>
		public float ThresholdValue;
		/// <summary>
		/// Two-point line list reused for every tick. Its Points refer to the context-wide Handlers
		/// array, which the tick loops overwrite before each draw.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList TickStyle;
		/// <summary>
		/// Minor divisions per major step, from MajorStep / MinorStep. SubStepCount − 1 minor ticks
		/// are drawn between neighbouring major ticks.
		/// </summary>
		public short SubStepCount;
		/// <summary>
		/// Chosen in AttachVisualisation from GetVisuMode; it stays at 0 from __init when the
		/// element has zero size. Styles 8, 9 and 10 get their own colours, sizes and drawing.
		/// Styles 0 and 1 get their own thumb drawing in DrawSlider. Any other value takes the
		/// default branches.
		/// </summary>
		public short SliderStyle;
		/// <summary>
		/// Used as a colour holder. AttachVisualisation stores colours in StartTicks, DurationTicks
		/// and, for the default style, CurrentTicks, and the drawing methods read them back as fill
		/// and frame colours.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues ThumbStyle;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ThumbColor;
		/// <summary>
		/// Colours for the thumb's inner marks in DrawTickMarks: FillColorOn while Geometry.psk is
		/// set, FillColorOff otherwise. Style 8 also fills its inner thumb and its selection
		/// rectangle with FillColorOn.
		/// </summary>
		public long FillColorOn;
		public long FillColorOff;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ThumbHighlight;
		/// <summary>
		/// Frame and fill colours of the style 10 track, which DrawValueLabels draws before the
		/// inner part.
		/// </summary>
		public long TrackColorA;
		public long TrackColorB;
		/// <summary>
		/// Layout and interaction state. The layout methods fill psr/pss (span on X), pst/psu (span
		/// on Y), psq (pixels per major step), psw (half thumb size), psx (thumb), psy (thumb hit
		/// region) and psm–psp (tick line ends). HandleInput sets psk and psl. psj holds the
		/// measured label size and avh a pending measurement.
		/// </summary>
		public SliderState Geometry;
		/// <summary>
		/// −1 means no client registration. AttachVisualisation sets it to 0 while
		/// Commands.IsRunning, and ReleaseRegistration passes it to Pump.Release and resets it to
		/// −1.
		/// </summary>
		public int ClientDataId;
		/// <summary>
		/// Counter folded into GetUpdateCounter. ComputeHitMask increments it modulo 2^32 when an
		/// event leaves the compared states equal, so the next GetUpdateRects still sees a new
		/// counter and invalidates the element.
		/// </summary>
		public long Revision;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets ThumbSize;
		/// <summary>
		/// Set only by Initialize, when RangeSettingsValue.ptg is zero or negative. It makes the
		/// layout use the measured label size psj for label space, end margins and label thinning.
		/// </summary>
		public bool UseAbsoluteScale;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2 ImageCopy;
		/// <summary>
		/// One-slot array, filled in __init from ImageCopy.__getDeepCopy. ApplyTo marks its slot
		/// with 128 and passes the array on with a count of 1.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] ChildElements;
		/// <summary>
		/// Bound value variable. It stays null until CreateAnimationInstances finds one of its ids.
		/// HandleInput, ComputeHitMask, UpdateLayout and RefreshContent check it against NullObject
		/// before using it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue PrimaryVariable;
		/// <summary>
		/// Supplies ThresholdValue in RefreshContent. Like PrimaryVariable, it is created only when
		/// CreateAnimationInstances sees one of its ids.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue SecondaryVariable;
		/// <summary>
		/// Changes how a press behaves. With it set, a press outside psy still sets psk, the thumb
		/// hit region is not widened, snap stepping is off, and ApplyValueChange maps the pointer
		/// position straight to a value.
		/// </summary>
		public bool IsReadOnly;
		/// <summary>
		/// Range, steps and label options. MinValue/MaxValue bound CurrentValue, and
		/// MajorStep/MinorStep feed RecalculateSteps. pte switches ticks and labels on. ptg is the
		/// label space in percent of the element extent, and a non-positive ptg selects absolute
		/// mode in Initialize. lwe holds the label text.
		/// </summary>
		public SliderRangeSettings RangeSettingsValue;
		/// <summary>
		/// Orientation and tick placement codes. bbs chooses the axis, and bbt and bbu the
		/// direction on X and on Y. pti (for bbs 0) and ptl (otherwise) select the tick sides: 0 or
		/// 1 for one side, 2 for both.
		/// </summary>
		public SliderConfig SliderConfigValue;
		/// <summary>
		/// Optional binding for the Toggle flags, created by CreateAnimationInstances for any of
		/// five ids. RefreshContent commits it into Toggle each refresh, and its checksum feeds
		/// GetUpdateCounter.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ConnectorBinding;
		/// <summary>
		/// Receives events whose source is Constants2.InputSource in HandleInput. ShouldRedraw also
		/// consults it through GetElementInfo.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
		/// <summary>
		/// Set by SetErrorState and folded into GetUpdateCounter, so a new code forces a repaint.
		/// Paint draws ErrorText in a frame while the code is nonzero with bit 31 clear.
		/// </summary>
		protected long ErrorCode = 0;
		protected string ErrorText = "???";
		/// <summary>
		/// Runs __init through Activate after the base constructor, so a new instance has every
		/// field at its default.
		/// </summary>
		public SliderElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext) {
			Activate(false, false, GlobalContext);
		}
		/// <summary>
		/// Puts every field at its default: value fields to zero or false, structured members to
		/// new instances, bound objects to null, ClientDataId to −1 and InputHandler to the
		/// context's default toggle handler. Activate calls it, so activating again discards
		/// configuration applied earlier by SetValuesGeneric.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.TextStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			this.TextLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.ElementBorder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.FormatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(50);
			this.AltFormatString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(50);
			this.LabelText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.ValueFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable(GlobalContext);
			this.CurrentValue = 0;
			this.StepCount = 0;
			this.StepSize = 0;
			this.ShowMarker = false;
			this.PointerPosition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.SnapRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.DraggedForward = false;
			this.DraggedBackward = false;
			this.ThresholdValue = 0;
			this.TickStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			this.SubStepCount = 0;
			this.SliderStyle = 0;
			this.ThumbStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			this.ThumbColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.FillColorOn = 0;
			this.FillColorOff = 0;
			this.ThumbHighlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.TrackColorA = 0;
			this.TrackColorB = 0;
			this.Geometry = new SliderState(GlobalContext);
			this.ClientDataId = -1;
			this.Revision = 0;
			this.ThumbSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets(GlobalContext);
			this.UseAbsoluteScale = false;
			this.ImageCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2(GlobalContext);
			// ChildElements has exactly one slot; ApplyTo relies on this when it passes a count of
			// 1.
			this.ChildElements = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(new int[] {
				1
			}, GlobalContext);
			ChildElements[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)ImageCopy.__getDeepCopy(GlobalContext);
			// These stay null until CreateAnimationInstances creates them; before that,
			// SetValuesGeneric assignments to them throw and are dropped.
			this.PrimaryVariable = null;
			this.SecondaryVariable = null;
			this.IsReadOnly = false;
			this.RangeSettingsValue = new SliderRangeSettings(GlobalContext);
			this.SliderConfigValue = new SliderConfig(GlobalContext);
			this.ConnectorBinding = null;
			// Default input handler; SetValuesGeneric may replace it through either of two ids.
			this.InputHandler = context.Visuinputs.ToggleInputDefinition.ToggleElement;
		}
		/// <summary>
		/// The constructor first runs __init on the new instance, and __MOVE then overwrites it
		/// field by field from this one.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			SliderElement copy = new SliderElement(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		/// <summary>
		/// Copies state from another SliderElement. Nested structures go through __getDeepCopy or
		/// __MOVE. Data, Visualisation, Owner, the bound variables, ConnectorBinding and
		/// InputHandler are assigned as references, so the copy reads and writes the same bound
		/// objects. The cast throws InvalidCastException for an argument that is not a
		/// SliderElement.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			SliderElement source = (SliderElement)obj;
			this.Data = source.Data;
			this.Visualisation = source.Visualisation;
			this.Owner = source.Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
			this.StaticStateSet = source.StaticStateSet;
			this.IsEnabled = source.IsEnabled;
			this.LineWidth = source.LineWidth;
			this.LastIndex = source.LastIndex;
			this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy(GlobalContext);
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
			this.TextStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)source.TextStyle.__getDeepCopy(GlobalContext);
			this.TextLayout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.TextLayout.__getDeepCopy(GlobalContext);
			this.ElementBorder = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.ElementBorder.__getDeepCopy(GlobalContext);
			this.FormatString.__MOVE(source.FormatString);
			this.AltFormatString.__MOVE(source.AltFormatString);
			this.LabelText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.LabelText.__getDeepCopy(GlobalContext);
			this.ValueFormatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)source.ValueFormatter.__getDeepCopy(GlobalContext);
			this.CurrentValue = source.CurrentValue;
			this.StepCount = source.StepCount;
			this.StepSize = source.StepSize;
			this.ShowMarker = source.ShowMarker;
			this.PointerPosition = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)source.PointerPosition.__getDeepCopy(GlobalContext);
			this.SnapRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.SnapRect.__getDeepCopy(GlobalContext);
			this.DraggedForward = source.DraggedForward;
			this.DraggedBackward = source.DraggedBackward;
			this.ThresholdValue = source.ThresholdValue;
			this.TickStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)source.TickStyle.__getDeepCopy(GlobalContext);
			this.SubStepCount = source.SubStepCount;
			this.SliderStyle = source.SliderStyle;
			this.ThumbStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)source.ThumbStyle.__getDeepCopy(GlobalContext);
			this.ThumbColor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.ThumbColor.__getDeepCopy(GlobalContext);
			this.FillColorOn = source.FillColorOn;
			this.FillColorOff = source.FillColorOff;
			this.ThumbHighlight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.ThumbHighlight.__getDeepCopy(GlobalContext);
			this.TrackColorA = source.TrackColorA;
			this.TrackColorB = source.TrackColorB;
			// Unlike the other structured members, Geometry is assigned directly rather than
			// through __getDeepCopy.
			this.Geometry = source.Geometry;
			this.ClientDataId = source.ClientDataId;
			this.Revision = source.Revision;
			this.ThumbSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets)source.ThumbSize.__getDeepCopy(GlobalContext);
			this.UseAbsoluteScale = source.UseAbsoluteScale;
			this.ImageCopy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)source.ImageCopy.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ChildElements, this.ChildElements, GlobalContext);
			this.PrimaryVariable = source.PrimaryVariable;
			this.SecondaryVariable = source.SecondaryVariable;
			this.IsReadOnly = source.IsReadOnly;
			this.RangeSettingsValue = (SliderRangeSettings)source.RangeSettingsValue.__getDeepCopy(GlobalContext);
			this.SliderConfigValue = (SliderConfig)source.SliderConfigValue.__getDeepCopy(GlobalContext);
			this.ConnectorBinding = source.ConnectorBinding;
			this.InputHandler = source.InputHandler;
		}
		/// <summary>
		/// Applies configuration values keyed by fixed numeric ids. Each id is handled in its own
		/// try with an empty catch, so a value of the wrong type or an unparsable string leaves
		/// that one member unchanged while the remaining ids are still applied. Integer fields
		/// accept a string (parsed with TryParse) or any convertible value (through Convert).
		/// Booleans are taken only when the value already is a bool.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
			object key = null;
			object value = null;
			try {
				// Keys are boxed longs. Hashtable compares keys with Equals, so a table filled
				// with int keys of the same number matches none of them.
				key = 397264524L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// PrimaryVariable is null until CreateAnimationInstances has run for a
						// table containing this id; before that, the access throws and the empty
						// catch drops the name.
						PrimaryVariable.VariableName = (string)value;
						PrimaryVariable.Element = this;
					} catch {
					}
				}
				key = 2541109501L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						SecondaryVariable.VariableName = (string)value;
						SecondaryVariable.Element = this;
					} catch {
					}
				}
				key = 681815230L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// A non-bool value, such as the string "true" or the number 1, is ignored
						// without conversion.
						if (value is bool) IsReadOnly = (bool)value;
					} catch {
					}
				}
				key = 3352862552L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool) RangeSettingsValue.pte = (bool)value;
					} catch {
					}
				}
				key = 1404881523L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// Convert.ToSingle parses strings with the current culture and returns 0
						// for null. It throws for inputs such as non-numeric strings; the throw is
						// swallowed and MinValue keeps its old value.
						RangeSettingsValue.MinValue = System.Convert.ToSingle(value);
					} catch {
					}
				}
				key = 3837067714L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						RangeSettingsValue.MaxValue = System.Convert.ToSingle(value);
					} catch {
					}
				}
				key = 2867424708L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						RangeSettingsValue.MajorStep = System.Convert.ToSingle(value);
					} catch {
					}
				}
				key = 440407611L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						RangeSettingsValue.MinorStep = System.Convert.ToSingle(value);
					} catch {
					}
				}
				key = 2985826283L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// lwe.Chars becomes LabelText.Caption in Initialize and RefreshContent,
						// while lwe.Text is passed to the translator in RefreshContent.
						RangeSettingsValue.lwe.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					} catch {
					}
				}
				key = 2080633722L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						RangeSettingsValue.lwe.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					} catch {
					}
				}
				key = 2608923542L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// A string is parsed with Int16.TryParse and ignored if parsing fails, so
						// "70000" leaves ptg unchanged. Any other value goes through
						// Convert.ToInt16, which rounds a double to even (2.5 gives 2), turns null
						// into 0 and throws on overflow; that throw is swallowed.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) RangeSettingsValue.ptg = parsed; else if (!(value is string)) RangeSettingsValue.ptg = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 469634675L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// Same parsing rule. pti selects the tick sides for bbs 0, as read in
						// PaintContent and LayoutHorizontal.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) SliderConfigValue.pti = parsed; else if (!(value is string)) SliderConfigValue.pti = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 1274183999L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// ptl selects the tick sides when bbs is not 0, as read in PaintContent
						// and LayoutTicks.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) SliderConfigValue.ptl = parsed; else if (!(value is string)) SliderConfigValue.ptl = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 2640826223L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// bbs chooses the axis: 0 lays the track along X, any other value along Y,
						// and every layout, drawing and input branch follows it.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) SliderConfigValue.bbs = parsed; else if (!(value is string)) SliderConfigValue.bbs = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 3675497837L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// bbt sets the direction on X. With 1, ComputeThumbPosition measures from
						// MaxValue, so MaxValue sits at psr, the low-X end.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) SliderConfigValue.bbt = parsed; else if (!(value is string)) SliderConfigValue.bbt = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 3841252171L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// bbu sets the direction on Y. With 0, MaxValue sits at pst, the low-Y
						// end; with 1, MinValue sits there.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) SliderConfigValue.bbu = parsed; else if (!(value is string)) SliderConfigValue.bbu = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 2880254039L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// ConnectorBinding exists only when CreateAnimationInstances saw this id
						// or one of the other four binding ids; otherwise the assignment throws
						// and is dropped.
						if (value is bool) ConnectorBinding.Source.IsEnabled = (bool)value;
					} catch {
					}
				}
				key = 2496894244L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool) ConnectorBinding.Source.IsFocused = (bool)value;
					} catch {
					}
				}
				key = 2032199554L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool) ConnectorBinding.Source.IsVisible = (bool)value;
					} catch {
					}
				}
				key = 684573748L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						if (value is bool) ConnectorBinding.Source.IsLocked = (bool)value;
					} catch {
					}
				}
				key = 1992176533L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int32 parsed;
						// ChangeMask follows the same parse-or-convert rule, using Int32.
						if (value is string && System.Int32.TryParse((string)value, out parsed)) ConnectorBinding.ChangeMask = parsed; else if (!(value is string)) ConnectorBinding.ChangeMask = System.Convert.ToInt32(value);
					} catch {
					}
				}
				key = 2831247615L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						// A value that is not a VisuFbInputBase throws InvalidCastException, which
						// the empty catch drops.
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
					} catch {
					}
				}
				key = 1649127785L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						// Position.X, Y and Extra1–Extra3 follow the same parse-or-convert rule.
						// HandleInput subtracts X and Y from pointer coordinates, and the layout
						// code uses Extra1 as the X extent and Extra2 as the Y extent.
						if (value is string && System.Int16.TryParse((string)value, out parsed)) Position.X = parsed; else if (!(value is string)) Position.X = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 357335551L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						if (value is string && System.Int16.TryParse((string)value, out parsed)) Position.Y = parsed; else if (!(value is string)) Position.Y = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 2422045748L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						if (value is string && System.Int16.TryParse((string)value, out parsed)) Position.Extra1 = parsed; else if (!(value is string)) Position.Extra1 = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 2134141914L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						if (value is string && System.Int16.TryParse((string)value, out parsed)) Position.Extra2 = parsed; else if (!(value is string)) Position.Extra2 = System.Convert.ToInt16(value);
					} catch {
					}
				}
				key = 3719097617L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						System.Int16 parsed;
						if (value is string && System.Int16.TryParse((string)value, out parsed)) Position.Extra3 = parsed; else if (!(value is string)) Position.Extra3 = System.Convert.ToInt16(value);
					} catch {
					}
				}
				// A second id also sets InputHandler. It is checked last, so it wins when both ids
				// are present.
				key = 9223372036854775793L;
				if (values.ContainsKey(key)) {
					try {
						value = values[key];
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
					} catch {
					}
				}
			} catch (System.Exception ex) {
				// Reached only by failures outside the per-id blocks, such as a null table; key
				// and value then show the last id tried.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Creates the bound objects that SetValuesGeneric fills, so it must run first for the same
		/// table. Each variable has two ids and ConnectorBinding five. Every id found creates a
		/// fresh instance, so when several are present the last replaces the earlier ones, and
		/// absent ids create nothing.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			object key = null;
			try {
				key = 397264524L;
				if (values.ContainsKey(key)) {
					PrimaryVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 2203921616L;
				if (values.ContainsKey(key)) {
					PrimaryVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 2541109501L;
				if (values.ContainsKey(key)) {
					SecondaryVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 897732306L;
				if (values.ContainsKey(key)) {
					SecondaryVariable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 2880254039L;
				if (values.ContainsKey(key)) {
					ConnectorBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2496894244L;
				if (values.ContainsKey(key)) {
					ConnectorBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2032199554L;
				if (values.ContainsKey(key)) {
					ConnectorBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 684573748L;
				if (values.ContainsKey(key)) {
					ConnectorBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 1992176533L;
				if (values.ContainsKey(key)) {
					ConnectorBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			} catch (System.Exception ex) {
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Stores a code that GetUpdateCounter folds into the redraw checksum and that Paint uses
		/// to decide on the error frame.
		/// </summary>
		public void SetErrorState(long dwError) {
			ErrorCode = dwError;
		}
		/// <summary>
		/// Text that Paint passes to DrawErrorFrame; it starts as "???".
		/// </summary>
		public void SetErrorText(string stError) {
			ErrorText = stError;
		}
		/// <summary>
		/// Reinitialises every field through __init whatever the arguments, and always returns
		/// false.
		/// </summary>
		public override bool Activate(bool firstInit, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		/// <summary>
		/// Invalidates the element's screen area when its state has changed for the given client,
		/// and always returns false. A change in the range checksum clears the stored label size. A
		/// change of GetUpdateCounter against the counter stored in the client slot invalidates the
		/// new rectangle, and also the old one when the two differ.
		/// </summary>
		public override bool GetUpdateRects(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientSlot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool hasHandle = false;
			long counter = 0;
			long checksum = 0;
			bool changed = false;
			// Nothing to do unless the base reports that this client needs an update for the
			// current command counter.
			if (!context.Visuelembase.IsUpdateRequired(clientIndex, context.Visuelembase.Commands.Counter, GlobalContext)) {
				return result;
			}
			changed = false;
			// ComputeValueChecksum covers MinValue, MaxValue, MajorStep and MinorStep. When any of
			// them changes, psj is reset to −1. With pte set, that makes Paint start a new label
			// measurement, and through GetUpdateCounter it also changes the counter below.
			checksum = (this.ComputeValueChecksum(GlobalContext) & 4294967295);
			if (checksum != Geometry.psh) {
				Geometry.psh = checksum & 4294967295;
				Geometry.psi = checksum & 4294967295;
				Geometry.psj.X = -1;
				Geometry.psj.Y = -1;
				changed = true;
			}
			// Masking with 4294967295 keeps the low 32 bits, the form in which clientSlot.Flags
			// stores the counter.
			counter = (GetUpdateCounter(GlobalContext) & 4294967295);
			clientSlot = Data.Info.Items[clientIndex];
			// Each client slot remembers the last counter it saw, so several clients are tracked
			// independently.
			if (counter != clientSlot.Flags || changed) {
				if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext)) {
					hasHandle = true;
				}
				// The invalid area is the element region inflated by the border's Version,
				// intersected with the handle rectangle when DrawElementHandle reports one.
				rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
				context.Visuelembase.InflateRect(rect, ElementBorder.Version, GlobalContext);
				if (hasHandle) {
					rect = context.Visuelembase.IntersectRects(rect, handleRect, GlobalContext);
				}
				Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
				clientSlot.Flags = counter & 4294967295;
				// When the slot already holds a rectangle, the previous area is invalidated as
				// well if it differs from the new one. The slot then keeps a copy of the new
				// rectangle.
				if ((object)clientSlot.Bounds != context.Visuelembase.Constants2.NullObject) {
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previous = clientSlot.Bounds;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle current = rect;
					bool same = context.Visuelembase.RectsEqual(previous, current, GlobalContext);
					if (!same) {
						Data.GlobalData.Canvas.Invalidate(clientSlot.Bounds, GlobalContext);
					}
					clientSlot.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a 32-bit checksum of what changes the element's appearance: thumb offset, the psk
		/// and psl flags, the binding and variable checksums, Revision, the measured label size and
		/// ErrorCode. GetUpdateRects compares it with the value stored per client.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long checksum = 0;
			// Uses the thumb offset in pixels from ComputeThumbPosition, so a value change moves
			// the checksum once it shifts the thumb by a whole pixel.
			checksum = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(ComputeThumbPosition(GlobalContext)) & 4294967295);
			checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(Geometry.psk), GlobalContext) & 4294967295);
			checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(Geometry.psl), GlobalContext) & 4294967295);
			if ((object)ConnectorBinding != context.Visuelembase.Constants2.NullObject) {
				checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, ConnectorBinding.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
			}
			if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
				checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, PrimaryVariable.GetChecksum(GlobalContext), GlobalContext) & 4294967295);
			}
			checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, Revision, GlobalContext) & 4294967295);
			if ((object)Geometry != context.Visuelembase.Constants2.NullObject) {
				checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(Geometry.psj.X), GlobalContext) & 4294967295);
				checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(Geometry.psj.Y), GlobalContext) & 4294967295);
			}
			checksum = context.Visuelembase.VisuFctAddChecksum(checksum, ErrorCode, GlobalContext);
			return checksum;
		}
		/// <summary>
		/// Draws the thumb rectangle psx in the look of SliderStyle. The psk flag and whether bbs
		/// is 0 are passed to the drawer.
		/// </summary>
		public virtual void DrawSlider(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots thumbRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues times = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			thumbRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Geometry.psx.__getDeepCopy(GlobalContext);
			// Style 1 draws with ThumbStyle itself. Style 0 works on the result of
			// ThumbStyle.__getDeepCopy and, while psk is set, puts ThumbStyle.CurrentTicks into
			// its StartTicks before drawing.
			if (SliderStyle == 1) {
				context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(thumbRect, Geometry.psk, SliderConfigValue.bbs == 0, true, true, Data, ThumbStyle, true, GlobalContext);
			} else if (SliderStyle == 0) {
				times = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)ThumbStyle.__getDeepCopy(GlobalContext);
				if (Geometry.psk) {
					times.StartTicks = (ThumbStyle.CurrentTicks & 4294967295);
				}
				context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(thumbRect, Geometry.psk, SliderConfigValue.bbs == 0, false, true, Data, times, false, GlobalContext);
			} else if (SliderStyle == 8) {
				colors.SecondaryColor = (ThumbStyle.StartTicks & 4294967295);
				colors.PrimaryColor = (ThumbStyle.StartTicks & 4294967295);
				Data.GlobalData.ChartMath.DrawRegionEdges(thumbRect, 2, look, colors, true, Data, target, GlobalContext);
				if (Geometry.psk) {
					colors.SecondaryColor = (FillColorOn & 4294967295);
					colors.PrimaryColor = (FillColorOn & 4294967295);
				} else {
					colors.SecondaryColor = (ThumbStyle.DurationTicks & 4294967295);
					colors.PrimaryColor = (ThumbStyle.DurationTicks & 4294967295);
				}
				this.ComputeInnerRect(thumbRect, GlobalContext);
				Data.GlobalData.ChartMath.DrawRegionEdges(thumbRect, 2, look, colors, true, Data, target, GlobalContext);
			} else if (SliderStyle == 9 || SliderStyle == 10) {
				context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(thumbRect, Geometry.psk, SliderConfigValue.bbs == 0, true, true, Data, times, true, GlobalContext);
				this.DrawTickMarks(GlobalContext);
			} else {
				context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(thumbRect, Geometry.psk, SliderConfigValue.bbs == 0, false, true, Data, times, true, GlobalContext);
			}
		}
		/// <summary>
		/// Fills rect with the element bounds and size with their width and height, then passes
		/// both to RenderLayeredCore; PaintContent reads them again afterwards. Example: bounds
		/// (10,20)–(110,60) give size (100,40). Always returns false.
		/// </summary>
		public virtual bool UpdateHandleRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			rect.__MOVE(context.Visuelembase.RegionToRect(Bounds, GlobalContext), GlobalContext);
			size.X = (short)(rect.BottomRight.X - rect.TopLeft.X);
			size.Y = (short)(rect.BottomRight.Y - rect.TopLeft.Y);
			Data.GlobalData.ChartMath.RenderLayeredCore(size, rect, false, true, false, 0, target, GlobalContext);
			return result;
		}
		/// <summary>
		/// Marks the static state as not set and reports false.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			this.StaticStateSet = false;
			return result;
		}
		/// <summary>
		/// Sets the thumb half size Geometry.psw, always capped at 35 % of breadth halved. Style 8
		/// starts from half of end − start. Other styles divide length by VisuConstants.SizeA
		/// (SizeB for style 10) in integers. Example for style 8: start 0, end 40, breadth 80 gives
		/// min(20, 14) = 14.
		/// </summary>
		public virtual void SetThumbSize(short start, short end, short length, short breadth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short maxHalf = 0;
			short divisor = 0;
			if (SliderStyle == 8) {
				Geometry.psw = (short)((end - start) / 2);
				maxHalf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(breadth * 0.35f / 2d));
				Geometry.psw = (short)(System.Math.Min(Geometry.psw, maxHalf));
			} else {
				divisor = context.Visuelemswincontrols.VisuConstants.SizeA;
				if (SliderStyle == 10) {
					divisor = context.Visuelemswincontrols.VisuConstants.SizeB;
				}
				Geometry.psw = (short)(length / divisor);
				maxHalf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(breadth * 0.35f / 2d));
				Geometry.psw = (short)(System.Math.Min(Geometry.psw, maxHalf));
			}
		}
		/// <summary>
		/// Shrinks a four-corner region in place to half its width and height around the same
		/// centre. It treats Items 0 to 3 as top-left, top-right, bottom-right and bottom-left.
		/// Example: (0,0)–(40,20) becomes (10,5)–(30,15). Always returns false.
		/// </summary>
		public virtual bool ComputeInnerRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			float centerX = 0;
			float centerY = 0;
			short width = 0;
			short height = 0;
			float halfWidth = 0;
			float halfHeight = 0;
			float quarterWidth = 0;
			float quarterHeight = 0;
			width = (short)(rect.Items[1].X - rect.Items[0].X);
			halfWidth = (float)((float)width / 2);
			height = (short)(rect.Items[2].Y - rect.Items[1].Y);
			halfHeight = (float)((float)height / 2);
			quarterWidth = (float)((float)width / 4);
			quarterHeight = (float)((float)height / 4);
			centerX = (float)(rect.Items[0].X + halfWidth);
			centerY = (float)(rect.Items[0].Y + halfHeight);
			rect.Items[0].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerX - quarterWidth));
			rect.Items[0].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerY - quarterHeight));
			rect.Items[1].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerX + quarterWidth));
			rect.Items[1].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerY - quarterHeight));
			rect.Items[2].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerX + quarterWidth));
			rect.Items[2].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerY + quarterHeight));
			rect.Items[3].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerX - quarterWidth));
			rect.Items[3].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(centerY + quarterHeight));
			return result;
		}
		/// <summary>
		/// Paint order matters: the track comes first, then the snap highlight, the thumb, the
		/// ticks and the caption, so the thumb covers the track and the ticks are not hidden by it.
		/// An element whose bounds IsRegionDegenerate reports as empty draws nothing.
		/// </summary>
		public override bool PaintContent(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint handleSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			target = Data.PaintBuffer;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = Bounds;
			bool isEmpty = context.Visuelembase.IsRegionDegenerate(bounds, GlobalContext);
			if (isEmpty) {
				return result;
			}
			painter = Data.GlobalData.ChartMath;
			// Fills handleRect and handleSize first; SetElementState uses both after all other
			// drawing.
			this.UpdateHandleRect(target, handleRect, handleSize, GlobalContext);
			// The track is drawn unhighlighted over the full rectangle from GetTrackRect.
			DrawValueLabels(painter, target, GetTrackRect(GlobalContext), false, GlobalContext);
			// The snap section is highlighted only while psl is set by a press beside the thumb,
			// and only with snap stepping active: not read-only and a nonzero ThresholdValue.
			if (Geometry.psl && !IsReadOnly && ThresholdValue != 0) {
				DrawValueLabels(painter, target, SnapRect, true, GlobalContext);
			}
			this.DrawSlider(painter, target, GlobalContext);
			// Ticks and labels exist only when pte is set. pti (for bbs 0) or ptl chooses the
			// sides: 1 draws side 1, 0 draws side 0, 2 draws both.
			if (RangeSettingsValue.pte) {
				if (SliderConfigValue.bbs == 0) {
					if (SliderConfigValue.pti == 1 || SliderConfigValue.pti == 2) {
						this.DrawTicksVertical(painter, target, 1, GlobalContext);
					}
					if (SliderConfigValue.pti == 0 || SliderConfigValue.pti == 2) {
						this.DrawTicksVertical(painter, target, 0, GlobalContext);
					}
				} else {
					if (SliderConfigValue.ptl == 1 || SliderConfigValue.ptl == 2) {
						this.DrawLowerLabels(painter, target, 1, GlobalContext);
					}
					if (SliderConfigValue.ptl == 0 || SliderConfigValue.ptl == 2) {
						this.DrawLowerLabels(painter, target, 0, GlobalContext);
					}
				}
			}
			Data.GlobalData.ChartMath.SetElementState(handleSize, handleRect, false, true, false, 0, target, GlobalContext);
			// The caption is drawn over the whole bounds only when it is not empty.
			if (context.Visuelembase.GetStringLength(TextLayout.Caption, GlobalContext) > 0) {
				Data.GlobalData.ChartMath.DrawCharText(Bounds, TextStyle.Font, TextLayout.Caption, context.Visuelembase.Commands.IsPaused, TextStyle.Style | TextStyle.Size, true, Data, target, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Moves the thumb rectangle psx along the track axis to the offset given by CurrentValue,
		/// leaving the cross-axis edges as the layout set them. Example with bbs 0: psr 10, offset
		/// 30 and psw 5 give X from 35 to 45.
		/// </summary>
		public virtual void UpdateThumbPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short offset = 0;
			short left = 0;
			short right = 0;
			short top = 0;
			short bottom = 0;
			offset = ComputeThumbPosition(GlobalContext);
			if (SliderConfigValue.bbs == 0) {
				left = (short)(Geometry.psr + offset - Geometry.psw);
				// Max(1, psw) keeps the thumb at least one pixel wide when psw is 0; in the
				// example above that gives left 40, right 41.
				right = (short)(Geometry.psr + offset + System.Math.Max((short)1, Geometry.psw));
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopLeft].X = left;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopRight].X = right;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = left;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomRight].X = right;
			} else {
				top = (short)(Geometry.pst + offset - Geometry.psw);
				bottom = (short)(Geometry.pst + offset + System.Math.Max((short)1, Geometry.psw));
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = top;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopRight].Y = top;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = bottom;
				Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = bottom;
			}
		}
		/// <summary>
		/// Lays out a track along Y, used when bbs is not 0. It computes the label space on the X
		/// sides, the thumb half size, the track ends pst and psu, the step spacing psq, the tick
		/// line positions psm–psp and the cross band psr–pss. It then calls UpdateLayout to place
		/// the thumb and its hit region.
		/// </summary>
		public virtual void LayoutTicks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short center = 0;
			short halfThumb = 0;
			short trackLength = 0;
			short start = 0;
			short end = 0;
			short length = 0;
			short labelSpace = 0;
			short endMargin = 0;
			short labelMargin = 0;
			short tickLength = 0;
			short tickGap = 0;
			short width = 0;
			// The width comes from Bounds corners 0 and 2.
			width = (short)(Bounds.Items[2].X - Bounds.Items[0].X);
			// Without ticks and labels, the band takes the whole width. The track spans Extra2
			// minus the thumb half size and an end margin at each end, and the margin is used only
			// outside absolute mode.
			if (!RangeSettingsValue.pte) {
				length = width;
				center = (short)(length / 2);
				start = 0;
				end = length;
				this.SetThumbSize(start, end, Position.Extra1, Position.Extra2, GlobalContext);
				if (!this.IsAbsoluteMode(GlobalContext)) {
					endMargin = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(Position.Extra2 / context.Visuelemswincontrols.VisuConstants.SizeE));
				}
				Geometry.pst = (short)(Geometry.psw + endMargin);
				Geometry.psu = (short)(Position.Extra2 - Geometry.psw - endMargin);
				trackLength = (short)(Geometry.psu - Geometry.pst);
			} else {
				// Label space in percent of the width, computed in integers: width 150 with ptg 15
				// gives 2250 / 100 = 22.
				labelSpace = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(width * RangeSettingsValue.ptg / 100));
				if (this.IsAbsoluteMode(GlobalContext)) {
					// Absolute mode reserves at least the measured label size plus the margin from
					// GetLabelSize, and keeps half the label height, rounded up, free at each
					// track end.
					labelSpace = (short)(System.Math.Max((int)labelSpace, (int)this.GetLabelSize(Geometry.psj, GlobalContext)));
					labelMargin = (short)((Geometry.psj.Y + 1) / 2);
				}
				// Labels on both sides (ptl 2) take the label space twice.
				if (SliderConfigValue.ptl == 2) {
					length = (short)(Position.Extra1 - (2 * labelSpace));
				} else {
					length = (short)(Position.Extra1 - labelSpace);
				}
				// Both values are clamped into [0, Extra1], so a negative length from oversized
				// labels becomes 0.
				labelSpace = System.Math.Max((short)0, System.Math.Min(labelSpace, Position.Extra1));
				length = System.Math.Max((short)0, System.Math.Min(length, Position.Extra1));
				// With ticks on side 0 (ptl 0 or 2), the band starts after the label space.
				if (SliderConfigValue.ptl == 2 || SliderConfigValue.ptl == 0) {
					center = (short)((length / 2) + labelSpace);
					start = labelSpace;
				} else {
					center = (short)(length / 2);
					start = 0;
				}
				end = (short)(start + length);
				this.SetThumbSize(start, end, length, Position.Extra2, GlobalContext);
				// Absolute mode spaces major ticks by trackLength / (StepCount − 1) in floating
				// point and puts psu on the last tick. Example: Extra2 200, psw 5, labelMargin 8
				// and StepCount 5 give pst 8, trackLength 184, psq 46 and psu 192.
				if (this.IsAbsoluteMode(GlobalContext)) {
					Geometry.pst = System.Math.Max(Geometry.psw, labelMargin);
					trackLength = (short)(Position.Extra2 - (2 * System.Math.Max((int)Geometry.psw, (int)labelMargin)));
					if (StepCount != 1) {
						Geometry.psq = (float)(trackLength / (StepCount - 1f));
						Geometry.psu = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.pst + ((StepCount - 1) * Geometry.psq) + 0.5f));
					} else {
						// With one tick, psq keeps its old value and the track ends at Extra2 −
						// psw − endMargin; endMargin is 0 on this branch.
						Geometry.psu = (short)(Position.Extra2 - Geometry.psw - endMargin);
					}
				} else {
					Geometry.pst = Geometry.psw;
					trackLength = (short)(Position.Extra2 - Geometry.psw - Geometry.psw);
					if (StepCount != 1) {
						// Here the division is between integers, so the spacing is truncated and
						// psu adds 1 after rounding. Example: Extra2 200, psw 5 and StepCount 4
						// give trackLength 190, psq 63 and psu 5 + 189 + 1 = 195.
						Geometry.psq = trackLength / (StepCount - 1);
						Geometry.psu = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.pst + ((StepCount - 1) * Geometry.psq) + 0.5f)) + 1);
					} else {
						Geometry.psu = (short)(Position.Extra2 - Geometry.psw - endMargin);
					}
				}
				// Styles 8 and 10 use a fixed tick length of 8 and gap of 2; other styles take
				// SizeD and SizeC.
				if (SliderStyle == 8 || SliderStyle == 10) {
					tickLength = 8;
					tickGap = 2;
				} else {
					tickLength = context.Visuelemswincontrols.VisuConstants.SizeD;
					tickGap = context.Visuelemswincontrols.VisuConstants.SizeC;
				}
				// Side 0 ticks run from psn, one gap inside the label space, to psm, tickLength
				// lower, and both are floored at 0. Example: labelSpace 30, gap 2 and length 8
				// give psn 28 and psm 20.
				if (SliderConfigValue.ptl == 2 || SliderConfigValue.ptl == 0) {
					Geometry.psn = System.Math.Max((short)0, (short)(labelSpace - tickGap));
					Geometry.psm = System.Math.Max((short)0, (short)(Geometry.psn - tickLength));
				}
				// Side 1 ticks start one gap past the band and end tickLength later, both capped
				// at the width.
				if (SliderConfigValue.ptl == 2) {
					Geometry.pso = System.Math.Min(width, (short)(labelSpace + length + tickGap));
					Geometry.psp = System.Math.Min(width, (short)(Geometry.pso + tickLength));
				}
				if (SliderConfigValue.ptl == 1) {
					Geometry.pso = System.Math.Min(width, (short)(length + tickGap));
					Geometry.psp = System.Math.Min(width, (short)(Geometry.pso + tickLength));
				}
			}
			// The band half size is length divided by a style constant. For styles other than 8
			// and 10 it is at least 2 once length reaches 20.
			if (SliderStyle == 8) {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.SizeH));
			} else if (SliderStyle == 10) {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.Factor));
			} else {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.SizeG));
				if (!(length < 20)) {
					halfThumb = System.Math.Max((short)2, halfThumb);
				}
			}
			// psr–pss is the band centred on center. psx spans start to end on X before
			// UpdateLayout positions it on Y.
			Geometry.psr = (short)(center - halfThumb);
			Geometry.pss = (short)(center + halfThumb);
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopLeft].X = start;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopRight].X = end;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = start;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomRight].X = end;
			this.UpdateLayout(GlobalContext);
		}
		/// <summary>
		/// Routes event 128 with the widened hit area psy, unless IsTouchHandlingDisabled reports the element as
		/// excluded.
		/// </summary>
		public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			// psy is the thumb rectangle as widened by UpdateLayout, the same region that
			// HandleInput tests a MouseDown against.
			if (!context.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext)) {
				batch.RouteEventWithFocus(128, context.Visuelembase.RegionToRect(Geometry.psy, GlobalContext), GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Draws major and minor tick lines and value labels beside a track along Y, on side 0 or
		/// 1. Tick lines run on X from lineStart to lineEnd at each step position on Y. Labels are
		/// formatted through ValueFormatter, and only every labelEvery-th tick gets one.
		/// </summary>
		public virtual void DrawLowerLabels(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short side, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short index = 0;
			short stepIndex = 0;
			short position = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			float labelValue = 0;
			char[] text;
			short halfLabel = 50;
			float subStep = 0;
			float subPosition = 0;
			float nextPosition = 0;
			short tickStart = 0;
			short subIndex = 0;
			short labelEvery = 1;
			short lineStart = 0;
			short lineEnd = 0;
			long alignment = 0;
			// Side 0 uses psn→psm, with labels from X 2 to psm − 2. Side 1 uses pso→psp, with
			// labels from psp + 2 to Extra1 − 2. The alignment values combine a side code with
			// Constants2.clv.
			if (side == 0) {
				lineStart = Geometry.psn;
				lineEnd = Geometry.psm;
				alignment = (6 | context.Visuelembase.Constants2.clv) & 4294967295;
				labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = 2;
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(Geometry.psm - 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = 2;
				labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(Geometry.psm - 2);
			} else {
				lineStart = Geometry.pso;
				lineEnd = Geometry.psp;
				alignment = (4 | context.Visuelembase.Constants2.clv) & 4294967295;
				labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(Geometry.psp + 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(Position.Extra1 - 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(Geometry.psp + 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(Position.Extra1 - 2);
			}
			// Each draw reads the two points that the loop has just written into the shared
			// Handlers array.
			TickStyle.Count = 2;
			TickStyle.Points = context.Visuelemswincontrols.VisuWinControlsList.Handlers;
			if (StepCount != 0) {
				if (this.IsAbsoluteMode(GlobalContext)) {
					if (Geometry.psu != Geometry.pst) {
						// Absolute mode thins labels according to their measured height, in
						// integer arithmetic. Example: 11 steps, label height 16 and a 100-pixel
						// track give 1 + 176 / 100 = 2, so every second tick is labelled.
						labelEvery = (short)(1 + (StepCount * Geometry.psj.Y / (Geometry.psu - Geometry.pst)));
					}
				}
				index = 0;
				while (index <= (StepCount - 1)) {
					stepIndex = index;
					// Tick position on Y, rounded by adding 0.5 before truncation.
					position = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.pst + (index * Geometry.psq) + 0.5f));
					point.Y = position;
					point.X = lineStart;
					context.Visuelemswincontrols.VisuWinControlsList.Handlers[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = lineEnd;
					context.Visuelemswincontrols.VisuWinControlsList.Handlers[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					painter.DrawPolygonEdges(TickStyle, 1, ElementBorder, ThumbColor, true, false, Data, target, GlobalContext);
					// Minor ticks go between this tick and the next, never after the last one.
					// SubStepCount 4 between positions 10 and 50 gives minor ticks at 20, 30 and
					// 40.
					if (SubStepCount > 0) {
						if (index != (StepCount - 1)) {
							subPosition = position;
							nextPosition = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.pst + ((index + 1) * Geometry.psq) + 0.5f));
							tickStart = lineStart;
							subStep = (float)((nextPosition - subPosition) / SubStepCount);
							subIndex = 1;
							while (subIndex <= (SubStepCount - 1)) {
								subPosition = (float)(subPosition + subStep);
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[0].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)subPosition);
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[0].X = tickStart;
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[1].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)subPosition);
								// Minor ticks are half as long as major ones and start from the
								// same lineStart.
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[1].X = (short)(tickStart + ((lineEnd - lineStart) / 2));
								painter.DrawPolygonEdges(TickStyle, 1, ElementBorder, ThumbColor, true, false, Data, target, GlobalContext);
								subIndex = (short)(subIndex + 1);
							}
						}
					}
					if (index % labelEvery == 0) {
						// With bbu 0 the first tick, at pst, shows MaxValue. This matches
						// ComputeThumbPosition, which puts MaxValue at pst for bbu 0.
						if (SliderConfigValue.bbu == 0) {
							labelValue = (float)(RangeSettingsValue.MaxValue - (stepIndex * StepSize));
						} else {
							labelValue = (float)(RangeSettingsValue.MinValue + (stepIndex * StepSize));
						}
						{
							PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
							wrapper.value = labelValue;
							// The value goes to the formatter through a FloatWrapper and is read
							// back from it.
							ValueFormatter.SetVariable(wrapper, GlobalContext);
							labelValue = wrapper.value;
						}
						// Paused mode measures with AltFormatString; otherwise Printf uses
						// FormatString. In both cases the text is taken from PrintfText right
						// after.
						if (context.Visuelembase.Commands.IsPaused) {
							ValueFormatter.PrintfText = AltFormatString.value;
							ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.HighLimit & 4294967295);
							ValueFormatter.Measure(LabelText.Caption, GlobalContext);
						} else {
							ValueFormatter.PrintfText = FormatString.value;
							ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.LowLimit & 4294967295);
							ValueFormatter.Printf(LabelText.Caption, GlobalContext);
						}
						text = ValueFormatter.PrintfText;
						// Absolute mode centres a label box of the measured height on the tick;
						// otherwise it uses a fixed box of ±50 pixels.
						if (this.IsAbsoluteMode(GlobalContext)) {
							labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(position - ((Geometry.psj.Y + 1) / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(position + (Geometry.psj.Y / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(position + (Geometry.psj.Y / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(position - ((Geometry.psj.Y + 1) / 2));
						} else {
							labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(position - halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(position + halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(position + halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(position - halfLabel);
						}
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots checkRect = labelRect;
						// A label whose rectangle IsRegionEmptyOrInverted reports as empty is skipped, for example
						// when the reserved label space is 4 px or less.
						bool isEmpty = context.Visuelembase.IsRegionEmptyOrInverted(checkRect, GlobalContext);
						if (!isEmpty) {
							painter.DrawCharText(labelRect, TextStyle.Font, text, context.Visuelembase.Commands.IsPaused, alignment, true, Data, target, GlobalContext);
						}
					}
					index = (short)(index + 1);
				}
			}
		}
		/// <summary>
		/// Marks the single child slot with mask 128, the same code ApplyBounds routes, and passes
		/// the one-element array to the sink.
		/// </summary>
		public virtual void ApplyTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsSink sink, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ChildElements[0].SetMask(128, GlobalContext);
			sink.SetItems(ChildElements, 1, GlobalContext);
		}
		/// <summary>
		/// Replaces magnitudes below 0.00001 with ±0.00001, keeping the sign of the input, so
		/// callers can divide by the result. 0 becomes +0.00001, −0.000002 becomes −0.00001, and 5
		/// stays 5.
		/// </summary>
		public virtual float EnsureNonZero(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			float result = 0;
			if ((float)(System.Math.Abs(value)) < 0.00001f) {
				if (value < 0) {
					result = -0.00001f;
				} else {
					result = 0.00001f;
				}
			} else {
				result = (float)value;
			}
			return result;
		}
		/// <summary>
		/// Reports UseAbsoluteScale, which Initialize sets for a non-positive ptg.
		/// </summary>
		public virtual bool IsAbsoluteMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			bool absolute = false;
			absolute = UseAbsoluteScale;
			result = absolute;
			return result;
		}
		/// <summary>
		/// Draws an outline around the thumb when Toggle.IsEnabled is false. psx is passed with the
		/// Bounds origin to Br, and a copy is deflated by inflate on every side. The outline is
		/// drawn only when the thumb area, inflated by look.Version, is dirty in Data. colors and
		/// look are replaced by their __getDeepCopy results first. Always returns false.
		/// </summary>
		public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short inflate, short index, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots thumbRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots outlineRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if (!Toggle.IsEnabled) {
				thumbRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Geometry.psx.__getDeepCopy(GlobalContext);
				context.Visuelembase.Br(thumbRect, Bounds.Items[0].X, Bounds.Items[0].Y, GlobalContext);
				outlineRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)thumbRect.__getDeepCopy(GlobalContext);
				context.Visuelembase.InflateRegion(thumbRect, look.Version, GlobalContext);
				context.Visuelembase.DeflateRegion(outlineRect, inflate, inflate, inflate, inflate, GlobalContext);
				if (context.Visuelembase.IsRegionDirty(Data, thumbRect, GlobalContext)) {
					Data.GlobalData.ChartMath.DrawRegionEdges(outlineRect, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// After the base call, runs a one-time reset guarded by Geometry.crg. It marks no
		/// measurement as pending (avh −1) and sets the label size to −1 when ticks are on, else to
		/// 0 so absolute mode need not wait for a measurement. It also sets myc so the next
		/// RefreshContent recalculates the layout.
		/// </summary>
		public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			result = base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
			if ((object)Geometry != context.Visuelembase.Constants2.NullObject && !Geometry.crg) {
				Geometry.crg = true;
				Geometry.avh = -1;
				if (RangeSettingsValue.pte) {
					Geometry.psj.X = -1;
					Geometry.psj.Y = -1;
				} else {
					Geometry.psj.X = 0;
					Geometry.psj.Y = 0;
				}
				Geometry.myc = true;
			}
			return result;
		}
		/// <summary>
		/// Handles a state-change notification and returns a status code. StatusNine,
		/// StatusSixteen, StatusOne and StatusTwo only decide whether to refocus. StatusFive to
		/// StatusEight also step PrimaryVariable by 1 when the orientation matches and the states
		/// are equal. Revision is bumped when the states are equal and the event is not a step for
		/// this orientation.
		/// </summary>
		public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, long reason, long flags, short[] indices, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short clientId, short elementId, short depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0;
			bool redraw = false;
			bool changed = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots thumbRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			long status = 0;
			// result starts at LevelOne but is replaced at the end by status. status stays 0
			// unless a step branch, an unknown reason or a Revision bump sets LevelOne, and it
			// becomes LevelFive after a step write.
			result = context.Visuelembase.Constants.LevelOne & 4294967295;
			Data.InputData.Styles.PendingIndex = clientId;
			context.Visuelembase.BeginInputHandling(Data, GlobalContext);
			// StatusNine refocuses only when this element is the one addressed at the given depth.
			if (reason == context.Visuelembase.Constants.StatusNine) {
				if (indices[depth] == elementId) {
					redraw = true;
				}
			} else if (reason == context.Visuelembase.Constants.StatusSixteen) {
				if (element == Owner) {
					if (this.ShouldRedraw(GlobalContext)) {
						redraw = true;
					}
				}
			} else if (reason == context.Visuelembase.Constants.StatusOne || reason == context.Visuelembase.Constants.StatusTwo) {
				if (!context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
					if (this.ShouldRedraw(GlobalContext)) {
						redraw = true;
					}
				} else {
					changed = true;
				}
			} else if (reason == context.Visuelembase.Constants.StatusFive) {
				// The & evaluates StatesEqual even when bbs does not match. StatusFive steps
				// towards MinValue for bbt 0 and towards MaxValue for bbt 1; StatusSeven does the
				// opposite. Example: range 0..10, value 10 and bbt 0 with StatusFive writes 9; at
				// value 0 nothing is written and status stays LevelOne.
				if (SliderConfigValue.bbs == 0 & context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
					status = context.Visuelembase.Constants.LevelOne & 4294967295;
					if (this.ShouldRedraw(GlobalContext)) {
						if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
							if (SliderConfigValue.bbt == 0) {
								if (PrimaryVariable.GetValue(GlobalContext) > RangeSettingsValue.MinValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) - 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							} else {
								if (PrimaryVariable.GetValue(GlobalContext) < RangeSettingsValue.MaxValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) + 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							}
						}
					}
				} else {
					if (!context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
						if (this.ShouldRedraw(GlobalContext)) {
							redraw = true;
						}
					} else {
						changed = true;
					}
				}
			} else if (reason == context.Visuelembase.Constants.StatusSeven) {
				if (SliderConfigValue.bbs == 0 & context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
					status = context.Visuelembase.Constants.LevelOne & 4294967295;
					if (this.ShouldRedraw(GlobalContext)) {
						if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
							if (SliderConfigValue.bbt == 0) {
								if (PrimaryVariable.GetValue(GlobalContext) < RangeSettingsValue.MaxValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) + 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							} else {
								if (PrimaryVariable.GetValue(GlobalContext) > RangeSettingsValue.MinValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) - 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							}
						}
					}
				} else {
					if (!context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
						if (this.ShouldRedraw(GlobalContext)) {
							redraw = true;
						}
					} else {
						changed = true;
					}
				}
			} else if (reason == context.Visuelembase.Constants.StatusSix) {
				// StatusSix and StatusEight are the Y counterparts, keyed on bbs 1 and bbu.
				// StatusSix steps down for bbu 1 and up otherwise, and StatusEight does the
				// reverse.
				if (SliderConfigValue.bbs == 1 & context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
					status = context.Visuelembase.Constants.LevelOne & 4294967295;
					if (this.ShouldRedraw(GlobalContext)) {
						if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
							if (SliderConfigValue.bbu == 1) {
								if (PrimaryVariable.GetValue(GlobalContext) > RangeSettingsValue.MinValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) - 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							} else {
								if (PrimaryVariable.GetValue(GlobalContext) < RangeSettingsValue.MaxValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) + 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							}
						}
					}
				} else {
					if (!context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
						if (this.ShouldRedraw(GlobalContext)) {
							redraw = true;
						}
					} else {
						changed = true;
					}
				}
			} else if (reason == context.Visuelembase.Constants.StatusEight) {
				if (SliderConfigValue.bbs == 1 & context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
					status = context.Visuelembase.Constants.LevelOne & 4294967295;
					if (this.ShouldRedraw(GlobalContext)) {
						if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
							if (SliderConfigValue.bbu == 1) {
								if (PrimaryVariable.GetValue(GlobalContext) < RangeSettingsValue.MaxValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) + 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							} else {
								if (PrimaryVariable.GetValue(GlobalContext) > RangeSettingsValue.MinValue) {
									PrimaryVariable.WriteValue((float)(PrimaryVariable.GetValue(GlobalContext) - 1), Data, 0, GlobalContext);
									redraw = true;
									status = context.Visuelembase.Constants.LevelFive & 4294967295;
								}
							}
						}
					}
				} else {
					if (!context.Visuelembase.StatesEqual(oldState, newState, clientId, elementId, depth, GlobalContext)) {
						if (this.ShouldRedraw(GlobalContext)) {
							redraw = true;
						}
					} else {
						changed = true;
					}
				}
			} else {
				// Any other reason only reports LevelOne.
				status = context.Visuelembase.Constants.LevelOne & 4294967295;
			}
			// The value from SetFocusedElement is replaced by status below, so the call counts
			// only for its side effects.
			if (this.ShouldRedraw(GlobalContext) & redraw) {
				thumbRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Geometry.psx.__getDeepCopy(GlobalContext);
				context.Visuelembase.Br(thumbRect, Bounds.Items[0].X, Bounds.Items[0].Y, GlobalContext);
				rect = context.Visuelembase.RegionToRect(thumbRect, GlobalContext);
				result = (context.Visuelembase.SetFocusedElement(Data, newState, rect, clientId, elementId, depth, this, GlobalContext) & 4294967295);
			}
			// Revision wraps at 2^32.
			if (changed) {
				Revision = ((Revision + 1) & 4294967295);
				status = context.Visuelembase.Constants.LevelOne & 4294967295;
			}
			result = status & 4294967295;
			return result;
		}
		/// <summary>
		/// Decides which way a press beside the thumb will step, and builds SnapRect: the track
		/// section between the thumb edge and the track end on that side. The thumb rectangle comes
		/// in as trackRect, since HandleInput passes psx. A pointer within the thumb's extent on
		/// the axis sets no flag and leaves SnapRect as the whole track.
		/// </summary>
		public virtual void SetThumbTarget(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots trackRect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Does nothing without a threshold or when read-only, so the direction flags stay as
			// ResetDirection left them.
			if (ThresholdValue != 0 && ! IsReadOnly) {
				SnapRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.GetTrackRect(GlobalContext).__getDeepCopy(GlobalContext);
				if (SliderConfigValue.bbs == 0) {
					// For bbt 0, low X holds the smaller values, so a press left of the thumb
					// steps backward and one right of it steps forward; bbt 1 swaps the flags.
					if (SliderConfigValue.bbt == 0) {
						if (PointerPosition.X < trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X) {
							DraggedBackward = true;
							SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
							// Styles 8 and 10 extend the section by psw under the thumb, up to its
							// centre.
							if (SliderStyle == 8 || SliderStyle == 10) {
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X + Geometry.psw);
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X + Geometry.psw);
							}
						} else {
							if (trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X < PointerPosition.X) {
								DraggedForward = true;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X;
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X;
								if (SliderStyle == 8 || SliderStyle == 10) {
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X - Geometry.psw);
									SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X - Geometry.psw);
								}
							}
						}
					} else {
						if (PointerPosition.X < trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X) {
							DraggedForward = true;
							SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
							if (SliderStyle == 8 || SliderStyle == 10) {
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].X + Geometry.psw);
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X + Geometry.psw);
							}
						} else {
							if (trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X < PointerPosition.X) {
								DraggedBackward = true;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X;
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X;
								if (SliderStyle == 8 || SliderStyle == 10) {
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X - Geometry.psw);
									SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X - Geometry.psw);
								}
							}
						}
					}
				} else {
					// On Y, bbu 1 puts MinValue at pst, so a press above the thumb steps backward;
					// bbu 0 swaps the flags.
					if (SliderConfigValue.bbu == 1) {
						if (PointerPosition.Y < trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y) {
							DraggedBackward = true;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
							if (SliderStyle == 8 || SliderStyle == 10) {
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y + Geometry.psw);
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y + Geometry.psw);
							}
						} else {
							if (trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y < PointerPosition.Y) {
								DraggedForward = true;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
								if (SliderStyle == 8 || SliderStyle == 10) {
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y - Geometry.psw);
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y - Geometry.psw);
								}
							}
						}
					} else {
						if (PointerPosition.Y < trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y) {
							DraggedForward = true;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
							SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
							if (SliderStyle == 8 || SliderStyle == 10) {
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y + Geometry.psw);
								SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y + Geometry.psw);
							}
						} else {
							if (trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y < PointerPosition.Y) {
								DraggedBackward = true;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
								SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
								if (SliderStyle == 8 || SliderStyle == 10) {
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y - Geometry.psw);
									SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(SnapRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y - Geometry.psw);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Before the base paint, starts a label measurement when paint flag 4 is set, pte is on,
		/// the label size is unknown and no measurement is pending. HandleInput picks up the result
		/// through the handle kept in avh. After the base paint, draws the error frame when the
		/// conditions below hold.
		/// </summary>
		public override bool Paint(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			if (((paintFlags & 4) != 0) && (RangeSettingsValue.pte && Geometry.psj.X == -1 && Geometry.avh == -1)) {
				// Formats the endpoint whose magnitude has more integer decimal digits: MaxValue
				// when IsLogScale is true, MinValue otherwise. The endpoint is written back after
				// its round trip through ValueFormatter.
				if (this.IsLogScale(GlobalContext)) {
					{
						PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
						wrapper.value = RangeSettingsValue.MaxValue;
						ValueFormatter.SetVariable(wrapper, GlobalContext);
						RangeSettingsValue.MaxValue = wrapper.value;
					}
				} else {
					{
						PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
						wrapper.value = RangeSettingsValue.MinValue;
						ValueFormatter.SetVariable(wrapper, GlobalContext);
						RangeSettingsValue.MinValue = wrapper.value;
					}
				}
				if (context.Visuelembase.Commands.IsPaused) {
					ValueFormatter.PrintfText = AltFormatString.value;
					ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.HighLimit & 4294967295);
					ValueFormatter.Measure(LabelText.Caption, GlobalContext);
				} else {
					ValueFormatter.PrintfText = FormatString.value;
					ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.LowLimit & 4294967295);
					ValueFormatter.Printf(LabelText.Caption, GlobalContext);
				}
				// While avh is not −1, no new measurement starts; HandleInput resets it once the
				// matching result arrives.
				Geometry.avh = Data.GlobalData.ChartMath.MeasureText(TextStyle.Font, ValueFormatter.PrintfText, context.Visuelembase.Commands.IsPaused, Data.PaintBuffer, GlobalContext);
			}
			result = base.Paint(paintFlags, GlobalContext);
			// The frame is drawn for a nonzero ErrorCode with bit 31 clear, and only on a paint
			// pass with flag 2.
			if ((ErrorCode != 0) && ((ErrorCode & 2147483648) == 0) && ((paintFlags & 2) == 2)) {
				context.Visuelembase.DrawErrorFrame(Data, Bounds, ErrorText, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Builds a rectangle from Bounds corners 0 and 2 and returns a copy of it after
		/// TransformRect. inner refers to the same object as bounds, so any change TransformRect
		/// makes is in the returned copy.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bounds.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Bounds.Items[0].__getDeepCopy(GlobalContext);
			bounds.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Bounds.Items[2].__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle inner = bounds;
			Data.GlobalData.ChartMath.TransformRect(inner, GlobalContext);
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)bounds.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Draws tick lines and labels for a track along X (bbs 0), on side 0 or 1. Ticks stand at
		/// psr + i·psq on X and run on Y from lineStart to lineEnd, and labels are boxes centred on
		/// each tick. Apart from the swapped axes it follows DrawLowerLabels.
		/// </summary>
		public virtual void DrawTicksVertical(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short side, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short index = 0;
			short stepIndex = 0;
			short position = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			float labelValue = 0;
			char[] text;
			short halfLabel = 100;
			float subStep = 0;
			float subPosition = 0;
			float nextPosition = 0;
			short tickStart = 0;
			short subIndex = 0;
			short labelEvery = 1;
			short lineStart = 0;
			short lineEnd = 0;
			long alignment = 0;
			// Side 0 uses psn→psm, with labels in Y from 2 to psm − 2. Side 1 uses pso→psp, with
			// labels from psp + 2 to Extra2 − 1.
			if (side == 0) {
				lineStart = Geometry.psn;
				lineEnd = Geometry.psm;
				alignment = (9 | context.Visuelembase.Constants2.clv) & 4294967295;
			} else {
				lineStart = Geometry.pso;
				lineEnd = Geometry.psp;
				alignment = (1 | context.Visuelembase.Constants2.clv) & 4294967295;
			}
			if (side == 0) {
				labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = 2;
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(Geometry.psm - 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(Geometry.psm - 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = 2;
			} else {
				labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(Geometry.psp + 2);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(Position.Extra2 - 1);
				labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(Position.Extra2 - 1);
				labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(Geometry.psp + 2);
			}
			TickStyle.Count = 2;
			TickStyle.Points = context.Visuelemswincontrols.VisuWinControlsList.Handlers;
			if (StepCount != 0) {
				if (this.IsAbsoluteMode(GlobalContext)) {
					if (Geometry.pss != Geometry.psr) {
						// Absolute mode thins labels by their measured width psj.X over the track
						// length pss − psr, in integer arithmetic as in DrawLowerLabels.
						labelEvery = (short)(1 + ((StepCount * Geometry.psj.X) / (Geometry.pss - Geometry.psr)));
					}
				}
				index = 0;
				while (index <= (StepCount - 1)) {
					stepIndex = index;
					// Positions start at psr, the track start set by LayoutHorizontal, and add 0.5
					// before truncation.
					position = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)((Geometry.psr + (index * Geometry.psq)) + 0.5f));
					point.X = position;
					point.Y = lineStart;
					context.Visuelemswincontrols.VisuWinControlsList.Handlers[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.Y = lineEnd;
					context.Visuelemswincontrols.VisuWinControlsList.Handlers[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					painter.DrawPolygonEdges(TickStyle, 1, ElementBorder, ThumbColor, true, false, Data, target, GlobalContext);
					if (SubStepCount > 0) {
						if (index != (StepCount - 1)) {
							subPosition = position;
							nextPosition = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.psr + ((index + 1) * Geometry.psq) + 0.5f));
							tickStart = lineStart;
							subStep = (float)((nextPosition - subPosition) / SubStepCount);
							subIndex = 1;
							while (subIndex <= (SubStepCount - 1)) {
								subPosition = (float)(subPosition + subStep);
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[0].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)subPosition);
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[0].Y = tickStart;
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[1].X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)subPosition);
								context.Visuelemswincontrols.VisuWinControlsList.Handlers[1].Y = (short)(tickStart + ((lineEnd - lineStart) / 2));
								painter.DrawPolygonEdges(TickStyle, 1, ElementBorder, ThumbColor, true, false, Data, target, GlobalContext);
								subIndex = (short)(subIndex + 1);
							}
						}
					}
					if (index % labelEvery == 0) {
						// Here bbt 1 labels the first tick with MaxValue, again matching
						// ComputeThumbPosition.
						if (SliderConfigValue.bbt == 1) {
							labelValue = (float)(RangeSettingsValue.MaxValue - (stepIndex * StepSize));
						} else {
							labelValue = (float)(RangeSettingsValue.MinValue + (stepIndex * StepSize));
						}
						{
							PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
							wrapper.value = labelValue;
							ValueFormatter.SetVariable(wrapper, GlobalContext);
							labelValue = wrapper.value;
						}
						if (context.Visuelembase.Commands.IsPaused) {
							ValueFormatter.PrintfText = AltFormatString.value;
							ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.HighLimit & 4294967295);
							ValueFormatter.Measure(LabelText.Caption, GlobalContext);
						} else {
							ValueFormatter.PrintfText = FormatString.value;
							ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.LowLimit & 4294967295);
							ValueFormatter.Printf(LabelText.Caption, GlobalContext);
						}
						text = ValueFormatter.PrintfText;
						// Absolute mode centres a box of the measured width on the tick; otherwise
						// it uses ±100 pixels.
						if (this.IsAbsoluteMode(GlobalContext)) {
							labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(position - ((Geometry.psj.X + 1) / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(position + (Geometry.psj.X / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(position - ((Geometry.psj.X + 1) / 2));
							labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(position + (Geometry.psj.X / 2));
						} else {
							labelRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(position - halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(position + halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(position - halfLabel);
							labelRect.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(position + halfLabel);
						}
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots checkRect = labelRect;
						bool isEmpty = context.Visuelembase.IsRegionEmptyOrInverted(checkRect, GlobalContext);
						if (!isEmpty) {
							painter.DrawCharText(labelRect, TextStyle.Font, text, context.Visuelembase.Commands.IsPaused, alignment, true, Data, target, GlobalContext);
						}
					}
					index = (short)(index + 1);
				}
			}
		}
		/// <summary>
		/// Stores the visualisation and seeds LabelText.Caption from lwe.Chars. A non-positive ptg
		/// is turned into its magnitude with absolute mode switched on: −20 becomes 20 and 0 stays
		/// 0, both with UseAbsoluteScale set. AttachVisualisation then picks the style and colours.
		/// Always returns false.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			Visualisation = visualisation;
			LabelText.Caption = RangeSettingsValue.lwe.Chars;
			if (!(RangeSettingsValue.ptg > 0)) {
				RangeSettingsValue.ptg = System.Math.Abs(RangeSettingsValue.ptg);
				UseAbsoluteScale = true;
			}
			this.AttachVisualisation(visualisation, GlobalContext);
			return result;
		}
		/// <summary>
		/// Draws grip marks inside the thumb for styles 9 and 10, in FillColorOn while psk is set
		/// and FillColorOff otherwise. Style 9 fills an inset rectangle. Other styles draw two
		/// edges of the inset rectangle that run across the track axis, and draw nothing when the
		/// thumb's half extent along the track axis is below 4.
		/// </summary>
		public virtual void DrawTickMarks(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short insetX = 0;
			short insetY = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] firstLine, secondLine;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList lines;
			short half;
			firstLine = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
				2
			}, GlobalContext);
			firstLine[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			firstLine[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			secondLine = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
				2
			}, GlobalContext);
			secondLine[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			secondLine[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			lines = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			half = 0;
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Geometry.psx.__getDeepCopy(GlobalContext);
			// Style 9 insets a third along the track axis and a fifth across it, on each side.
			if (SliderStyle == 9) {
				if (SliderConfigValue.bbs == 0) {
					insetX = (short)((rect.Items[1].X - rect.Items[0].X) / 3);
					insetY = (short)((rect.Items[2].Y - rect.Items[1].Y) / 5);
				} else {
					insetX = (short)((rect.Items[1].X - rect.Items[0].X) / 5);
					insetY = (short)((rect.Items[2].Y - rect.Items[1].Y) / 3);
				}
			} else {
				if (SliderConfigValue.bbs == 0) {
					// Example for bbs 0: a thumb 16 wide and 40 high gives half 8, insetX 6 and
					// insetY 10, leaving two marks 4 apart that run from Y +10 to +30.
					half = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((rect.Items[1].X - rect.Items[0].X) / 2);
					if (half < 4) {
						return ;
					}
					insetX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(half * 0.75));
					insetY = (short)((rect.Items[2].Y - rect.Items[1].Y) / 4);
				} else {
					half = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((rect.Items[2].Y - rect.Items[1].Y) / 2);
					if (half < 4) {
						return ;
					}
					insetY = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(half * 0.75));
					insetX = (short)((rect.Items[1].X - rect.Items[0].X) / 4);
				}
			}
			// Corners are moved in pairs, so the rectangle stays axis-aligned.
			rect.Items[0].X = (short)(rect.Items[0].X + insetX);
			rect.Items[3].X = rect.Items[0].X;
			rect.Items[1].X = (short)(rect.Items[1].X - insetX);
			rect.Items[2].X = rect.Items[1].X;
			rect.Items[0].Y = (short)(rect.Items[0].Y + insetY);
			rect.Items[1].Y = rect.Items[0].Y;
			rect.Items[2].Y = (short)(rect.Items[2].Y - insetY);
			rect.Items[3].Y = rect.Items[2].Y;
			if (Geometry.psk) {
				colors.SecondaryColor = (FillColorOn & 4294967295);
				colors.PrimaryColor = (FillColorOn & 4294967295);
			} else {
				colors.SecondaryColor = (FillColorOff & 4294967295);
				colors.PrimaryColor = (FillColorOff & 4294967295);
			}
			if (SliderStyle == 9) {
				Data.GlobalData.ChartMath.DrawRegionEdges(rect, 1, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
			} else {
				lines.Count = 2;
				if (SliderConfigValue.bbs == 0) {
					point.X = rect.Items[0].X;
					point.Y = rect.Items[0].Y;
					firstLine[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[3].X;
					point.Y = rect.Items[3].Y;
					firstLine[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[1].X;
					point.Y = rect.Items[1].Y;
					secondLine[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[2].X;
					point.Y = rect.Items[2].Y;
					secondLine[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				} else {
					point.X = rect.Items[0].X;
					point.Y = rect.Items[0].Y;
					firstLine[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[1].X;
					point.Y = rect.Items[1].Y;
					firstLine[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[3].X;
					point.Y = rect.Items[3].Y;
					secondLine[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
					point.X = rect.Items[2].X;
					point.Y = rect.Items[2].Y;
					secondLine[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				}
				lines.Points = firstLine;
				Data.GlobalData.ChartMath.DrawPolygonEdges(lines, 1, look, colors, false, false, Data, Data.PaintBuffer, GlobalContext);
				lines.Points = secondLine;
				Data.GlobalData.ChartMath.DrawPolygonEdges(lines, 1, look, colors, false, false, Data, Data.PaintBuffer, GlobalContext);
			}
		}
		/// <summary>
		/// Returns a new region spanning psr–pss on X and pst–psu on Y. For each orientation one
		/// pair is the track and the other is the band across it.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetTrackRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			rect.Items[context.Visuelembase.Constants2.CornerTopLeft].X = Geometry.psr;
			rect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = Geometry.pst;
			rect.Items[context.Visuelembase.Constants2.CornerTopRight].X = Geometry.pss;
			rect.Items[context.Visuelembase.Constants2.CornerTopRight].Y = Geometry.pst;
			rect.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = Geometry.psr;
			rect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = Geometry.psu;
			rect.Items[context.Visuelembase.Constants2.CornerBottomRight].X = Geometry.pss;
			rect.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = Geometry.psu;
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Repositions the thumb and derives its hit region psy, which starts equal to psx. When a
		/// PrimaryVariable is bound, the slider is not read-only and 2·psw does not exceed SizeF,
		/// psy is stretched along the track axis by extension on each side. With pte set it also
		/// spans the full cross extent.
		/// </summary>
		public virtual void UpdateLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			float ratio = 0;
			short extension = 0;
			short thumbWidth = 0;
			this.UpdateThumbPosition(GlobalContext);
			Geometry.psy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Geometry.psx.__getDeepCopy(GlobalContext);
			if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
				// Read-only sliders and large thumbs keep psy equal to psx.
				if (IsReadOnly) {
					return ;
				}
				if (2 * Geometry.psw > context.Visuelemswincontrols.VisuConstants.SizeF) {
					return ;
				}
				if (SliderConfigValue.bbs == 0) {
					if (!RangeSettingsValue.pte) {
						// Extra1 and Extra2 are shorts, so the division is integer: Extra1 200
						// over Extra2 40 gives a ratio of 4.
						ratio = (Position.Extra1 / Position.Extra2) - 1;
					} else {
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots thumbRect = Geometry.psx;
						bool isEmpty = context.Visuelembase.IsRegionDegenerate(thumbRect, GlobalContext);
						if (isEmpty) {
							ratio = 0;
						} else {
							// With ticks on, the ratio uses the thumb's Y extent instead of
							// Extra2; a degenerate thumb gives 0.
							ratio = (Position.Extra1 / (Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopLeft].Y)) - 1;
						}
					}
					thumbWidth = (short)(2 * Geometry.psw);
					extension = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(ratio * thumbWidth));
					// Example: ratio 4 and psw 3 give 4 × 6 = 24, capped at 2·psw = 6 per side.
					extension = (short)(System.Math.Min((int)extension, (int)(Geometry.psw * 2)));
					// If the widened region would exceed SizeF, extension shrinks to half of what
					// SizeF leaves after the thumb.
					if ((Geometry.psw + extension) * 2 > context.Visuelemswincontrols.VisuConstants.SizeF) {
						extension = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((context.Visuelemswincontrols.VisuConstants.SizeF - 2 * Geometry.psw) / 2));
					}
					// With ticks on, the hit region spans the full Y extent 0..Extra2.
					if (RangeSettingsValue.pte) {
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = 0;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = Position.Extra2;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].Y = 0;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = Position.Extra2;
					}
					// Both ends are clamped into [0, Extra1].
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(System.Math.Max((int)0, (int)(Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].X - extension)));
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].X;
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(System.Math.Min((int)Position.Extra1, (int)(Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].X + extension)));
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomRight].X = Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].X;
				} else {
					if (!RangeSettingsValue.pte) {
						ratio = (Position.Extra2 / Position.Extra1) - 1;
					} else {
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots thumbRect = Geometry.psx;
						bool isEmpty = context.Visuelembase.IsRegionDegenerate(thumbRect, GlobalContext);
						if (isEmpty) {
							ratio = 0;
						} else {
							ratio = (Position.Extra2 / (Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomRight].X - Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].X)) - 1;
						}
					}
					thumbWidth = (short)(2 * Geometry.psw);
					extension = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(ratio * thumbWidth));
					extension = (short)(System.Math.Min((int)extension, (int)(2 * Geometry.psw)));
					if ((Geometry.psw + extension) * 2 > context.Visuelemswincontrols.VisuConstants.SizeF) {
						extension = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((context.Visuelemswincontrols.VisuConstants.SizeF - 2 * Geometry.psw) / 2));
					}
					if (RangeSettingsValue.pte) {
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].X = 0;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = 0;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].X = Position.Extra1;
						Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomRight].X = Position.Extra1;
					}
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(System.Math.Max((int)0, (int)(Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].Y - extension)));
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopRight].Y = Geometry.psy.Items[context.Visuelembase.Constants2.CornerTopLeft].Y;
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(System.Math.Min((int)Position.Extra2, (int)(Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y + extension)));
					Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = Geometry.psy.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y;
				}
			}
		}
		/// <summary>
		/// Derives StepCount, SubStepCount and StepSize from the range and steps, then lays out the
		/// track for the current orientation. Example: range 0..100 with MajorStep 10 and MinorStep
		/// 2 gives StepCount 11, SubStepCount 5 and StepSize 10. A zero MajorStep or MinorStep
		/// leaves the matching count unchanged. Always returns false.
		/// </summary>
		public virtual bool RecalculateSteps(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			if (RangeSettingsValue.MajorStep != 0) {
				// The (int) cast truncates: range 0..95 with step 10 gives 1 + 9.5 = 10.5, so 10
				// ticks.
				StepCount = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(1d + ((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) / RangeSettingsValue.MajorStep)));
			}
			if (RangeSettingsValue.MinorStep != 0) {
				SubStepCount = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(RangeSettingsValue.MajorStep / RangeSettingsValue.MinorStep));
			}
			if (StepCount != 1) {
				// With one tick, StepSize keeps its previous value.
				StepSize = (float)((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) / (StepCount - 1));
			}
			if (SliderConfigValue.bbs == 0) {
				this.LayoutHorizontal(GlobalContext);
			} else {
				this.LayoutTicks(GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Clears both snap direction flags; HandleInput calls it at each MouseDown.
		/// </summary>
		public virtual void ResetDirection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			DraggedForward = false;
			DraggedBackward = false;
		}
		/// <summary>
		/// Steps CurrentValue for events whose source is EventKind.akm and writes it to
		/// PrimaryVariable. Flags 37 and 39 act when bbs is 0, and 38 and 40 otherwise; bbt or bbu
		/// chooses which flag of each pair decreases. Each branch applies its clamped ±1 twice, so
		/// one event moves the value by up to 2: at 9 in range 0..10, an increase gives 10. Always
		/// returns false.
		/// </summary>
		public virtual bool HandleStepKey(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			if (evt.Source == context.Cmpvisuhandler.EventKind.akm) {
				if (SliderConfigValue.bbs == 0 && SliderConfigValue.bbt == 0) {
					if (evt.Flags == 37) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
					} else if (evt.Flags == 39) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
					}
				}
				if (SliderConfigValue.bbs == 0 && SliderConfigValue.bbt == 1) {
					if (evt.Flags == 37) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
					} else if (evt.Flags == 39) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
					}
				}
				if (SliderConfigValue.bbs == 1 && SliderConfigValue.bbu == 1) {
					if (evt.Flags == 38) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
					} else if (evt.Flags == 40) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
					}
				}
				if (SliderConfigValue.bbs == 1 && SliderConfigValue.bbu == 0) {
					if (evt.Flags == 38) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue + 1), (float)RangeSettingsValue.MaxValue));
					} else if (evt.Flags == 40) {
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
						CurrentValue = (float)System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)(CurrentValue - 1), (float)RangeSettingsValue.MaxValue));
					}
				}
				// The write happens for every event of that source, whether or not a flag matched,
				// and is not checked against NullObject.
				PrimaryVariable.WriteValue((float)CurrentValue, Data, 0, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Chains MinValue, MaxValue, MajorStep and MinorStep into one checksum, each scaled by
		/// 1,000,000 and converted to UDINT; GetUpdateRects compares it with Geometry.psh. A
		/// MinValue of 0.5 contributes 500000.
		/// </summary>
		public virtual long ComputeValueChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long checksum = 0;
			checksum = (context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT(RangeSettingsValue.MinValue * 1000000), checksum, GlobalContext) & 4294967295);
			checksum = (context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT(RangeSettingsValue.MaxValue * 1000000), checksum, GlobalContext) & 4294967295);
			checksum = (context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT(RangeSettingsValue.MajorStep * 1000000), checksum, GlobalContext) & 4294967295);
			checksum = (context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT(RangeSettingsValue.MinorStep * 1000000), checksum, GlobalContext) & 4294967295);
			return checksum;
		}
		/// <summary>
		/// Answers only the ToggleState request, returning Toggle.IsFocused as a DWORD in Param1
		/// with read access. Every other request gets AccessNone.
		/// </summary>
		public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short result = 0;
			result = context.Visuelembase.InfoCodeSet.AccessNone;
			if (context.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo) {
				info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 4294967295;
				result = context.Visuelembase.InfoCodeSet.AccessRead;
				return result;
			}
			return result;
		}
		/// <summary>
		/// Compares the integer parts of log10 of |MinValue| and |MaxValue|, with a zero endpoint
		/// counting as 0. Range 0..1000 gives 0 against 3 and returns true; −500..50 gives 2
		/// against 1 and returns false. Paint and RefreshContent use it to pick the endpoint to
		/// measure.
		/// </summary>
		public virtual bool IsLogScale(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			float lowerMagnitude = 0;
			float upperMagnitude = 0;
			if (RangeSettingsValue.MinValue != 0) {
				lowerMagnitude = (float)(System.Math.Abs(RangeSettingsValue.MinValue));
				lowerMagnitude = (float)(System.Math.Log10(lowerMagnitude));
			}
			if (RangeSettingsValue.MaxValue != 0) {
				upperMagnitude = (float)(System.Math.Abs(RangeSettingsValue.MaxValue));
				upperMagnitude = (float)(System.Math.Log10(upperMagnitude));
			}
			result = (short)upperMagnitude > (short)lowerMagnitude;
			return result;
		}
		/// <summary>
		/// Label room needed for a measured text. With bbs 0 it is the height plus 14 for styles 8
		/// and 10, or plus 18 otherwise; for other bbs values it is the width plus the same
		/// amounts.
		/// </summary>
		public virtual short GetLabelSize(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint labelSize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			labelSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelSize.__getDeepCopy(GlobalContext);
			short result = 0;
			if (SliderConfigValue.bbs == 0) {
				if (SliderStyle == 8 || SliderStyle == 10) {
					result = (short)(labelSize.Y + 14);
				} else {
					result = (short)(labelSize.Y + 18);
				}
			} else {
				if (SliderStyle == 8 || SliderStyle == 10) {
					result = (short)(labelSize.X + 14);
				} else {
					result = (short)(labelSize.X + 18);
				}
			}
			return result;
		}
		/// <summary>
		/// Draws the track, or with highlighted set the snap section, in the look of SliderStyle.
		/// When not highlighted, styles 8 and 10 also draw the fill rectangle psv from
		/// SetSelectionRect; style 10 draws it as a marker shape and only while ShowMarker is set.
		/// The default style draws a two-tone region.
		/// </summary>
		public virtual void DrawValueLabels(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, bool highlighted, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] linePoints;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList line;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center;
			short angle;
			long markerColor;
			linePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
				2
			}, GlobalContext);
			linePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			linePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			angle = 0;
			markerColor = 0;
			area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			// Style 8 fills with DurationTicks. When highlighted, the colour goes through
			// AdjustBrightness 215 and the area shrinks by 2 on each side.
			if (SliderStyle == 8) {
				colors.PrimaryColor = (ThumbStyle.DurationTicks & 4294967295);
				colors.SecondaryColor = (ThumbStyle.DurationTicks & 4294967295);
				if (highlighted) {
					colors.PrimaryColor = (context.Visuelembase.AdjustBrightness(colors.PrimaryColor, 215, GlobalContext) & 4294967295);
					colors.SecondaryColor = (colors.PrimaryColor & 4294967295);
					context.Visuelembase.DeflateRegion(area, 2, 2, 2, 2, GlobalContext);
				}
				Data.GlobalData.ChartMath.DrawRegionEdges(area, 1, look, colors, true, Data, target, GlobalContext);
				if (!highlighted) {
					colors.PrimaryColor = (FillColorOn & 4294967295);
					colors.SecondaryColor = (FillColorOn & 4294967295);
					Data.GlobalData.ChartMath.DrawRegionEdges(Geometry.psv, 1, look, colors, true, Data, target, GlobalContext);
				}
			} else if (SliderStyle == 10) {
				colors.PrimaryColor = (TrackColorA & 4294967295);
				colors.SecondaryColor = (TrackColorB & 4294967295);
				Data.GlobalData.ChartMath.DrawRegionEdges(area, 1, look, colors, true, Data, target, GlobalContext);
				colors.PrimaryColor = (ThumbStyle.DurationTicks & 4294967295);
				colors.SecondaryColor = (ThumbStyle.StartTicks & 4294967295);
				if (highlighted) {
					colors.SecondaryColor = (context.Visuelembase.AdjustBrightness(colors.SecondaryColor, 215, GlobalContext) & 4294967295);
				}
				context.Visuelembase.DeflateRegion(area, 2, 2, 2, 2, GlobalContext);
				Data.GlobalData.ChartMath.DrawRegionEdges(area, 1, look, colors, true, Data, target, GlobalContext);
				// The marker angle is 90 for bbs 0 and 180 otherwise, and its colours come from
				// ThumbHighlight.
				if (!highlighted && ShowMarker) {
					if (SliderConfigValue.bbs == 0) {
						angle = 90;
					} else {
						angle = 180;
					}
					markerColor = ThumbHighlight.PrimaryColor & 4294967295;
					colors.SecondaryColor = ThumbHighlight.SecondaryColor & 4294967295;
					colors.PrimaryColor = ThumbHighlight.SecondaryColor & 4294967295;
					Data.GlobalData.ChartMath.RenderShapeCore(Geometry.psv, 1, look, colors, markerColor, angle, center, 0, true, true, 0, 0, 0, Data, target, GlobalContext);
				}
			} else if (SliderStyle == 9) {
				colors.PrimaryColor = (ThumbStyle.StartTicks & 4294967295);
				colors.SecondaryColor = (context.Visuelembase.Constants2.ColorWhite & 4294967295);
				if (highlighted) {
					colors.SecondaryColor = (ThumbStyle.StartTicks & 4294967295);
				}
				Data.GlobalData.ChartMath.DrawRegionEdges(area, 1, look, colors, true, Data, target, GlobalContext);
			} else {
				// Default style: the outer part, one pixel short at right and bottom, uses
				// ThumbColor.SecondaryColor, passed through AdjustBrightness 90 when highlighted.
				// The inner part, one pixel in from left and top, uses AdjustBrightness 220, or
				// 170 when highlighted.
				colors.PrimaryColor = (ThumbColor.SecondaryColor & 4294967295);
				colors.SecondaryColor = (ThumbColor.SecondaryColor & 4294967295);
				if (highlighted) {
					colors.PrimaryColor = (context.Visuelembase.AdjustBrightness(ThumbColor.SecondaryColor, 90, GlobalContext) & 4294967295);
					colors.SecondaryColor = (colors.PrimaryColor & 4294967295);
				}
				area.Items[1].X = (short)(area.Items[1].X - 1);
				area.Items[2].X = (short)(area.Items[2].X - 1);
				area.Items[2].Y = (short)(area.Items[2].Y - 1);
				area.Items[3].Y = (short)(area.Items[3].Y - 1);
				Data.GlobalData.ChartMath.DrawRegionEdges(area, 0, look, colors, true, Data, target, GlobalContext);
				colors.SecondaryColor = (context.Visuelembase.AdjustBrightness(ThumbColor.SecondaryColor, 220, GlobalContext) & 4294967295);
				colors.PrimaryColor = (colors.SecondaryColor & 4294967295);
				if (highlighted) {
					colors.PrimaryColor = (context.Visuelembase.AdjustBrightness(ThumbColor.SecondaryColor, 170, GlobalContext) & 4294967295);
					colors.SecondaryColor = (colors.PrimaryColor & 4294967295);
				}
				area.Items[0].X = (short)(area.Items[0].X + 1);
				area.Items[0].Y = (short)(area.Items[0].Y + 1);
				area.Items[1].Y = (short)(area.Items[1].Y + 1);
				area.Items[3].X = (short)(area.Items[3].X + 1);
				// When the inner area has collapsed to zero width or height, a single line is
				// drawn instead of a region: along the top edge for bbs 0, the right edge
				// otherwise. Example: a track from X 10 to 12 gives inner edges at 11 and 11.
				if (area.Items[3].X == area.Items[1].X || area.Items[2].Y == area.Items[1].Y) {
					line.Count = 2;
					line.Points = linePoints;
					if (SliderConfigValue.bbs == 0) {
						linePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)area.Items[0].__getDeepCopy(GlobalContext);
						linePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)area.Items[1].__getDeepCopy(GlobalContext);
					} else {
						linePoints[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)area.Items[1].__getDeepCopy(GlobalContext);
						linePoints[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)area.Items[2].__getDeepCopy(GlobalContext);
					}
					painter.DrawPolygonEdges(line, 1, look, colors, true, false, Data, target, GlobalContext);
				} else {
					Data.GlobalData.ChartMath.DrawRegionEdges(area, 0, look, colors, true, Data, target, GlobalContext);
				}
			}
		}
		/// <summary>
		/// Releases the client data registration once outside a copy. ClientDataId is then -1
		/// again, so a later release does nothing.
		/// </summary>
		public virtual bool ReleaseRegistration(bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!inCopy) {
				if (ClientDataId != -1) {
					// AttachVisualisation sets the id to 0 while running, so that is the id
					// Release receives.
					context.Visuelembase.Commands.Pump.Release(ClientDataId, GlobalContext);
					ClientDataId = -1;
				}
			}
			return result;
		}
		/// <summary>
		/// Converts CurrentValue into a pixel offset from the start of the track. The range divided
		/// by the track length gives value per pixel, and the distance from MinValue (or from
		/// MaxValue, for bbt 1 on X and bbu 0 on Y) is divided by it. EnsureNonZero keeps both
		/// divisions finite. Example: range 0..100, psr 10, pss 210, value 25 and bbt 0 give scale
		/// 0.5 and offset 50.
		/// </summary>
		public virtual short ComputeThumbPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = 0;
			float scale = 0;
			if (SliderConfigValue.bbs == 0) {
				scale = (float)((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) / this.EnsureNonZero((float)(Geometry.pss - Geometry.psr), GlobalContext));
				// With bbt 1 the same value gives (100 − 25) / 0.5 = 150.
				if (SliderConfigValue.bbt == 1) {
					result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((RangeSettingsValue.MaxValue - CurrentValue) / this.EnsureNonZero(scale, GlobalContext)));
				} else {
					result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((CurrentValue - RangeSettingsValue.MinValue) / this.EnsureNonZero(scale, GlobalContext)));
				}
			} else {
				scale = (float)((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) / this.EnsureNonZero((float)(Geometry.psu - Geometry.pst), GlobalContext));
				if (SliderConfigValue.bbu == 0) {
					result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((RangeSettingsValue.MaxValue - CurrentValue) / this.EnsureNonZero(scale, GlobalContext)));
				} else {
					result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((CurrentValue - RangeSettingsValue.MinValue) / this.EnsureNonZero(scale, GlobalContext)));
				}
			}
			return result;
		}
		/// <summary>
		/// True only when Toggle is neither enabled nor focused and an input handler is set. Then,
		/// with a non-negative LastIndex, it is true unless the handler's GetElementInfo returns
		/// Fg.ali; with a negative LastIndex it is true.
		/// </summary>
		public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
			if (!Toggle.IsEnabled && !Toggle.IsFocused && (object)InputHandler != context.Visuelembase.Constants2.NullObject) {
				if ((object)handler != context.Visuelembase.Constants2.NullObject && LastIndex >= 0) {
					result = !(handler.GetElementInfo(Data, this, LastIndex, GlobalContext) == context.Visuinputs.Fg.ali);
				} else {
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Turns Position into a region and calls DeflateRegion with −1 on the last side for style
		/// 10, or on the last two sides otherwise, before converting it to a rectangle.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			context.Visuelembase.ShapeToRectangle(Position, rect, GlobalContext);
			if (SliderStyle == 10) {
				context.Visuelembase.DeflateRegion(rect, 0, 0, 0, -1, GlobalContext);
			} else {
				context.Visuelembase.DeflateRegion(rect, 0, 0, -1, -1, GlobalContext);
			}
			result = context.Visuelembase.RegionToRect(rect, GlobalContext);
			return result;
		}
		/// <summary>
		/// Applies a release. It steps by ThresholdValue in the direction SetThumbTarget chose or,
		/// in read-only mode, maps the pointer linearly onto the range. It then clamps the value,
		/// writes PrimaryVariable and lays out the thumb again. Example for read-only, bbs 0, bbt
		/// 0: psr 10, pss 210, pointer X 110 and range 0..100 give 50.
		/// </summary>
		public virtual void ApplyValueChange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			float offset = 0;
			float range = 0;
			// When no direction flag is set, or neither branch applies, CurrentValue keeps what
			// RefreshContent last computed and is only clamped and written.
			if (ThresholdValue != 0 && ! IsReadOnly) {
				if (DraggedForward) {
					CurrentValue = (float)(CurrentValue + ThresholdValue);
				}
				if (DraggedBackward) {
					CurrentValue = (float)(CurrentValue - ThresholdValue);
				}
			} else if (IsReadOnly) {
				if (SliderConfigValue.bbs == 0) {
					range = (float)(Geometry.pss - Geometry.psr);
					if (SliderConfigValue.bbt == 1) {
						offset = (float)(Geometry.pss - PointerPosition.X);
					} else {
						offset = (float)(PointerPosition.X - Geometry.psr);
					}
				} else {
					range = (float)(Geometry.psu - Geometry.pst);
					if (SliderConfigValue.bbu == 0) {
						offset = (float)(Geometry.psu - PointerPosition.Y);
					} else {
						offset = (float)(PointerPosition.Y - Geometry.pst);
					}
				}
				CurrentValue = (float)(RangeSettingsValue.MinValue + (((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) * offset) / range));
			}
			// Clamping also stops a threshold step past either end: value 95 with threshold 10 in
			// range 0..100 ends at 100.
			CurrentValue = (float)(System.Math.Max((float)RangeSettingsValue.MinValue, (float)System.Math.Min((float)CurrentValue, (float)RangeSettingsValue.MaxValue)));
			PrimaryVariable.WriteValue((float)CurrentValue, Data, 0, GlobalContext);
			this.UpdateLayout(GlobalContext);
		}
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Builds psv for styles 8 and 10: the part of the track between its MinValue end and the
		/// thumb centre (the centre when psw is at least 1). The thumb comes in as trackRect, since
		/// RefreshContent passes psx. Style 10 first deflates by 4 on three sides and clears
		/// ShowMarker if the region has turned inside out. Other styles deflate all sides by 2 at
		/// the end.
		/// </summary>
		public virtual void SetSelectionRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots trackRect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Geometry.psv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.GetTrackRect(GlobalContext).__getDeepCopy(GlobalContext);
			ShowMarker = true;
			if (SliderConfigValue.bbs == 0) {
				if (SliderConfigValue.bbt == 0) {
					if (SliderStyle == 10) {
						context.Visuelembase.DeflateRegion(Geometry.psv, 4, 4, 4, 0, GlobalContext);
					}
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopRight].X = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X + Geometry.psw);
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerBottomRight].X = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].X + Geometry.psw);
				} else {
					if (SliderStyle == 10) {
						context.Visuelembase.DeflateRegion(Geometry.psv, 4, 0, 4, 4, GlobalContext);
					}
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopLeft].X = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X - Geometry.psw);
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerBottomLeft].X = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopRight].X - Geometry.psw);
				}
				if (SliderStyle == 10) {
					if (Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopLeft].X > Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopRight].X) {
						ShowMarker = false;
					}
				}
			} else {
				if (SliderConfigValue.bbu == 1) {
					if (SliderStyle == 10) {
						context.Visuelembase.DeflateRegion(Geometry.psv, 4, 4, 0, 4, GlobalContext);
					}
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + Geometry.psw);
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerTopLeft].Y + Geometry.psw);
				} else {
					if (SliderStyle == 10) {
						context.Visuelembase.DeflateRegion(Geometry.psv, 0, 4, 4, 4, GlobalContext);
					}
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - Geometry.psw);
					Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopRight].Y = (short)(trackRect.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y - Geometry.psw);
				}
				if (SliderStyle == 10) {
					if (Geometry.psv.Items[context.Visuelembase.Constants2.CornerTopLeft].Y > Geometry.psv.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y) {
						ShowMarker = false;
					}
				}
			}
			if (!(SliderStyle == 10)) {
				context.Visuelembase.DeflateRegion(Geometry.psv, 2, 2, 2, 2, GlobalContext);
			}
		}
		/// <summary>
		/// Lays out a track along X, used when bbs is 0. It mirrors LayoutTicks with the axes
		/// swapped: the label space comes from the height, the track runs between psr and pss, and
		/// pst–psu is the band across it. Outside absolute mode it also keeps labelMargin, Extra1 /
		/// SizeI, free at each end of the track.
		/// </summary>
		public virtual void LayoutHorizontal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short center = 0;
			short start = 0;
			short end = 0;
			short length = 0;
			short labelSpace = 0;
			short halfThumb = 0;
			short trackLength = 0;
			short labelMargin = 0;
			short endMargin = 0;
			short tickLength = 0;
			short tickGap = 0;
			short height = 0;
			height = (short)(Bounds.Items[2].Y - Bounds.Items[0].Y);
			if (!RangeSettingsValue.pte) {
				length = height;
				center = (short)(length / 2);
				start = 0;
				end = length;
				// Without ticks, the band uses the whole height, and the track spans Extra1 minus
				// the thumb half size and an end margin on each side.
				this.SetThumbSize(start, end, Position.Extra2, Position.Extra1, GlobalContext);
				if (!this.IsAbsoluteMode(GlobalContext)) {
					endMargin = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(Position.Extra1 / context.Visuelemswincontrols.VisuConstants.SizeE));
				}
				Geometry.psr = (short)(Geometry.psw + endMargin);
				Geometry.pss = (short)(Position.Extra1 - Geometry.psw - endMargin);
				trackLength = (short)(Geometry.pss - Geometry.psr);
			} else {
				// Label space in percent of the height, computed in integers: height 40 with ptg
				// 25 gives 10.
				labelSpace = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(height * RangeSettingsValue.ptg / 100));
				if (this.IsAbsoluteMode(GlobalContext)) {
					labelSpace = (short)(System.Math.Max((int)labelSpace, (int)this.GetLabelSize(Geometry.psj, GlobalContext)));
					labelMargin = (short)((Geometry.psj.X + 1) / 2);
				} else {
					labelMargin = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(Position.Extra1 / context.Visuelemswincontrols.VisuConstants.SizeI));
				}
				if (SliderConfigValue.pti == 2) {
					length = (short)(Position.Extra2 - (2 * labelSpace));
				} else {
					length = (short)(Position.Extra2 - labelSpace);
				}
				labelSpace = System.Math.Max((short)0, System.Math.Min(labelSpace, Position.Extra2));
				length = System.Math.Max((short)0, System.Math.Min(length, Position.Extra2));
				if (SliderConfigValue.pti == 2 || SliderConfigValue.pti == 0) {
					center = (short)((length / 2) + labelSpace);
					start = labelSpace;
				} else {
					center = (short)(length / 2);
					start = 0;
				}
				end = (short)(start + length);
				this.SetThumbSize(start, end, length, Position.Extra1, GlobalContext);
				if (this.IsAbsoluteMode(GlobalContext)) {
					// Absolute mode uses the same floating spacing as LayoutTicks, with half the
					// measured label width, rounded up, as the end margin.
					Geometry.psr = System.Math.Max(Geometry.psw, labelMargin);
					trackLength = (short)(Position.Extra1 - (2 * System.Math.Max((int)Geometry.psw, (int)labelMargin)));
					if (StepCount != 1) {
						Geometry.psq = (float)(trackLength / (StepCount - 1f));
						Geometry.pss = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.psr + ((StepCount - 1) * Geometry.psq) + 0.5f));
					} else {
						Geometry.pss = (short)(Position.Extra1 - Geometry.psw - endMargin);
					}
				} else {
					Geometry.psr = (short)(Geometry.psw + labelMargin);
					trackLength = (short)(Position.Extra1 - Geometry.psw - Geometry.psw - labelMargin - labelMargin);
					if (StepCount != 1) {
						// Integer spacing again. Example: Extra1 300, psw 5, labelMargin 10 and
						// StepCount 6 give trackLength 270, psq 54, psr 15 and pss 285 + 1 = 286.
						Geometry.psq = trackLength / (StepCount - 1);
						Geometry.pss = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(Geometry.psr + ((StepCount - 1) * Geometry.psq) + 0.5f)) + 1);
					} else {
						Geometry.pss = (short)(Position.Extra1 - Geometry.psw - endMargin);
					}
				}
				if (SliderStyle == 8 || SliderStyle == 10) {
					tickLength = 8;
					tickGap = 2;
				} else {
					tickLength = context.Visuelemswincontrols.VisuConstants.SizeD;
					tickGap = context.Visuelemswincontrols.VisuConstants.SizeC;
				}
				// Tick lines on side 0 (pti 0 or 2) and side 1 follow LayoutTicks, capped at the
				// height.
				if (SliderConfigValue.pti == 2 || SliderConfigValue.pti == 0) {
					Geometry.psn = System.Math.Max((short)0, (short)(labelSpace - tickGap));
					Geometry.psm = System.Math.Max((short)0, (short)(Geometry.psn - tickLength));
				}
				if (SliderConfigValue.pti == 2) {
					Geometry.pso = System.Math.Min(height, (short)(length + labelSpace + tickGap));
					Geometry.psp = System.Math.Min(height, (short)(Geometry.pso + tickLength));
				}
				if (SliderConfigValue.pti == 1) {
					Geometry.pso = System.Math.Min(height, (short)(length + tickGap));
					Geometry.psp = System.Math.Min(height, (short)(Geometry.pso + tickLength));
				}
			}
			if (SliderStyle == 8) {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.SizeH));
			} else if (SliderStyle == 10) {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.Factor));
			} else {
				halfThumb = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(length / context.Visuelemswincontrols.VisuConstants.SizeG));
				if (!(length < 20)) {
					halfThumb = System.Math.Max((short)2, halfThumb);
				}
			}
			Geometry.pst = (short)(center - halfThumb);
			Geometry.psu = (short)(center + halfThumb);
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopLeft].Y = start;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerTopRight].Y = start;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomLeft].Y = end;
			Geometry.psx.Items[context.Visuelembase.Constants2.CornerBottomRight].Y = end;
			this.UpdateLayout(GlobalContext);
		}
		/// <summary>
		/// Dispatches one event. A measure result completes the label measurement. Events from
		/// Constants2.InputSource go to InputHandler. Otherwise, while Toggle is neither focused
		/// nor enabled and a PrimaryVariable is bound, pointer events drive the press, drag and
		/// release cycle before DefaultHandleInput sees the event.
		/// </summary>
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pointer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets textSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent mouseEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)evt;
			// Measure results end the call here without touching pointer state.
			if (mouseEvent.Source == context.Cmpvisuhandler.EventKind.MeasureResult) {
				if (Geometry.avh != -1) {
					// A pending measurement handle avh is cleared only when TryGetMeasureResult reports a result.
					// Steps are then recalculated, because label size psj feeds the label spacing
					// in absolute mode.
					if (context.Visuelembase.TryGetMeasureResult(mouseEvent, Geometry.avh, textSize, GlobalContext)) {
						Geometry.psj.X = Data.GlobalData.ChartMath.ForwardLimit(textSize.X, GlobalContext);
						Geometry.psj.Y = Data.GlobalData.ChartMath.ForwardCode(textSize.Y, GlobalContext);
						Geometry.avh = -1;
						this.RecalculateSteps(GlobalContext);
					}
				}
				return result;
			}
			// Handler events bypass the pointer logic entirely and return the handler's result.
			if ((object)InputHandler != context.Visuelembase.Constants2.NullObject && mouseEvent.Source == context.Visuelembase.Constants2.InputSource) {
				result = InputHandler.DispatchMouseEvent(mouseEvent, Data, Owner, LastIndex, GlobalContext);
				return result;
			}
			// A focused or enabled Toggle makes the element skip pointer input and return false.
			if (!Toggle.IsFocused && !Toggle.IsEnabled) {
				if ((object)PrimaryVariable != context.Visuelembase.Constants2.NullObject) {
					context.Visuelembase.BeginInputHandling(Data, GlobalContext);
					// The hit area is built from a ShapePoint that carries only the element's
					// Extra1 and Extra2.
					size.Extra2 = Position.Extra2;
					size.Extra1 = Position.Extra1;
					context.Visuelembase.ShapeToRectangle(size, area, GlobalContext);
					pointer = Data.GlobalData.ChartMath.ResolveVisuHandle(context.Visuelembase.GetEventPoint(mouseEvent, GlobalContext), GlobalContext);
					// Pointer coordinates become relative to Position, the same frame in which psx
					// and psy are laid out.
					pointer.X = (short)(pointer.X - Position.X);
					pointer.Y = (short)(pointer.Y - Position.Y);
					// When IsElementBound reports true, events outside the area also take the
					// inside path.
					bool captured = Data.InputData.Palette.IsElementBound(this, mouseEvent, GlobalContext);
					if (context.Visuelembase.IsPointInRegion(pointer, area, GlobalContext) || captured) {
						PointerPosition = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)pointer.__getDeepCopy(GlobalContext);
						// On MouseDown, a press on psy sets psk. Elsewhere, read-only sliders
						// still set psk, while others set psl and let SetThumbTarget pick a snap
						// direction. The event is then registered with the palette.
						if (mouseEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown) {
							this.ResetDirection(GlobalContext);
							Geometry.psk = context.Visuelembase.IsPointInRegion(PointerPosition, Geometry.psy, GlobalContext);
							if (!Geometry.psk) {
								if (IsReadOnly) {
									Geometry.psk = true;
								} else {
									Geometry.psl = true;
									this.SetThumbTarget(Geometry.psx, GlobalContext);
								}
							}
							element = this;
							Data.InputData.Palette.RegisterInputEvent(element, mouseEvent, GlobalContext);
							context.Visuelembase.EndInputHandling(true, mouseEvent, Data, this, GlobalContext);
						} else if (mouseEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp) {
							bool released = Data.InputData.Palette.ReleaseSlotForElement(this, mouseEvent, GlobalContext);
							if (released) {
								Geometry.psk = false;
								Geometry.psl = false;
								this.ApplyValueChange(GlobalContext);
								context.Visuelembase.EndInputHandling(true, mouseEvent, Data, this, GlobalContext);
							}
						} else if (Geometry.psk && mouseEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove) {
							PrimaryVariable.WriteValue((float)CurrentValue, Data, 0, GlobalContext);
						}
					} else {
						// Outside the area, a released MouseUp clears psk without applying a
						// value, and psl is always cleared.
						if (mouseEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp) {
							bool released = Data.InputData.Palette.ReleaseSlotForElement(this, mouseEvent, GlobalContext);
							if (released) {
								Geometry.psk = false;
							}
						}
						Geometry.psl = false;
					}
				}
				result = context.Visuelembase.DefaultHandleInput(mouseEvent, Data, Owner, GlobalContext);
				return result;
			}
			return result;
		}
		/// <summary>
		/// Asks DrawRegion about the bounds inflated by the border's Version and returns its
		/// answer.
		/// </summary>
		public override bool ComputeVisibility(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
			context.Visuelembase.InflateRegion(rect, ElementBorder.Version, GlobalContext);
			result = Data.GlobalData.ChartMath.DrawRegion(rect, Data, GlobalContext);
			return result;
		}
		/// <summary>
		/// Per-cycle update. It finishes a pending layout (myc), applies the binding to Toggle and
		/// refreshes the translated label. It reads ThresholdValue and CurrentValue from the bound
		/// variables, then repositions the thumb and, for styles 8 and 10, the fill rectangle.
		/// Always returns false.
		/// </summary>
		public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translator = null;
			float offset = 0;
			float range = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint textSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			if (Geometry.myc) {
				// Outside a running program, the label size is measured synchronously here, on the
				// endpoint IsLogScale selects, instead of through the event path that Paint
				// starts.
				if (!context.Visuelembase.Commands.IsRunning) {
					if (this.IsLogScale(GlobalContext)) {
						{
							PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
							wrapper.value = RangeSettingsValue.MaxValue;
							ValueFormatter.SetVariable(wrapper, GlobalContext);
							RangeSettingsValue.MaxValue = wrapper.value;
						}
					} else {
						{
							PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper wrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
							wrapper.value = RangeSettingsValue.MinValue;
							ValueFormatter.SetVariable(wrapper, GlobalContext);
							RangeSettingsValue.MinValue = wrapper.value;
						}
					}
					if (context.Visuelembase.Commands.IsPaused) {
						ValueFormatter.PrintfText = AltFormatString.value;
						ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.HighLimit & 4294967295);
						ValueFormatter.Measure(LabelText.Caption, GlobalContext);
					} else {
						ValueFormatter.PrintfText = FormatString.value;
						ValueFormatter.TextFlags = (context.Visuelemmeter.MeterThresholds.LowLimit & 4294967295);
						ValueFormatter.Printf(LabelText.Caption, GlobalContext);
					}
					textSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)context.Visuelembase.VisuFctMeasureStringOfflineSynchronously(ValueFormatter.PrintfText, TextStyle.Font.FaceName.GetString(), TextStyle.Font.Height, TextStyle.Font.Style, context.Visuelembase.Commands.IsPaused, GlobalContext);
					Geometry.psj.X = Data.GlobalData.ChartMath.ForwardLimit(textSize.X, GlobalContext);
					Geometry.psj.Y = Data.GlobalData.ChartMath.ForwardLimit(textSize.Y, GlobalContext);
				}
				// Absolute mode needs the measured size. Until it is known, the method returns at
				// once and skips the rest of this refresh, and myc stays set so the next refresh
				// tries again.
				if (this.IsAbsoluteMode(GlobalContext)) {
					if (!(Geometry.psj.X == -1) && !(Geometry.psj.Y == -1)) {
						this.RecalculateSteps(GlobalContext);
					} else {
						return result;
					}
				} else {
					this.RecalculateSteps(GlobalContext);
				}
				// myc is cleared only after RecalculateSteps has run.
				Geometry.myc = false;
			}
			// Commit is given Toggle as its target, and Toggle is then replaced by the
			// __getDeepCopy of that target.
			if ((object)ConnectorBinding != context.Visuelembase.Constants2.NullObject) {
				ConnectorBinding.Target = Toggle;
				ConnectorBinding.Commit(GlobalContext);
				Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)ConnectorBinding.Target.__getDeepCopy(GlobalContext);
			}
			// The element's own IsEnabled is the inverse of Toggle.IsEnabled.
			this.IsEnabled = !Toggle.IsEnabled;
			translator = Visualisation.GetTranslator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			// Caption is reset to the source text before each translation.
			LabelText.Caption = RangeSettingsValue.lwe.Chars;
			translator.GetLanguageText((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts)LabelText, (PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts)null, Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), RangeSettingsValue.lwe.Text.value, (char[])null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			if ((object)SecondaryVariable != context.Visuelembase.Constants2.NullObject) {
				ThresholdValue = (float)SecondaryVariable.GetValue(GlobalContext);
				// The threshold is capped at the range plus 1: range 0..10 with a variable value
				// of 20 gives 11.
				if (ThresholdValue > RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue + 1) {
					ThresholdValue = (float)(RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue + 1);
				}
			}
			// Without a variable or outside a running program, the thumb rests mid-range: 0..100
			// gives 50.
			if ((object)PrimaryVariable == context.Visuelembase.Constants2.NullObject || !context.Visuelembase.Commands.IsRunning) {
				CurrentValue = (float)((RangeSettingsValue.MaxValue + RangeSettingsValue.MinValue) / 2);
			} else {
				// While psk is set, the value follows PointerPosition linearly over the track;
				// otherwise it is read from PrimaryVariable. Either way it is clamped into the
				// range. Example: pointer Y 60 on pst 10..psu 110 with bbu 1 and range 0..100
				// gives 50.
				if (Geometry.psk) {
					if (SliderConfigValue.bbs == 0) {
						range = (float)(Geometry.pss - Geometry.psr);
						if (SliderConfigValue.bbt == 1) {
							offset = (float)(Geometry.pss - PointerPosition.X);
						} else {
							offset = (float)(PointerPosition.X - Geometry.psr);
						}
					} else {
						range = (float)(Geometry.psu - Geometry.pst);
						if (SliderConfigValue.bbu == 0) {
							offset = (float)(Geometry.psu - PointerPosition.Y);
						} else {
							offset = (float)(PointerPosition.Y - Geometry.pst);
						}
					}
					CurrentValue = (float)(RangeSettingsValue.MinValue + (((RangeSettingsValue.MaxValue - RangeSettingsValue.MinValue) * offset) / range));
				} else {
					CurrentValue = (float)PrimaryVariable.GetValue(GlobalContext);
				}
				if (CurrentValue < RangeSettingsValue.MinValue) {
					CurrentValue = (float)RangeSettingsValue.MinValue;
				}
				if (CurrentValue > RangeSettingsValue.MaxValue) {
					CurrentValue = (float)RangeSettingsValue.MaxValue;
				}
			}
			this.UpdateLayout(GlobalContext);
			// Styles 8 and 10 rebuild psv from the thumb just placed.
			if (SliderStyle == 8 || SliderStyle == 10) {
				this.SetSelectionRect(Geometry.psx, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Always reports false.
		/// </summary>
		public virtual bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			bool active = false;
			active = false;
			result = active;
			return result;
		}
		/// <summary>
		/// Gives the element a client id when running. For a non-empty element it takes SliderStyle
		/// from GetVisuMode and loads the standard font and the style's colours, each from a style
		/// key with a built-in fallback colour. Always returns false.
		/// </summary>
		public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			long frameColor = 0;
			if (ClientDataId == -1 & context.Visuelembase.Commands.IsRunning) {
				ClientDataId = 0;
			}
			// A zero Extra1 or Extra2 leaves SliderStyle and all colours as they were.
			if (!(Position.Extra2 == 0) && !(Position.Extra1 == 0)) {
				SliderStyle = context.Visuelembase.GetVisuMode(GlobalContext);
				TextStyle.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)context.Visuelembase.Commands.Style.GetFont(context.Visuelembase.StyleKeys.FontStandard.GetString(), (PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)font, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if (SliderStyle == 8) {
					ThumbStyle.StartTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlBrightColor.GetString(), 4290690750, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					// The slider-specific key overrides the generic one, because the first lookup
					// becomes the fallback of the second.
					ThumbStyle.StartTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderBrightColor.GetString(), ThumbStyle.StartTicks, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbStyle.DurationTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlDarkColor.GetString(), 4283453520, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					FillColorOn = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4278252543, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.SecondaryColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderScaleColor.GetString(), 4288059030, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.PrimaryColor = (ThumbColor.SecondaryColor & 4294967295);
				} else if (SliderStyle == 9) {
					ThumbStyle.StartTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.SecondaryColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderScaleColor.GetString(), 4282795590, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.PrimaryColor = (ThumbColor.SecondaryColor & 4294967295);
					FillColorOn = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4288075264, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					FillColorOff = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), 4283256141, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
				} else if (SliderStyle == 10) {
					ThumbStyle.StartTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderBackgroundColor.GetString(), 4293322470, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbStyle.DurationTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderBackgroundFrameColor.GetString(), 4289967027, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					TrackColorA = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4288256409, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					TrackColorB = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					FillColorOn = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderBarColorBright.GetString(), 4278252543, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbHighlight.SecondaryColor = (FillColorOn & 4294967295);
					ThumbHighlight.PrimaryColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderBarColorDark.GetString(), 4278221311, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.SecondaryColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderScaleColor.GetString(), 4282795590, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.PrimaryColor = (ThumbColor.SecondaryColor & 4294967295);
					FillColorOff = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), 4286085240, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
				} else {
					ThumbStyle.StartTicks = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					// Default style: DurationTicks and CurrentTicks are derived from StartTicks
					// through AdjustBrightness 80 and 180. DrawSlider swaps CurrentTicks in for
					// style 0 while psk is set.
					ThumbStyle.DurationTicks = ((context.Visuelembase.AdjustBrightness(ThumbStyle.StartTicks, 80, GlobalContext)) & 4294967295);
					ThumbStyle.CurrentTicks = ((context.Visuelembase.AdjustBrightness(ThumbStyle.StartTicks, 180, GlobalContext)) & 4294967295);
					frameColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4292137160, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					// The scale colour falls back to the frame colour, which in turn falls back to
					// the same built-in value as the control colour.
					ThumbColor.SecondaryColor = ((context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementSliderScaleColor.GetString(), frameColor, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) & 4294967295);
					ThumbColor.PrimaryColor = (ThumbColor.SecondaryColor & 4294967295);
				}
			}
			return result;
		}
	}
}
