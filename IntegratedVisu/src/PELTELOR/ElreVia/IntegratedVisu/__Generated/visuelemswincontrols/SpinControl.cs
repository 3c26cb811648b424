/*
 * Implements a spin control: a value field bound to an online variable, with an up button and a
 * down button that step the variable by Increment while keeping it inside optional limits. The
 * constructor runs Activate, which runs __init to create default state. Setup code then calls
 * CreateAnimationInstances and CreateMultipleUsageInstances, followed by SetValuesGeneric, which
 * fills fields from a Hashtable keyed by numeric ids. Initialize calls AttachVisualisation, which
 * applies the theme once and then runs InitializeColors and CalculateLayout. On each cycle,
 * RefreshContent applies the animations, GetUpdateRects and GetUpdateCounter decide what to
 * invalidate, and PaintContent draws. HandleInput and ComputeHitMask handle mouse input and
 * keyboard focus, and they share Regions, Settings and ReleaseCounter with the drawing code.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// Nearly all state is held in public fields, so setup code assigns them directly. The values
	/// written by __init are only defaults, and SetValuesGeneric and AttachVisualisation overwrite
	/// them later.
	/// </summary>
	public class SpinControl : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Holds the font and alignment for the value text. AttachVisualisation fills it from the
		/// theme, or replaces it with a copy of TextSource.SharedInstance when TextSource.Status is
		/// 1. Style carries the horizontal code and Size carries the vertical code.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ValueTextStyle;
		/// <summary>
		/// Holds the current fill colors. When ColorAnimation exists, RefreshContent rebuilds this
		/// from DefaultBackgroundColors on every pass. In style 10, PaintContent also uses it to
		/// outline the value field while an alarm is active.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme BackgroundColors;
		/// <summary>
		/// A snapshot taken at the end of InitializeColors. In style 10, PaintContent fills the
		/// background straight from this snapshot, so an animated BackgroundColors does not change
		/// the fill there.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme DefaultBackgroundColors;
		/// <summary>
		/// Given to ColorAnimation as its Target on each refresh. In styles 8 to 10, its
		/// PrimaryColor is also what RefreshContent compares against to decide AlarmActive.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme AlarmColors;
		/// <summary>
		/// Although the type is TimeValues, StartTicks, CurrentTicks and DurationTicks hold the
		/// button colors here. InitializeColors fills them, and outside styles 8 to 10
		/// RefreshContent recomputes them from the animated background.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues ButtonColors;
		/// <summary>
		/// This is 0 until AttachVisualisation reads it from GetVisuMode. The code branches on 0,
		/// 8, 9 and 10, and every other value takes the default branches.
		/// </summary>
		public short VisuStyle;
		/// <summary>
		/// The colors for the arrow of a button that is not held.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ArrowColors;
		/// <summary>
		/// The colors for the arrow of a held button. In styles 8 to 10, RefreshContent switches
		/// this between AlarmArrowColors and DefaultActiveArrowColors.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ActiveArrowColors;
		/// <summary>
		/// Copied into ActiveArrowColors while an alarm is active in styles 8 to 10.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme AlarmArrowColors;
		/// <summary>
		/// Saved by InitializeColors in styles 8 to 10 so that RefreshContent can restore
		/// ActiveArrowColors after an alarm.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme DefaultActiveArrowColors;
		/// <summary>
		/// Always four entries, which __init creates. The focus code indexes this array with
		/// Settings.Index or Settings.Priority, sometimes shifted by one, so those values must land
		/// inside 0..3 after the shift.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint[] Regions;
		/// <summary>
		/// Incremented by one, modulo 2^32, each time a button is released inside its region. It
		/// feeds the update checksum.
		/// </summary>
		public long ReleaseCounter;
		/// <summary>
		/// Receives the default format string when TextFormat is null. After that, TextFormat
		/// refers to this buffer's char array.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatBuffer;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpareBuffer;
		/// <summary>
		/// Measured in pixels. It is 0 unless CalculateLayout runs in style 10, and every region
		/// offset in CalculateLayout depends on it.
		/// </summary>
		public short BorderWidth;
		/// <summary>
		/// Written only by RefreshContent in styles 8 to 10, and read only by PaintContent in style
		/// 10.
		/// </summary>
		public bool AlarmActive;
		/// <summary>
		/// Set to true by __init and cleared once AttachVisualisation has finished the theme setup.
		/// This prevents the setup from running twice.
		/// </summary>
		public bool NeedsInitialization;
		/// <summary>
		/// Starts at -1, and AttachVisualisation sets it to 0 when Commands.IsRunning is true
		/// during setup.
		/// </summary>
		public int ClientDataIndex;
		/// <summary>
		/// Holds the pressed flags (IsActive for up, IsLocked for down) and the focus bookkeeping
		/// (Priority, Index and IsVisible) that ComputeHitMask and ProcessText share.
		/// ComputeHitMask returns LevelOne at once if this is missing.
		/// </summary>
		public ElementSettings Settings;
		/// <summary>
		/// The bound value. It stays null unless CreateAnimationInstances sees one of its keys, and
		/// it is shared by reference with any copy made through __MOVE.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Variable;
		/// <summary>
		/// The format passed to Variable.FormatText. If it is null, PaintContent replaces it with
		/// the default format held in FormatBuffer.
		/// </summary>
		public char[] TextFormat;
		/// <summary>
		/// The step size. A button changes the value only when both Variable and Increment exist.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Increment;
		/// <summary>
		/// FirstElement is the lower bound and SecondElement is the upper bound. Each is compared
		/// with Constants2.NullObject, and a missing bound imposes no limit in either direction.
		/// </summary>
		public ElementPair Limits;
		/// <summary>
		/// Set by __init to the object held at Visuelembase.Commands.Texts rather than to a new
		/// instance, and kept by reference in __MOVE.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextProperties;
		/// <summary>
		/// When Status is 1, AttachVisualisation reads SharedInstance once as the whole value text
		/// style.
		/// </summary>
		public PlaceholderElement TextSource;
		/// <summary>
		/// Stays null unless one of its six keys is present. When it exists, RefreshContent runs it
		/// on every pass to choose between the default and the alarm background.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape ColorAnimation;
		/// <summary>
		/// Stays null unless one of its five keys is present. When it exists, RefreshContent uses
		/// it to rewrite Toggle before anything else is evaluated.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement StateAnimation;
		/// <summary>
		/// When this is set, the value field joins the focus cycle, events inside the value field
		/// are passed on to it, and ShouldRedraw also queries it. Two separate keys can assign it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
		/// <summary>
		/// Added to the update checksum, so a change made through SetErrorState forces a repaint.
		/// </summary>
		protected long ErrorState = 0L;
		protected string ErrorText = "???";

		/// <summary>
		/// Activate calls __init here, so the constructor sets every field to its default.
		/// </summary>
		public SpinControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			// Activate ignores both flags and always returns false. Its only effect here is to run
			// __init.
			Activate(false, false, GlobalContext);
		}

		/// <summary>
		/// Calls the base first, then resets every field of this class, including Variable,
		/// Increment, both animations and InputHandler, which go back to null. Calling Activate
		/// again therefore discards anything that CreateAnimationInstances and SetValuesGeneric set
		/// up.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			// The cast requires the concrete __GlobalContext. Any other IGlobalContext
			// implementation causes an InvalidCastException here and in every method that uses the
			// same cast.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			ValueTextStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			BackgroundColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			DefaultBackgroundColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			AlarmColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			ButtonColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			VisuStyle = 0;
			ArrowColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			ActiveArrowColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			AlarmArrowColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			DefaultActiveArrowColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			// The four slots are filled immediately below, so no entry of Regions is ever null
			// after __init.
			Regions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_36(new int[] { 4 }, GlobalContext);
			Regions[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			Regions[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			Regions[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			Regions[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			ReleaseCounter = 0L;
			FormatBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			SpareBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			BorderWidth = 0;
			AlarmActive = false;
			// Setting this to true arms the one-time theme setup in AttachVisualisation.
			NeedsInitialization = true;
			ClientDataIndex = -1;
			Settings = new ElementSettings(GlobalContext);
			// These references start null. Later code compares them with Constants2.NullObject
			// before use, except SetValuesGeneric, which relies on its catch blocks.
			Variable = null;
			Increment = null;
			Limits = new ElementPair(GlobalContext);
			// This takes the shared object itself, so writes made through TextProperties in
			// SetValuesGeneric go to whatever Commands.Texts refers to.
			TextProperties = __GlobalContext.Visuelembase.Commands.Texts;
			TextSource = new PlaceholderElement(GlobalContext);
			ColorAnimation = null;
			StateAnimation = null;
			InputHandler = null;
		}

		/// <summary>
		/// The new instance is first built with defaults through its constructor, and __MOVE then
		/// overwrites its state. The copy therefore shares the references that __MOVE does not
		/// deep-copy.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SpinControl val = new SpinControl(GlobalContext);
			val.__MOVE(this, GlobalContext);
			return val;
		}

		/// <summary>
		/// This copies the state of another SpinControl. Style and geometry objects get deep
		/// copies; Settings, Variable, Increment, the animations, TextProperties and InputHandler
		/// stay shared with the source.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws if obj is not a SpinControl. No field has been touched at that
			// point.
			SpinControl val = (SpinControl)obj;
			// Fields from the base element come first. Data, Visualisation and Owner are shared,
			// while Toggle, Position and Bounds are deep-copied.
			Data = val.Data;
			Visualisation = val.Visualisation;
			Owner = val.Owner;
			Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)val.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = val.StaticStateSet;
			IsEnabled = val.IsEnabled;
			LineWidth = val.LineWidth;
			LastIndex = val.LastIndex;
			Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)val.Position.__getDeepCopy(GlobalContext);
			Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)val.Bounds.__getDeepCopy(GlobalContext);
			ValueTextStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)val.ValueTextStyle.__getDeepCopy(GlobalContext);
			BackgroundColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.BackgroundColors.__getDeepCopy(GlobalContext);
			DefaultBackgroundColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.DefaultBackgroundColors.__getDeepCopy(GlobalContext);
			AlarmColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.AlarmColors.__getDeepCopy(GlobalContext);
			ButtonColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)val.ButtonColors.__getDeepCopy(GlobalContext);
			VisuStyle = val.VisuStyle;
			ArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.ArrowColors.__getDeepCopy(GlobalContext);
			ActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.ActiveArrowColors.__getDeepCopy(GlobalContext);
			AlarmArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.AlarmArrowColors.__getDeepCopy(GlobalContext);
			DefaultActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)val.DefaultActiveArrowColors.__getDeepCopy(GlobalContext);
			// The Regions array of this instance is kept, and the helper fills it from the array
			// of the source.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(val.Regions, Regions, GlobalContext);
			ReleaseCounter = val.ReleaseCounter;
			// The buffers are copied into the existing instances. TextFormat is copied by
			// reference a few lines below, so if the source had defaulted it to its own
			// FormatBuffer, this copy still refers to the source's array.
			FormatBuffer.__MOVE(val.FormatBuffer);
			SpareBuffer.__MOVE(val.SpareBuffer);
			BorderWidth = val.BorderWidth;
			AlarmActive = val.AlarmActive;
			// Copying this flag means that a copy of an element that has already been set up does
			// not run the theme setup again in AttachVisualisation.
			NeedsInitialization = val.NeedsInitialization;
			ClientDataIndex = val.ClientDataIndex;
			Settings = val.Settings;
			Variable = val.Variable;
			TextFormat = val.TextFormat;
			Increment = val.Increment;
			Limits = (ElementPair)val.Limits.__getDeepCopy(GlobalContext);
			TextProperties = val.TextProperties;
			TextSource = (PlaceholderElement)val.TextSource.__getDeepCopy(GlobalContext);
			ColorAnimation = val.ColorAnimation;
			StateAnimation = val.StateAnimation;
			InputHandler = val.InputHandler;
		}

		/// <summary>
		/// Each entry is applied on its own. A bad value or a null target is skipped silently, so
		/// one bad entry never blocks the rest. A string that does not parse leaves the field
		/// unchanged.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// These are declared outside the try block so the outer catch can report which key and
			// value were being processed.
			object key = null;
			object value = null;
			try
			{
				key = 397264524L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// This needs Variable to have been created by CreateAnimationInstances
						// first. Otherwise the assignment throws and the entry is skipped.
						Variable.VariableName = (string)value;
						// This links the online value back to this element, and it runs only if
						// the assignment of the name above succeeded.
						Variable.Element = this;
					}
					catch
					{
					}
				}
				// The string is converted to a char array. A value that is not a string throws
				// InvalidCastException, and the entry is skipped.
				key = 1134531926L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						TextFormat = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					}
					catch
					{
					}
				}
				// Works like the Variable entry above and needs Increment to have been created by
				// the matching key in CreateAnimationInstances.
				key = 1653691745L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						Increment.VariableName = (string)value;
						Increment.Element = this;
					}
					catch
					{
					}
				}
				// Convert.ToSingle accepts numbers, and also strings, which it parses using the
				// current culture. FirstElement must already exist, otherwise the entry is
				// skipped.
				key = 576042468L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						Limits.FirstElement.Value = System.Convert.ToSingle(value);
					}
					catch
					{
					}
				}
				key = 651134158L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// This key sets the upper bound, and key 651134158 must also have been
						// seen by CreateAnimationInstances.
						Limits.SecondElement.Value = System.Convert.ToSingle(value);
					}
					catch
					{
					}
				}
				// A numeric entry follows this pattern. A string is parsed with TryParse, and any
				// other value goes through Convert. Convert.ToInt16 throws OverflowException for a
				// value such as 40000, so that entry is skipped, and it rounds a double to the
				// nearest even integer, so 2.5 becomes 2.
				key = 2340015797L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextProperties.Style = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Style = System.Convert.ToInt16(value);
						}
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
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextProperties.Size = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Size = System.Convert.ToInt16(value);
						}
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
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextProperties.Alignment = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Alignment = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				// The face name is wrapped in a new __IecString. A value that is not a string
				// fails the cast, and the font keeps its previous name.
				key = 1603690730L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						TextProperties.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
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
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextProperties.Font.Height = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Font.Height = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				// The long fields follow the same pattern, using long.TryParse and
				// Convert.ToInt64.
				key = 2729990903L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextProperties.Font.Style = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Font.Style = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextProperties.Font.Weight = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Font.Weight = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextProperties.Font.Color = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Font.Color = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextProperties.Color = temp;
						}
						else if (!(value is string))
						{
							TextProperties.Color = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				// AttachVisualisation reads this Status once, during setup, to decide whether the
				// value text takes the style from SharedInstance.
				key = 686910351L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextSource.Status = temp;
						}
						else if (!(value is string))
						{
							TextSource.Status = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				// These nine SharedInstance keys correspond one for one to the keys in
				// CreateMultipleUsageInstances.
				key = 2028009121L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Style = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Style = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 3191134607L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Size = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Size = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 3218484809L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Alignment = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Alignment = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 2919971128L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						TextSource.SharedInstance.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch
					{
					}
				}
				key = 1546705513L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Font.Height = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Font.Height = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 3398726742L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Font.Style = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Font.Style = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				key = 596717991L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Font.Weight = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Font.Weight = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				key = 2814868741L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Font.Color = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Font.Color = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				key = 1336542701L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							TextSource.SharedInstance.Color = temp;
						}
						else if (!(value is string))
						{
							TextSource.SharedInstance.Color = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				// The bool entries accept only a real bool value. A string such as "true" is
				// ignored without raising an exception, so the flag keeps its previous value.
				key = 1999528970L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is bool)
						{
							ColorAnimation.IsDirty = (bool)value;
						}
					}
					catch
					{
					}
				}
				// These four keys set the two color pairs inside the color animation's source.
				// Each one depends on ColorAnimation having been created by the same key.
				key = 3450524324L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							ColorAnimation.Source.Primary.PrimaryColor = temp;
						}
						else if (!(value is string))
						{
							ColorAnimation.Source.Primary.PrimaryColor = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							ColorAnimation.Source.Primary.SecondaryColor = temp;
						}
						else if (!(value is string))
						{
							ColorAnimation.Source.Primary.SecondaryColor = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							ColorAnimation.Source.Secondary.PrimaryColor = temp;
						}
						else if (!(value is string))
						{
							ColorAnimation.Source.Secondary.PrimaryColor = System.Convert.ToInt64(value);
						}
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
						long temp;
						if (value is string && long.TryParse((string)value, out temp))
						{
							ColorAnimation.Source.Secondary.SecondaryColor = temp;
						}
						else if (!(value is string))
						{
							ColorAnimation.Source.Secondary.SecondaryColor = System.Convert.ToInt64(value);
						}
					}
					catch
					{
					}
				}
				// The int fields use int.TryParse and Convert.ToInt32 in the same way.
				key = 2801311658L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						int temp;
						if (value is string && int.TryParse((string)value, out temp))
						{
							ColorAnimation.ChangeFlags = temp;
						}
						else if (!(value is string))
						{
							ColorAnimation.ChangeFlags = System.Convert.ToInt32(value);
						}
					}
					catch
					{
					}
				}
				// These four flags, and ChangeMask below, go into StateAnimation, which
				// RefreshContent later applies to Toggle.
				key = 2880254039L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is bool)
						{
							StateAnimation.Source.IsEnabled = (bool)value;
						}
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
						if (value is bool)
						{
							StateAnimation.Source.IsFocused = (bool)value;
						}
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
						if (value is bool)
						{
							StateAnimation.Source.IsVisible = (bool)value;
						}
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
						if (value is bool)
						{
							StateAnimation.Source.IsLocked = (bool)value;
						}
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
						int temp;
						if (value is string && int.TryParse((string)value, out temp))
						{
							StateAnimation.ChangeMask = temp;
						}
						else if (!(value is string))
						{
							StateAnimation.ChangeMask = System.Convert.ToInt32(value);
						}
					}
					catch
					{
					}
				}
				// A value of another type throws and is skipped. A null value passes the cast and
				// clears InputHandler.
				key = 2831247615L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
					}
					catch
					{
					}
				}
				// Position.Extra1 is the width and Extra2 is the height. A change here does not
				// update Regions until CalculateLayout runs again, and in the code shown that
				// happens only during the one-time setup in AttachVisualisation.
				key = 1649127785L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							Position.X = temp;
						}
						else if (!(value is string))
						{
							Position.X = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 357335551L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							Position.Y = temp;
						}
						else if (!(value is string))
						{
							Position.Y = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 2422045748L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							Position.Extra1 = temp;
						}
						else if (!(value is string))
						{
							Position.Extra1 = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 2134141914L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							Position.Extra2 = temp;
						}
						else if (!(value is string))
						{
							Position.Extra2 = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				key = 3719097617L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						short temp;
						if (value is string && short.TryParse((string)value, out temp))
						{
							Position.Extra3 = temp;
						}
						else if (!(value is string))
						{
							Position.Extra3 = System.Convert.ToInt16(value);
						}
					}
					catch
					{
					}
				}
				// This key sets InputHandler as well. When both handler keys are present, this one
				// is applied last and wins.
				key = 9223372036854775793L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)value;
					}
					catch
					{
					}
				}
			}
			catch (System.Exception e)
			{
				// This is reached only when something fails outside the inner try blocks. For
				// example, a null values table makes the first ContainsKey call throw, and no
				// entry is applied at all.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}

		/// <summary>
		/// This must run before SetValuesGeneric. It creates Variable, Increment, the limits and
		/// the animations only when one of their keys is present, and leaves them null otherwise.
		/// Several keys create the same object, so its state is rebuilt once per key found.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
				// Two different keys create Variable. Only 397264524 is read by SetValuesGeneric
				// to set the variable name.
				key = 397264524L;
				if (values.ContainsKey(key))
				{
					Variable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 2203921616L;
				if (values.ContainsKey(key))
				{
					Variable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				// Increment is likewise created by either of two keys.
				key = 1653691745L;
				if (values.ContainsKey(key))
				{
					Increment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				key = 2211836083L;
				if (values.ContainsKey(key))
				{
					Increment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
				}
				// Each limit gets a new FloatValueBase only when its own key is present. The limit
				// that is not configured is left as it was.
				key = 576042468L;
				if (values.ContainsKey(key))
				{
					Limits.FirstElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FloatValueBase(GlobalContext);
				}
				key = 651134158L;
				if (values.ContainsKey(key))
				{
					Limits.SecondElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FloatValueBase(GlobalContext);
				}
				// Each of these six keys is also applied to ColorAnimation by SetValuesGeneric, so
				// the object exists before its fields are written.
				key = 1999528970L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				key = 3450524324L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				key = 401380312L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				key = 3092690914L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				key = 2167032090L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				key = 2801311658L;
				if (values.ContainsKey(key))
				{
					ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape(GlobalContext);
				}
				// Each of these five keys is also used by SetValuesGeneric to fill StateAnimation.
				key = 2880254039L;
				if (values.ContainsKey(key))
				{
					StateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2496894244L;
				if (values.ContainsKey(key))
				{
					StateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2032199554L;
				if (values.ContainsKey(key))
				{
					StateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 684573748L;
				if (values.ContainsKey(key))
				{
					StateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 1992176533L;
				if (values.ContainsKey(key))
				{
					StateAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			}
			catch (System.Exception __ex)
			{
				System.Console.WriteLine(__ex.StackTrace);
			}
		}

		/// <summary>
		/// This must run before SetValuesGeneric sets any TextSource.SharedInstance property. Any
		/// one of these keys replaces the shared style with a fresh instance.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object key = null;
			try
			{
				// Because each key creates a new TextStyle, the object that SetValuesGeneric later
				// writes to is the one created by the last key present in this list.
				key = 2028009121L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 3191134607L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 3218484809L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2919971128L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1546705513L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 3398726742L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 596717991L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2814868741L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1336542701L;
				if (values.ContainsKey(key))
				{
					TextSource.SharedInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
			}
			catch (System.Exception __ex)
			{
				System.Console.WriteLine(__ex.StackTrace);
			}
		}

		/// <summary>
		/// The value is folded into GetUpdateCounter, so a new error code triggers an invalidation
		/// on the next GetUpdateRects call.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			ErrorState = dwError;
		}

		public void SetErrorText(string stError)
		{
			ErrorText = stError;
		}

		/// <summary>
		/// The initialize and retain arguments are not used. Every call resets the element through
		/// __init, and the result is always false.
		/// </summary>
		public override bool Activate(bool initialize, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// This compares the current checksum with the checksum stored for this client. When they
		/// differ, it invalidates the element's area and, if the element moved, its previous area
		/// too. It always returns false.
		/// </summary>
		public override bool GetUpdateRects(short clientId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientElement = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool hasHandle = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long counter = 0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// When the shared command counter says this client needs no update, nothing is
			// computed or invalidated.
			if (!__GlobalContext.Visuelembase.IsUpdateRequired(clientId, __GlobalContext.Visuelembase.Commands.Counter, GlobalContext))
			{
				return result;
			}
			// The checksum is masked to 32 bits so it can be compared with the stored per-client
			// value in agu, which is written with the same mask.
			counter = GetUpdateCounter(GlobalContext) & 4294967295L;
			// clientId indexes Data.Info.Items directly, so it must be a valid client slot. The
			// Flags and Bounds values of that entry hold the last checksum and the last rectangle
			// for this client.
			clientElement = Data.Info.Items[(int)clientId];
			// The update rectangle is recomputed only when the element's content checksum has
			// changed since this client last drew.
			if (counter != clientElement.Flags)
			{
				// When DrawElementHandle succeeds it fills handleRect, and the update rectangle is
				// later clipped to it.
				if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, GlobalContext))
				{
					hasHandle = true;
				}
				// The copy lets DeflateRegion work without changing the element's own Bounds.
				bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
				// The bounds are widened by one pixel on each side before the rectangle is
				// invalidated. They are then inflated again by LineWidth, so the edges of the
				// outline are repainted as well.
				__GlobalContext.Visuelembase.DeflateRegion(bounds, -1, -1, -1, -1, GlobalContext);
				updateRect = __GlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(bounds, GlobalContext), GlobalContext);
				__GlobalContext.Visuelembase.InflateRect(updateRect, 0, GlobalContext);
				if (hasHandle)
				{
					updateRect = __GlobalContext.Visuelembase.IntersectRects(updateRect, handleRect, GlobalContext);
				}
				__GlobalContext.Visuelembase.InflateRect(updateRect, LineWidth, GlobalContext);
				Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
				// Storing the checksum means that a later call with an unchanged checksum skips
				// all of this work.
				clientElement.Flags = counter & 4294967295L;
				// When the element has moved or resized, the area where it was drawn before is
				// also invalidated, so no stale pixels are left behind.
				if ((object)clientElement.Bounds != __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = clientElement.Bounds;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle currentRect = updateRect;
					bool unchanged = __GlobalContext.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
					if (!unchanged)
					{
						Data.GlobalData.Canvas.Invalidate(clientElement.Bounds, GlobalContext);
					}
					// A copy is stored so that the per-client record does not change if updateRect
					// is reused.
					clientElement.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
				}
				return result;
			}
			return result;
		}

		/// <summary>
		/// Folds the checksums of every animation and value that exists, then ReleaseCounter and
		/// ErrorState, into one number. Each intermediate result is masked to 32 bits. The final
		/// ErrorState term is not masked here, but GetUpdateRects masks it before comparing.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			long result = 0L;
			// A null animation or variable adds nothing to the checksum. The order of the terms
			// matters only if VisuFctAddChecksum is order dependent.
			if ((object)StateAnimation != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, StateAnimation.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if ((object)Variable != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, Variable.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if ((object)Increment != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, Increment.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			// The upper limit is folded in before the lower one.
			if ((object)Limits.SecondElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, Limits.SecondElement.ComputeChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if ((object)Limits.FirstElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, Limits.FirstElement.ComputeChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if ((object)ColorAnimation != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, ColorAnimation.Checksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			// ReleaseCounter is part of the checksum, so releasing a button forces a redraw even
			// when the bound value has not changed.
			result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, ReleaseCounter, GlobalContext) & 4294967295L;
			result = __GlobalContext.Visuelembase.VisuFctAddChecksum(result, ErrorState, GlobalContext);
			return result;
		}

		/// <summary>
		/// Always clears StaticStateSet, so RefreshContent keeps applying animations on every
		/// cycle. Returns false.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			StaticStateSet = false;
			return result;
		}

		/// <summary>
		/// Draws in a fixed order: background, up button, up arrow, down button, down arrow, then
		/// the value text. Later layers cover earlier ones, so this order matters. Always returns
		/// false.
		/// </summary>
		public override bool PaintContent(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formatted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			char[] text;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString noValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("--");
			// This stays false and is passed to both arrow calls, so the arrows are never drawn
			// highlighted here.
			bool highlighted = false;
			target = Data.PaintBuffer;
			renderer = Data.GlobalData.ChartMath;
			// Regions[3] must already have been set by CalculateLayout, otherwise it still holds
			// the default shape from __init.
			ToRegion(Regions[3], region, GlobalContext);
			// Style 10 fills the background with the theme defaults and, while an alarm is active,
			// outlines only the value field in the alarm background colors. All other styles fill
			// the whole element with BackgroundColors.
			if (VisuStyle == 10)
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawSelectionFrame(region, true, Data, DefaultBackgroundColors, false, GlobalContext);
				if (AlarmActive)
				{
					ToRegion(Regions[0], textRegion, GlobalContext);
					renderer.DrawRegionEdges(textRegion, 1, look, BackgroundColors, true, Data, target, GlobalContext);
				}
			}
			else
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawSelectionFrame(region, true, Data, BackgroundColors, false, GlobalContext);
			}
			// The same region object is reused for each button, so each ToRegion call must come
			// directly before the drawing calls for that button.
			ToRegion(Regions[1], region, GlobalContext);
			// Style 8 always draws the buttons in the unpressed look. The other styles show the
			// pressed state from IsActive for the up button and from IsLocked for the down button.
			if (VisuStyle == 8)
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(region, false, true, false, true, Data, ButtonColors, false, GlobalContext);
			}
			else
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(region, Settings.IsActive, true, true, true, Data, ButtonColors, false, GlobalContext);
			}
			// Settings.IsActive marks the up button as held and Settings.IsLocked marks the down
			// button as held. HandleInput sets them on press and clears them on release.
			if (Settings.IsActive)
			{
				// State level 0 is passed for the up button and level 1 for the down button.
				__GlobalContext.Visuelembase.Commands.Drawer.DrawByStateLevel(region, true, ActiveArrowColors, 0, Data, highlighted, GlobalContext);
			}
			else
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawByStateLevel(region, false, ArrowColors, 0, Data, highlighted, GlobalContext);
			}
			ToRegion(Regions[2], region, GlobalContext);
			if (VisuStyle == 8)
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(region, false, true, false, true, Data, ButtonColors, false, GlobalContext);
			}
			else
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(region, Settings.IsLocked, true, true, true, Data, ButtonColors, false, GlobalContext);
			}
			if (Settings.IsLocked)
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawByStateLevel(region, true, ActiveArrowColors, 1, Data, highlighted, GlobalContext);
			}
			else
			{
				__GlobalContext.Visuelembase.Commands.Drawer.DrawByStateLevel(region, false, ArrowColors, 1, Data, highlighted, GlobalContext);
			}
			// The text is drawn only when a Variable exists, so a spin control without a binding
			// shows only its frame and buttons.
			if ((object)Variable != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				ToRegion(Regions[0], textRegion, GlobalContext);
				// A value outside the limits is shown as "--" instead of being formatted.
				if (IsValueInRange(GlobalContext))
				{
					// When no format is given, a default "%s" format is stored in FormatBuffer,
					// and TextFormat points at that buffer from then on.
					if ((object)TextFormat == __GlobalContext.Visuelembase.Constants2.NullObject)
					{
						// This runs only the first time, because TextFormat is no longer null
						// afterwards.
						FormatBuffer.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.StringFormat);
						TextFormat = FormatBuffer.value;
					}
					// FormatText is given the empty buffer of formatted and returns the char array
					// that is then drawn.
					text = formatted.value;
					// The formatted text is limited to 81 characters.
					text = Variable.FormatText(TextFormat, text, 81, GlobalContext);
				}
				else
				{
					text = noValue.value;
				}
				// The alignment is the two codes combined with OR. For example, RIGHT and BOTTOM
				// give 2 | 8 = 10, and the centred defaults give 1 | 4 = 5.
				renderer.DrawTextAligned(textRegion, ValueTextStyle.Font, text, __GlobalContext.Visuelembase.Commands.IsPaused, ValueTextStyle.Style | ValueTextStyle.Size, true, Data, target, true, GlobalContext);
			}
			return result;
		}

		/// <summary>
		/// Always returns 1.
		/// </summary>
		public virtual short GetDefaultOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short offset = 0;
			offset = 1;
			result = offset;
			return result;
		}

		/// <summary>
		/// Applies the same inclusive checks as IsInRange to the current Variable value, which it
		/// reads once per bound. Example: with limits 0 and 100, a value of 100 is in range and
		/// 100.5 is not.
		/// </summary>
		public virtual bool IsValueInRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			result = true;
			if ((object)Limits.FirstElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				// With no Variable this throws, so it may only be called when Variable is set.
				// PaintContent checks that before calling it.
				if (Variable.GetValue(GlobalContext) < Limits.FirstElement.Value)
				{
					result = false;
					return result;
				}
			}
			if ((object)Limits.SecondElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				if (Variable.GetValue(GlobalContext) > Limits.SecondElement.Value)
				{
					result = false;
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Draws the focus rectangle on the region chosen by Settings.Index, but only while
		/// Toggle.IsEnabled is false. It returns the result of that drawing call. colors and look
		/// are deep-copied first, so the caller's objects are not changed.
		/// </summary>
		public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short shapeType, short depth, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots focusRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if (!Toggle.IsEnabled)
			{
				if ((object)InputHandler == __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					// Without an input handler the focus cycle never visits the value field, so
					// Settings.Index is shifted by one onto the buttons. An index of -1 then lands
					// on Regions[0], and 1 lands on Regions[2]. With a handler the index is used
					// as it stands and must stay within 0..3.
					ToRegion(Regions[Settings.Index + 1], focusRegion, GlobalContext);
				}
				else
				{
					ToRegion(Regions[(int)Settings.Index], focusRegion, GlobalContext);
				}
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = focusRegion;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 elementFlags = Toggle;
				bool drawn = __GlobalContext.Visuelembase.PaintRectangleElement(state, colors, look, shapeType, depth, flags, 0, 0, null, null, null, Data, region, elementFlags, GlobalContext);
				result = drawn;
				// An Index of -1 means no region was chosen by ComputeHitMask. In that case
				// Priority is set to 2 after the rectangle has been drawn.
				if (Settings.Index == -1)
				{
					Settings.Priority = 2;
				}
			}
			return result;
		}

		/// <summary>
		/// Derives all four regions from Position and BorderWidth, and always returns false.
		/// Example without a border (X 100, Y 50, width 120, height 40): both buttons are 20 by 20
		/// at X 200, with the up button at Y 50 and the down button at Y 70, and the value field is
		/// 100 by 40 at (100, 50).
		/// </summary>
		public virtual bool CalculateLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			// Only style 10 sets BorderWidth here. Other styles keep the value they already have,
			// which is 0 from __init, so every region below is laid out edge to edge.
			if (VisuStyle == 10)
			{
				BorderWidth = 1;
				// In style 10 the border is 5% of the height, but at least 1. Example: height 40
				// gives REAL_TO_INT(2.0) = 2; height 10 gives 0.5, so the minimum of 1 applies.
				BorderWidth = System.Math.Max(BorderWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(Position.Extra2 * 0.05f)));
			}
			// Regions[3] is the whole element, Regions[0] is the value field, Regions[1] is the up
			// button and Regions[2] is the down button. PaintContent, HandleInput and the focus
			// code all index the regions this way.
			Regions[3].Extra2 = Position.Extra2;
			Regions[3].Extra1 = Position.Extra1;
			Regions[3].X = Position.X;
			Regions[3].Y = Position.Y;
			// Each button is half the element height less the border; with a border one pixel is
			// added back so the two buttons overlap the border line instead of leaving a gap.
			// Example: height 40, border 2 gives a button height of 40/2 - 2 + 1 = 19.
			Regions[1].Extra2 = (short)(Position.Extra2 / 2 - BorderWidth);
			if (BorderWidth > 0)
			{
				Regions[1].Extra2 = (short)(Regions[1].Extra2 + 1);
			}
			// Buttons are square, so the width copies the height, plus one more pixel when a
			// border is drawn. Example: height 19 with border 2 gives width 20.
			Regions[1].Extra1 = Regions[1].Extra2;
			if (BorderWidth > 0)
			{
				Regions[1].Extra1 = (short)(Regions[1].Extra1 + 1);
			}
			// This right-aligns the buttons inside the border. Example: X 100, width 120, button
			// width 20, border 2 gives 100 + 120 - 20 - 2 = 198.
			Regions[1].X = (short)(Position.X + Position.Extra1 - Regions[1].Extra1 - BorderWidth);
			Regions[1].Y = (short)(Position.Y + BorderWidth);
			// The down button takes its size and X from the up button, so the two always line up
			// vertically.
			Regions[2].Extra2 = Regions[1].Extra2;
			Regions[2].Extra1 = Regions[1].Extra1;
			Regions[2].X = Regions[1].X;
			// Without a border the down button sits directly under the up button. With a border it
			// is anchored to the bottom edge, so an odd height does not leave a one-pixel gap at
			// the bottom.
			if (BorderWidth == 0)
			{
				Regions[2].Y = (short)(Regions[1].Y + Regions[2].Extra2);
			}
			else
			{
				// Continuing the style 10 example (X 100, Y 50, height 40, border 2, button height
				// 19): 50 + 40 - 19 - 2 + 1 = 70, directly below the up button at Y 52, whose 19
				// rows end at 70.
				Regions[2].Y = (short)(Position.Y + Position.Extra2 - Regions[2].Extra2 - BorderWidth + 1);
			}
			// The value field takes the width left of the buttons, less three border widths: left,
			// middle and right. Example: width 120, button width 20, border 2 gives 120 - 20 - 6 +
			// 1 = 95.
			Regions[0].Extra1 = (short)(Position.Extra1 - Regions[1].Extra1 - 3 * BorderWidth);
			if (BorderWidth > 0)
			{
				Regions[0].Extra1 = (short)(Regions[0].Extra1 + 1);
			}
			// In the same example the value field is 40 - 4 = 36 high and starts at (102, 52),
			// inside the border.
			Regions[0].Extra2 = (short)(Position.Extra2 - 2 * BorderWidth);
			Regions[0].X = (short)(Position.X + BorderWidth);
			Regions[0].Y = (short)(Position.Y + BorderWidth);
			return result;
		}

		/// <summary>
		/// clientData must be a ClientData2, otherwise the cast throws. The result of the base call
		/// is ignored and false is returned.
		/// </summary>
		public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
			return result;
		}

		/// <summary>
		/// Moves keyboard focus through the regions and returns LevelZero or LevelFive while focus
		/// stays inside, or LevelOne to pass it on. Example moving forward with a handler: entering
		/// focuses Regions[0], and each further event moves to Regions[1], then Regions[2], then
		/// leaves. Without a handler the order is Regions[1], Regions[2], then leave.
		/// </summary>
		public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState currentState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState nextState, long eventType, long eventParam, short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short level, short index, short depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			long result = 0L;
			short step = 0;
			long hitResult = __GlobalContext.Visuelembase.Constants.LevelZero;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots focusRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// Focus steps are 0..3 when an input handler exists, so the value field can take
			// focus. Without one the steps are 0..2 and only the buttons can be reached.
			short lastStep = 3;
			bool entered = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC self = null;
			if ((object)Settings == __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				result = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
				return result;
			}
			// When ShouldRedraw is false the element takes no focus, and the focus state is
			// cleared at the end.
			if (ShouldRedraw(GlobalContext))
			{
				step = Settings.Priority;
				entered = false;
				if ((object)InputHandler == __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					lastStep = 2;
				}
				// This branch handles forward focus movement. The first entry from another element
				// starts at step 0. Reaching lastStep gives focus back (aaz) and resets Priority
				// and Index. Any other step moves on by one.
				if (eventType == __GlobalContext.Visuelembase.Constants.StatusOne || eventType == __GlobalContext.Visuelembase.Constants.StatusEight)
				{
					self = this;
					// The bitwise & evaluates both sides. When the element is already current but
					// not yet marked visible, focus restarts at step 1 and the element is marked
					// visible.
					if ((object)self == (object)currentState.Element & !Settings.IsVisible)
					{
						step = 1;
						Settings.IsVisible = true;
					}
					if (!((object)self == (object)currentState.Element))
					{
						entered = true;
						step = 0;
						// A fresh entry resets Priority to 0, so the first region focused is
						// Regions[0] with a handler, or Regions[1] without one.
						Settings.Priority = 0;
						Settings.IsVisible = false;
					}
					// Reaching lastStep means the last region has already been visited.
					if (step == lastStep)
					{
						hitResult = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
						Settings.Priority = 0;
						Settings.Index = -1;
					}
					else
					{
						step++;
						if (entered)
						{
							hitResult = __GlobalContext.Visuelembase.Constants.LevelZero & 4294967295L;
						}
						else
						{
							hitResult = __GlobalContext.Visuelembase.Constants.LevelFive & 4294967295L;
						}
					}
				}
				else if (eventType == __GlobalContext.Visuelembase.Constants.StatusTwo || eventType == __GlobalContext.Visuelembase.Constants.StatusSix)
				{
					self = this;
					if ((object)self == (object)currentState.Element & !Settings.IsVisible)
					{
						step = lastStep;
						Settings.IsVisible = true;
					}
					if (!((object)self == (object)currentState.Element))
					{
						step = (short)(lastStep + 1);
						entered = true;
						Settings.IsVisible = false;
					}
					// Step 1 corresponds to the first region, so moving back from it leaves the
					// element.
					if (step == 1)
					{
						hitResult = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
						Settings.Priority = 0;
						Settings.Index = -1;
					}
					else
					{
						step--;
						// Priority ends up as step - 1, one below the decremented step. It is used
						// as the region index below and is then replaced by step at the end of the
						// method.
						Settings.Priority = step;
						Settings.Priority = (short)(Settings.Priority - 1);
						if (entered)
						{
							hitResult = __GlobalContext.Visuelembase.Constants.LevelZero & 4294967295L;
						}
						else
						{
							hitResult = __GlobalContext.Visuelembase.Constants.LevelFive & 4294967295L;
						}
					}
				}
				else
				{
					// Any other event type passes focus on and clears the focus state below.
					hitResult = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
				}
			}
			else
			{
				hitResult = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295L;
			}
			// Only when focus stays in this element (aay or abd) is the focus rectangle placed on
			// the chosen region. In every other case the focus state is cleared, so the next entry
			// starts fresh.
			if (hitResult == __GlobalContext.Visuelembase.Constants.LevelZero | hitResult == __GlobalContext.Visuelembase.Constants.LevelFive)
			{
				// The whole element is marked as the focused element first, and the chosen region
				// is then registered one level deeper.
				__GlobalContext.Visuelembase.SetFocusedElement(Data, nextState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext), level, index, depth, this, GlobalContext);
				if ((object)InputHandler == __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					ToRegion(Regions[Settings.Priority + 1], focusRegion, GlobalContext);
				}
				else
				{
					ToRegion(Regions[(int)Settings.Priority], focusRegion, GlobalContext);
				}
				__GlobalContext.Visuelembase.SetFocusedItem(Data, nextState, __GlobalContext.Visuelembase.RegionToRect(focusRegion, GlobalContext), 0, 0, (short)(depth + 1), GlobalContext);
				// The region just focused is kept in Index for ProcessText. Priority then holds
				// the step that the next key press continues from.
				Settings.Index = Settings.Priority;
				Settings.Priority = step;
			}
			else
			{
				Settings.Priority = 0;
				Settings.Index = -1;
				Settings.IsVisible = false;
			}
			result = hitResult & 4294967295L;
			return result;
		}

		/// <summary>
		/// Fills every color scheme from the theme according to VisuStyle, then saves the
		/// background defaults. Each GetColor call passes a style key and a literal color, and its
		/// result is masked to 32 bits. Always returns false.
		/// </summary>
		public virtual bool InitializeColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			if (VisuStyle == 8)
			{
				// Style 8 uses flat colors: the same color for primary and secondary, with the
				// arrows drawn in the background color.
				BackgroundColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlDarkColor.GetString(), 4283453520L, null, GlobalContext) & 4294967295L;
				BackgroundColors.PrimaryColor = BackgroundColors.SecondaryColor & 4294967295L;
				AlarmColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFillColor.GetString(), 4294289589L, null, GlobalContext) & 4294967295L;
				AlarmColors.PrimaryColor = AlarmColors.SecondaryColor & 4294967295L;
				ButtonColors.StartTicks = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlBrightColor.GetString(), 4290690750L, null, GlobalContext) & 4294967295L;
				// The second button color is derived from the first one through AdjustBrightness
				// instead of being looked up separately.
				ButtonColors.CurrentTicks = __GlobalContext.Visuelembase.AdjustBrightness(ButtonColors.StartTicks, 69, GlobalContext) & 4294967295L;
				ArrowColors.SecondaryColor = BackgroundColors.SecondaryColor & 4294967295L;
				ArrowColors.PrimaryColor = BackgroundColors.SecondaryColor & 4294967295L;
				ActiveArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4278252543L, null, GlobalContext) & 4294967295L;
				ActiveArrowColors.PrimaryColor = ActiveArrowColors.SecondaryColor & 4294967295L;
				// A copy is kept so the active arrow colors can be restored after an alarm
				// replaces them.
				DefaultActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)ActiveArrowColors.__getDeepCopy(GlobalContext);
				AlarmArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFrameColor.GetString(), 4293272901L, null, GlobalContext) & 4294967295L;
				AlarmArrowColors.PrimaryColor = AlarmArrowColors.SecondaryColor & 4294967295L;
			}
			else if (VisuStyle == 9 | VisuStyle == 10)
			{
				BackgroundColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
				BackgroundColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852L, null, GlobalContext) & 4294967295L;
				AlarmColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFillColor.GetString(), 4294954959L, null, GlobalContext) & 4294967295L;
				AlarmColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFrameColor.GetString(), 4294901760L, null, GlobalContext) & 4294967295L;
				if (VisuStyle == 10)
				{
					AlarmColors.PrimaryColor = AlarmColors.SecondaryColor & 4294967295L;
				}
				ButtonColors.StartTicks = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409L, null, GlobalContext) & 4294967295L;
				ButtonColors.CurrentTicks = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), 4293322470L, null, GlobalContext) & 4294967295L;
				if (VisuStyle == 10)
				{
					ButtonColors.DurationTicks = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), 4288256409L, null, GlobalContext) & 4294967295L;
				}
				ArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), 4288256409L, null, GlobalContext) & 4294967295L;
				ArrowColors.PrimaryColor = ArrowColors.SecondaryColor & 4294967295L;
				if (VisuStyle == 10)
				{
					ArrowColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), 4286085240L, null, GlobalContext) & 4294967295L;
				}
				if (VisuStyle == 10)
				{
					ActiveArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), 4278252543L, null, GlobalContext) & 4294967295L;
					ActiveArrowColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), 4278221311L, null, GlobalContext) & 4294967295L;
				}
				else
				{
					ActiveArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), 4288075264L, null, GlobalContext) & 4294967295L;
					ActiveArrowColors.PrimaryColor = ActiveArrowColors.SecondaryColor & 4294967295L;
				}
				DefaultActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)ActiveArrowColors.__getDeepCopy(GlobalContext);
				AlarmArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFrameColor.GetString(), 4294901760L, null, GlobalContext) & 4294967295L;
				AlarmArrowColors.PrimaryColor = AlarmArrowColors.SecondaryColor & 4294967295L;
				if (VisuStyle == 10)
				{
					AlarmArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFillColor.GetString(), 4294289589L, null, GlobalContext) & 4294967295L;
				}
			}
			else
			{
				BackgroundColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
				BackgroundColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4292137160L, null, GlobalContext) & 4294967295L;
				ButtonColors.StartTicks = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, null, GlobalContext) & 4294967295L;
				ButtonColors.DurationTicks = __GlobalContext.Visuelembase.AdjustBrightness(ButtonColors.StartTicks, 80, GlobalContext) & 4294967295L;
				ButtonColors.CurrentTicks = __GlobalContext.Visuelembase.AdjustBrightness(ButtonColors.StartTicks, 180, GlobalContext) & 4294967295L;
				AlarmColors.PrimaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4292137160L, null, GlobalContext) & 4294967295L;
				AlarmColors.SecondaryColor = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.ElementAlarmFillColor.GetString(), 4294967295L, null, GlobalContext) & 4294967295L;
				ArrowColors.SecondaryColor = __GlobalContext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
				ArrowColors.PrimaryColor = __GlobalContext.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
				// In the other styles ActiveArrowColors starts as a copy of ArrowColors, so
				// pressed and unpressed arrows look the same. DefaultActiveArrowColors is left
				// unchanged.
				ActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)ArrowColors.__getDeepCopy(GlobalContext);
			}
			// DefaultBackgroundColors is the base that RefreshContent restores before every
			// color-animation pass.
			DefaultBackgroundColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)BackgroundColors.__getDeepCopy(GlobalContext);
			return result;
		}

		/// <summary>
		/// font must be a FontSettings, otherwise the cast throws. The value font is copied into
		/// it, alignment receives the combined codes, flags is not touched, and the method returns
		/// false.
		/// </summary>
		public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper alignment, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)font).__MOVE(ValueTextStyle.Font, GlobalContext);
			alignment.value = (ValueTextStyle.Style | ValueTextStyle.Size) & 4294967295L;
			return result;
		}

		/// <summary>
		/// Stores the visualisation, then tries the one-time theme setup. That setup does nothing
		/// while the width or height is still 0, so it may have to be retried later. Always returns
		/// false.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			Visualisation = visualisation;
			AttachVisualisation(visualisation, GlobalContext);
			return result;
		}

		/// <summary>
		/// Always returns 0, so no extra per-client data is requested.
		/// </summary>
		public virtual int GetAdditionalClientDataSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int result = 0;
			return result;
		}

		/// <summary>
		/// The limits are inclusive and each one is optional: a value equal to a limit counts as in
		/// range, and a missing limit does not restrict anything.
		/// </summary>
		public virtual bool IsInRange(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			result = true;
			if ((object)Limits.FirstElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				if (value < Limits.FirstElement.Value)
				{
					result = false;
					return result;
				}
			}
			if ((object)Limits.SecondElement != __GlobalContext.Visuelembase.Constants2.NullObject)
			{
				if (value > Limits.SecondElement.Value)
				{
					result = false;
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Answers only the ToggleState request, returning Toggle.IsFocused as 1 or 0 in Param1
		/// with read access. Every other request returns AccessNone and leaves info unchanged.
		/// </summary>
		public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			short result = 0;
			result = __GlobalContext.Visuelembase.InfoCodeSet.AccessNone;
			if (__GlobalContext.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo)
			{
				info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 4294967295L;
				result = __GlobalContext.Visuelembase.InfoCodeSet.AccessRead;
				return result;
			}
			return result;
		}

		/// <summary>
		/// Converts a position-and-size shape into corner form and writes it into region. A width
		/// or height of 0 makes the far corner one pixel before the near corner. Always returns
		/// false.
		/// </summary>
		public virtual bool ToRegion(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			// ShapePoint uses an inclusive corner. Example: X 10 with width 20 gives a right edge
			// at 29.
			shape = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)shape.__getDeepCopy(GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = shape.X;
			topLeft.Y = shape.Y;
			bottomRight.X = (short)(shape.X + shape.Extra1 - 1);
			bottomRight.Y = (short)(shape.Y + shape.Extra2 - 1);
			__GlobalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, region, GlobalContext);
			return result;
		}

		/// <summary>
		/// ComputeHitMask uses this as its gate. When it returns false, focus is passed on with
		/// LevelOne and the focus bookkeeping in Settings is cleared.
		/// </summary>
		public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			// A redraw is needed only when the element is enabled and not focused. With an input
			// handler it also needs a valid LastIndex and a handler state other than ali.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
			if (!Toggle.IsEnabled & !Toggle.IsFocused)
			{
				if ((object)InputHandler != __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					if ((object)handler != __GlobalContext.Visuelembase.Constants2.NullObject & LastIndex >= 0)
					{
						result = !(handler.GetElementInfo(Data, this, LastIndex, GlobalContext) == __GlobalContext.Visuinputs.Fg.ali);
					}
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the rectangle from Position. Only in style 0 are negative amounts passed to
		/// DeflateRegion, which widens the rectangle as it does in GetUpdateRects.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			__GlobalContext.Visuelembase.ShapeToRectangle(Position, region, GlobalContext);
			if (VisuStyle == 0)
			{
				__GlobalContext.Visuelembase.DeflateRegion(region, -1, -1, -2, -2, GlobalContext);
			}
			result = __GlobalContext.Visuelembase.RegionToRect(region, GlobalContext);
			return result;
		}

		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// First passes input-source and dialog-closed events straight to the handler. Otherwise,
		/// for an element that is neither disabled nor focused, it hit-tests the two buttons, then
		/// the value field, and finally falls back to DefaultHandleInput. Returns whether any stage
		/// handled the event.
		/// </summary>
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots valueRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots upRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots downRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
			float newValue = 0f;
			result = false;
			// Events from these two sources are passed to the input handler whole, before any
			// button hit test takes place.
			if ((object)InputHandler != __GlobalContext.Visuelembase.Constants2.NullObject && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Visuelembase.Constants2.InputSource || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Cmpvisuhandler.EventKind.DialogClosed))
			{
				result = InputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, Owner, LastIndex, GlobalContext);
				return result;
			}
			// The element does nothing with the event when Toggle.IsEnabled is set.
			if (!Toggle.IsEnabled)
			{
				if (!Toggle.IsFocused)
				{
					__GlobalContext.Visuelembase.BeginInputHandling(Data, GlobalContext);
					point = __GlobalContext.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, GlobalContext);
					point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
					// On a press inside a button, the new value is computed from the current value
					// plus or minus Increment. It is written only when it is in range, so a step
					// that would leave the range does nothing. The event still counts as handled.
					if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseDown)
					{
						ToRegion(Regions[1], upRegion, GlobalContext);
						ToRegion(Regions[2], downRegion, GlobalContext);
						if (__GlobalContext.Visuelembase.IsPointInRegion(point, upRegion, GlobalContext))
						{
							// The pressed flag is set even when Variable or Increment is missing.
							// In that case the button is drawn as pressed, the value does not
							// change, and result stays false.
							Settings.IsActive = true;
							if ((object)Variable != __GlobalContext.Visuelembase.Constants2.NullObject)
							{
								if ((object)Increment != __GlobalContext.Visuelembase.Constants2.NullObject)
								{
									// The sum is computed before it is narrowed to float, so large
									// values or fine steps can lose precision.
									newValue = (float)(Variable.GetValue(GlobalContext) + Increment.GetValue(GlobalContext));
									if (IsInRange(newValue, GlobalContext))
									{
										Variable.WriteValue(newValue, Data, 0, GlobalContext);
									}
									result = true;
								}
							}
						}
						else if (__GlobalContext.Visuelembase.IsPointInRegion(point, downRegion, GlobalContext))
						{
							Settings.IsLocked = true;
							if ((object)Variable != __GlobalContext.Visuelembase.Constants2.NullObject)
							{
								if ((object)Increment != __GlobalContext.Visuelembase.Constants2.NullObject)
								{
									newValue = (float)(Variable.GetValue(GlobalContext) - Increment.GetValue(GlobalContext));
									if (IsInRange(newValue, GlobalContext))
									{
										Variable.WriteValue(newValue, Data, 0, GlobalContext);
									}
									result = true;
								}
							}
						}
						// EndInputHandling is told whether a button press changed anything.
						__GlobalContext.Visuelembase.EndInputHandling(result, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, this, GlobalContext);
					}
					else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseUp)
					{
						ToRegion(Regions[1], upRegion, GlobalContext);
						ToRegion(Regions[2], downRegion, GlobalContext);
						if (__GlobalContext.Visuelembase.IsPointInRegion(point, upRegion, GlobalContext))
						{
							// A release outside both buttons leaves the pressed flag set until the
							// next release inside that button or a call to ReleaseButtons.
							Settings.IsActive = false;
							// The counter wraps at 32 bits, matching the width of the checksum.
							ReleaseCounter = ReleaseCounter + 1L & 4294967295L;
							result = true;
						}
						else if (__GlobalContext.Visuelembase.IsPointInRegion(point, downRegion, GlobalContext))
						{
							Settings.IsLocked = false;
							ReleaseCounter = ReleaseCounter + 1L & 4294967295L;
							result = true;
						}
						__GlobalContext.Visuelembase.EndInputHandling(result, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, this, GlobalContext);
					}
					// The value field is computed here, after the button tests, and is used only
					// when no button handled the event.
					ToRegion(Regions[0], valueRegion, GlobalContext);
					// Presses and releases that hit neither button reach the input handler only
					// when they fall inside the value field. Any other event type is sent to the
					// handler without a hit test.
					if (!result)
					{
						if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseDown | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent).Source == __GlobalContext.Cmpvisuhandler.EventKind.MouseUp)
						{
							if (__GlobalContext.Visuelembase.IsPointInRegion(point, valueRegion, GlobalContext))
							{
								if ((object)InputHandler != __GlobalContext.Visuelembase.Constants2.NullObject)
								{
									if (!(LastIndex < 0))
									{
										// Input handling requires a valid LastIndex. With a
										// negative LastIndex the event falls through to the
										// default handling.
										result = handler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, this, LastIndex, GlobalContext);
									}
								}
							}
						}
						else
						{
							if ((object)InputHandler != __GlobalContext.Visuelembase.Constants2.NullObject)
							{
								if (!(LastIndex < 0))
								{
									result = handler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, this, LastIndex, GlobalContext);
								}
							}
						}
					}
				}
				// Anything not handled so far falls through to the shared default event handling.
				if (!result)
				{
					result = __GlobalContext.Visuelembase.DefaultHandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)inputEvent, Data, Owner, GlobalContext);
				}
			}
			return result;
		}

		/// <summary>
		/// Always returns 1.
		/// </summary>
		public virtual short GetDefaultScale(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short scale = 0;
			scale = 1;
			result = scale;
			return result;
		}

		/// <summary>
		/// Reapplies the animations, skipping everything when StaticStateSet is true. Both
		/// SetStaticState and AttachVisualisation clear that flag. Always returns false.
		/// </summary>
		public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			if (!StaticStateSet)
			{
				if ((object)StateAnimation != __GlobalContext.Visuelembase.Constants2.NullObject)
				{
					// The state animation works on Toggle directly and a copy of its result
					// replaces Toggle. Code holding the old Toggle reference will not see the
					// change.
					StateAnimation.Target = Toggle;
					StateAnimation.Commit(GlobalContext);
					Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)StateAnimation.Target.__getDeepCopy(GlobalContext);
				}
				if (!Toggle.IsEnabled)
				{
					if ((object)ColorAnimation != __GlobalContext.Visuelembase.Constants2.NullObject)
					{
						// The background is reset to the defaults on every refresh before the
						// color animation runs, so an alarm color never stays once the animation
						// stops choosing it.
						BackgroundColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)DefaultBackgroundColors.__getDeepCopy(GlobalContext);
						// A fresh copy of AlarmColors is given as the target on each pass. After
						// Flush, the chosen colors are read back from Buffer.
						ColorAnimation.Target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)AlarmColors.__getDeepCopy(GlobalContext);
						ColorAnimation.Buffer = BackgroundColors;
						ColorAnimation.Flush(GlobalContext);
						BackgroundColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)ColorAnimation.Buffer.__getDeepCopy(GlobalContext);
						if (VisuStyle == 8 | VisuStyle == 9 | VisuStyle == 10)
						{
							// The alarm is detected by comparing the animated primary color with
							// the alarm color. If the default background happens to equal the
							// alarm color, the alarm arrows are shown all the time.
							if (AlarmColors.PrimaryColor == BackgroundColors.PrimaryColor)
							{
								ActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)AlarmArrowColors.__getDeepCopy(GlobalContext);
								AlarmActive = true;
							}
							else
							{
								ActiveArrowColors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)DefaultActiveArrowColors.__getDeepCopy(GlobalContext);
								AlarmActive = false;
							}
						}
						else
						{
							// Outside styles 8 to 10, the three button colors follow the animated
							// primary color: one directly and two through AdjustBrightness.
							ButtonColors.StartTicks = BackgroundColors.PrimaryColor & 4294967295L;
							ButtonColors.DurationTicks = __GlobalContext.Visuelembase.AdjustBrightness(BackgroundColors.PrimaryColor, 80, GlobalContext) & 4294967295L;
							ButtonColors.CurrentTicks = __GlobalContext.Visuelembase.AdjustBrightness(BackgroundColors.PrimaryColor, 180, GlobalContext) & 4294967295L;
						}
					}
				}
				// IsEnabled is the inverse of Toggle.IsEnabled, so the Toggle flag here means
				// disabled.
				IsEnabled = !Toggle.IsEnabled;
			}
			return result;
		}

		/// <summary>
		/// Clears both pressed flags, so PaintContent draws both buttons unpressed. Always returns
		/// false.
		/// </summary>
		public virtual bool ReleaseButtons(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			Settings.IsActive = false;
			Settings.IsLocked = false;
			return result;
		}

		/// <summary>
		/// Applies the theme font, text alignment, colors and layout once, then clears
		/// NeedsInitialization. The visualisation argument is not used in this method. Always
		/// returns false.
		/// </summary>
		public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(object)GlobalContext;
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString defaultValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alignment = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fallback = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings defaultFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			bool useTheme = false;
			long colorResult = 0L;
			long fontColor = 0L;
			// Theme setup runs once, and only after the element has a non-zero width and height.
			// Until then every call here does nothing.
			if (NeedsInitialization & !(Position.Extra2 == 0) & !(Position.Extra1 == 0))
			{
				// The style is read here, so the colors and layout below are always computed for
				// the current mode.
				VisuStyle = __GlobalContext.Visuelembase.GetVisuMode(GlobalContext);
				useTheme = true;
				// When the text source's Status is 1, the shared text style is used as it is and
				// the theme font and alignment are skipped.
				if (TextSource.Status == 1)
				{
					ValueTextStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)TextSource.SharedInstance.__getDeepCopy(GlobalContext);
					useTheme = false;
				}
				if (useTheme)
				{
					ValueTextStyle.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)__GlobalContext.Visuelembase.Commands.Style.GetFont(__GlobalContext.Visuelembase.StyleKeys.FontStandard.GetString(), defaultFont, null, GlobalContext);
					if (VisuStyle == 8)
					{
						PELTELOR.ElreVia.ConvertedIECCode.LongWrapper resultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
						resultWrapper.value = colorResult;
						// The lookup reports its status through resultWrapper, which is copied
						// back into colorResult below.
						long color = __GlobalContext.Visuelembase.Commands.Style.GetColor(__GlobalContext.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(), 4294967295L, resultWrapper, GlobalContext);
						colorResult = resultWrapper.value;
						fontColor = color & 4294967295L;
						// The theme font color is applied only when the lookup reports the hjn
						// result. Otherwise the color from GetFont stays.
						if (colorResult == __GlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0)
						{
							ValueTextStyle.Font.Color = fontColor & 4294967295L;
						}
					}
					// fallback refers to the same object as defaultValue, so the __MOVE further
					// down also changes the fallback used for the vertical alignment lookup.
					fallback = defaultValue;
					defaultValue.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.HorizontalCenter);
					alignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(__GlobalContext.Visuelembase.Commands.Style.GetString(__GlobalContext.Visuelembase.StyleKeys.SpinControlHorizontalAlignment.GetString(), fallback.GetString(), null, GlobalContext));
					// Any alignment other than LEFT or RIGHT, including a missing entry, falls
					// back to centred (1). Vertically, anything other than TOP or BOTTOM becomes
					// centred (4). The 0/1/2 and 0/4/8 codes are OR-ed into one alignment value in
					// PaintContent and GetTextProperties.
					if (alignment.Equals((object)"LEFT"))
					{
						ValueTextStyle.Style = 0;
					}
					else if (alignment.Equals((object)"RIGHT"))
					{
						ValueTextStyle.Style = 2;
					}
					else
					{
						ValueTextStyle.Style = 1;
					}
					// The vertical default replaces the horizontal default inside that shared
					// buffer before the second lookup.
					defaultValue.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext.VerticalCenter);
					alignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(__GlobalContext.Visuelembase.Commands.Style.GetString(__GlobalContext.Visuelembase.StyleKeys.SpinControlVerticalAlignment.GetString(), fallback.GetString(), null, GlobalContext));
					if (alignment.Equals((object)"TOP"))
					{
						ValueTextStyle.Size = 0;
					}
					else if (alignment.Equals((object)"BOTTOM"))
					{
						ValueTextStyle.Size = 8;
					}
					else
					{
						ValueTextStyle.Size = 4;
					}
				}
				// Colors must be set before the layout is calculated, and both must be set before
				// StaticStateSet is cleared, because RefreshContent and PaintContent read them.
				InitializeColors(GlobalContext);
				CalculateLayout(GlobalContext);
				StaticStateSet = false;
				NeedsInitialization = false;
				// ClientDataIndex moves from -1 to 0 only when setup completes while
				// Commands.IsRunning is true. Otherwise it stays at -1.
				if (ClientDataIndex == -1 & __GlobalContext.Visuelembase.Commands.IsRunning)
				{
					ClientDataIndex = 0;
				}
			}
			return result;
		}
	}
}
