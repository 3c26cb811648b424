/*
 * Applies settings given as a hashtable of numeric ids to an XY chart element. It also gives the
 * element's fields their starting values and copies one element's state into another.
 * SetValuesGeneric converts each recognised entry to the target type and writes it into nested
 * settings, skipping entries that fail to convert. __init creates the owned sub-objects, points
 * several alias fields at them and sets scalar defaults. __getDeepCopy creates a fresh element
 * through the constructor and fills it with __MOVE. __MOVE deep-copies some members, assigns
 * others directly, and moves strings and arrays into objects this element already holds.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class XYChartElement : RectangleElement, IVisualElementIEC3, IClientManagerListener, IElementLayoutHandler, IItemHandler, IElementHost, IItemsAcceptor, IElementLayout, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		/// <summary>
		/// Applies the entries of values, with one block per known id. Each block checks the id
		/// with ContainsKey, reads the value, converts it and assigns it inside its own try with an
		/// empty catch. A bad value therefore leaves only that property unchanged, and the
		/// remaining ids are still processed. Properties whose ids are absent keep their current
		/// values. Hashtable matches keys with Equals on the boxed values, so an entry keyed by a
		/// boxed Int32 with the same number as one of these Int64 ids is not found.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// key and val are declared outside the outer try so that the outer catch can report
			// the id and value in hand when it fires.
			Object key = null;
			Object val = null;
			try
			{
				// This is the first lookup. If values is null, ContainsKey throws here and the
				// outer catch logs this id with val still null, so no property is changed at all.
				key = 1147327394L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// A value that does not implement IComplexElementCall makes the cast throw
						// InvalidCastException. The empty catch swallows it and ComplexCall keeps
						// its old value. A null entry casts successfully and clears ComplexCall.
						this.ComplexCall = (IComplexElementCall)val;
					}
					catch {}
				}
				key = 2678395525L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						// Every integer block uses this pattern: a string is parsed, and any other
						// value goes through Convert. A string that fails to parse, such as "abc"
						// or "40000" (above Int16's 32767), matches neither branch, so nothing is
						// assigned and nothing is thrown. A non-string out of range, such as the
						// int 40000, makes Convert.ToInt16 throw OverflowException, which the
						// empty catch swallows. A double is rounded to the nearest even number, so
						// 2.5 becomes 2 and 3.5 becomes 4. A null value converts to 0.
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.DefaultLayout.Alpha = tmpInt16;
						else if (!(val is string))
							this.DefaultLayout.Alpha = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2827249010L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.DefaultLayout.Mode = tmpInt16;
						else if (!(val is string))
							this.DefaultLayout.Mode = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 3319229473L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int64 tmpInt64;
						// Argb goes through the Int64 path, so a value such as 4294967295 is
						// stored here although it would overflow the Int16 fields.
						if ((val is string) && Int64.TryParse(((string)val), out tmpInt64))
							this.DefaultLayout.Argb = tmpInt64;
						else if (!(val is string))
							this.DefaultLayout.Argb = System.Convert.ToInt64(val);
					}
					catch {}
				}
				key = 109613752L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// The value must be a string, because any other type throws
						// InvalidCastException in the cast and the font name stays unchanged. The
						// text is not parsed, and a new __IecString is created each time instead
						// of writing into the existing one.
						this.ConfigBlock.Canvas.FaceName = new __IecString((string)val);
					}
					catch {}
				}
				key = 649564353L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.ConfigBlock.Canvas.Height = tmpInt16;
						else if (!(val is string))
							this.ConfigBlock.Canvas.Height = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 662992093L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int64 tmpInt64;
						// Style, Weight and Color use the Int64 path, while Height above uses
						// Int16, so the same input can be accepted for one canvas setting and
						// dropped for another. For example, 70000 is accepted for Style and
						// dropped for Height.
						if ((val is string) && Int64.TryParse(((string)val), out tmpInt64))
							this.ConfigBlock.Canvas.Style = tmpInt64;
						else if (!(val is string))
							this.ConfigBlock.Canvas.Style = System.Convert.ToInt64(val);
					}
					catch {}
				}
				key = 4226194743L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int64 tmpInt64;
						if ((val is string) && Int64.TryParse(((string)val), out tmpInt64))
							this.ConfigBlock.Canvas.Weight = tmpInt64;
						else if (!(val is string))
							this.ConfigBlock.Canvas.Weight = System.Convert.ToInt64(val);
					}
					catch {}
				}
				key = 1255636366L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int64 tmpInt64;
						if ((val is string) && Int64.TryParse(((string)val), out tmpInt64))
							this.ConfigBlock.Canvas.Color = tmpInt64;
						else if (!(val is string))
							this.ConfigBlock.Canvas.Color = System.Convert.ToInt64(val);
					}
					catch {}
				}
				key = 2125894068L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// Binds the series value source to a variable name. VariableName is
						// written before Element, so a non-string value fails in the cast and
						// neither member changes. On success, Element points back at this chart.
						// The label, colour and tooltip sources and the three labels below repeat
						// the same two steps.
						this.AnimationRoot.Series.ValueSource.VariableName = (string)val;
						this.AnimationRoot.Series.ValueSource.Element = this;
					}
					catch {}
				}
				key = 1333918548L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Series.LabelSource.VariableName = (string)val;
						this.AnimationRoot.Series.LabelSource.Element = this;
					}
					catch {}
				}
				key = 121640424L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Series.ColorSource.VariableName = (string)val;
						this.AnimationRoot.Series.ColorSource.Element = this;
					}
					catch {}
				}
				key = 3024055206L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Series.TooltipSource.VariableName = (string)val;
						this.AnimationRoot.Series.TooltipSource.Element = this;
					}
					catch {}
				}
				key = 2372688541L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Labels.FirstLabel.VariableName = (string)val;
						this.AnimationRoot.Labels.FirstLabel.Element = this;
					}
					catch {}
				}
				key = 4086050889L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Labels.SecondLabel.VariableName = (string)val;
						this.AnimationRoot.Labels.SecondLabel.Element = this;
					}
					catch {}
				}
				key = 3028486355L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.AnimationRoot.Labels.ThirdLabel.VariableName = (string)val;
						this.AnimationRoot.Labels.ThirdLabel.Element = this;
					}
					catch {}
				}
				key = 2880254039L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// Only a boxed bool is accepted. A string such as "true" or an integer 1
						// is ignored without raising an exception, and the flag keeps its previous
						// value. The next three flags use the same check.
						if (val is bool)
							this.DataBinding.Source.IsEnabled = (bool)val;
					}
					catch {}
				}
				key = 2496894244L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if (val is bool)
							this.DataBinding.Source.IsFocused = (bool)val;
					}
					catch {}
				}
				key = 2032199554L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if (val is bool)
							this.DataBinding.Source.IsVisible = (bool)val;
					}
					catch {}
				}
				key = 684573748L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if (val is bool)
							this.DataBinding.Source.IsLocked = (bool)val;
					}
					catch {}
				}
				key = 1992176533L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int32 tmpInt32;
						// ChangeMask is an Int32, so values from -2147483648 to 2147483647 are
						// accepted. A string like "70000" parses and is stored here, whereas the
						// Int16 fields would drop it.
						if ((val is string) && Int32.TryParse(((string)val), out tmpInt32))
							this.DataBinding.ChangeMask = tmpInt32;
						else if (!(val is string))
							this.DataBinding.ChangeMask = System.Convert.ToInt32(val);
					}
					catch {}
				}
				key = 1649127785L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						// Bounds and ReferencePoint coordinates are Int16, so values outside
						// -32768 to 32767 are dropped in the way described for Alpha.
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.Bounds.X = tmpInt16;
						else if (!(val is string))
							this.Bounds.X = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 357335551L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.Bounds.Y = tmpInt16;
						else if (!(val is string))
							this.Bounds.Y = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2422045748L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.Bounds.Extra1 = tmpInt16;
						else if (!(val is string))
							this.Bounds.Extra1 = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2134141914L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.Bounds.Extra2 = tmpInt16;
						else if (!(val is string))
							this.Bounds.Extra2 = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 3719097617L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.Bounds.Extra3 = tmpInt16;
						else if (!(val is string))
							this.Bounds.Extra3 = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 550940142L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.ReferencePoint.X = tmpInt16;
						else if (!(val is string))
							this.ReferencePoint.X = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 1473355128L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.ReferencePoint.Y = tmpInt16;
						else if (!(val is string))
							this.ReferencePoint.Y = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 3560616238L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						// Movement, rotation, scale and interior rotation of the primary link's
						// effect all use the Int16 path. Fractional inputs are rounded, and
						// out-of-range inputs leave the property untouched.
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.PrimaryLink.Effect.Movement.X = tmpInt16;
						else if (!(val is string))
							this.PrimaryLink.Effect.Movement.X = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2738717112L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.PrimaryLink.Effect.Movement.Y = tmpInt16;
						else if (!(val is string))
							this.PrimaryLink.Effect.Movement.Y = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2277200375L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.PrimaryLink.Effect.Rotation = tmpInt16;
						else if (!(val is string))
							this.PrimaryLink.Effect.Rotation = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 1097714728L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.PrimaryLink.Effect.Scale = tmpInt16;
						else if (!(val is string))
							this.PrimaryLink.Effect.Scale = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2858320360L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.PrimaryLink.Effect.InteriorRotation = tmpInt16;
						else if (!(val is string))
							this.PrimaryLink.Effect.InteriorRotation = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 3528305787L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						// Each handle coordinate of the secondary link has its own id. If only the
						// X id is present, Y keeps its previous value, so a handle can be moved
						// along one axis alone.
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.SecondaryLink.StartHandle.X = tmpInt16;
						else if (!(val is string))
							this.SecondaryLink.StartHandle.X = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 2773130477L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.SecondaryLink.StartHandle.Y = tmpInt16;
						else if (!(val is string))
							this.SecondaryLink.StartHandle.Y = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 874137650L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.SecondaryLink.EndHandle.X = tmpInt16;
						else if (!(val is string))
							this.SecondaryLink.EndHandle.X = System.Convert.ToInt16(val);
					}
					catch {}
				}
				key = 1126004900L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						Int16 tmpInt16;
						if ((val is string) && Int16.TryParse(((string)val), out tmpInt16))
							this.SecondaryLink.EndHandle.Y = tmpInt16;
						else if (!(val is string))
							this.SecondaryLink.EndHandle.Y = System.Convert.ToInt16(val);
					}
					catch {}
				}
			}
			catch (Exception exception)
			{
				// Reached only for exceptions raised outside the inner try blocks, which here can
				// only be the ContainsKey lookups. It prints the last id and value, then the stack
				// trace, and returns without rethrowing, so ids later in the sequence are not
				// applied.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
				System.Console.WriteLine(exception.StackTrace);
			}
		}

		/// <summary>
		/// Created in __init. In __MOVE it is assigned from the source directly instead of through
		/// __getDeepCopy. BackupData, of the same type, is handled the same way.
		/// </summary>
		public ChartState ChartState;

		/// <summary>
		/// Starts at -1 in __init, as do HoverIndex and HighlightIndex. The other Int32 fields
		/// start at 0.
		/// </summary>
		public int ListenerHandle;

		public int HoverIndex;

		public ElementCallParam CallData;

		/// <summary>
		/// DataProvider, DataProvider2, Axes and StringMeasure start as null in __init, and __MOVE
		/// assigns them directly from the source element.
		/// </summary>
		public IXYChartDataProvider DataProvider;

		public IXYChartDataProvider2 DataProvider2;
		public IXYChartProvider Axes;
		/// <summary>
		/// Measurer is created by __init and deep-copied by __MOVE. StringMeasurer is set to the
		/// same object in __init, but __MOVE takes the source's StringMeasurer reference. After a
		/// move it therefore refers to whatever the source held, not to this element's new
		/// Measurer.
		/// </summary>
		public TextMeasurer Measurer;
		public IStringApproxMeasurer2 StringMeasurer;
		public IXYChartStringApproxMeasure StringMeasure;
		public MessageTable Accessor;
		/// <summary>
		/// InputsAlias is pointed at Inputs in __init. __MOVE deep-copies Inputs but takes
		/// InputsAlias from the source, in the same way as StringMeasurer.
		/// </summary>
		public VisuFbInputBase Inputs, InputsAlias;
		public PlotController Plot;
		public bool IsPrepared;
		public FontSettings[] AxisStyles;
		public __IecString Caption;
		public Int16 ColumnCount;
		public Int16 RowCount;
		public Int16 AxisCount;
		public Int16 ActiveAxisIndex;
		public Int16 CurveCount;
		public ChartStyle AxisConfig;
		public VisuRectangle Connection;
		public ColorValue Layout;
		public ColorSetting RenderState;
		public Int64 MinTime;
		public Int64 MaxTime;
		public __IecString Footer;
		public GradientColor Grid;
		public Int64 LineStyle;
		public Int64 LineColor;
		public Int64 MinValueY;
		public Int64 MaxValueY;
		public PlotLabelElement SeriesStyleInstance;
		public IVisuMultiElement DefaultStyle;
		public IClientManagerListener ClientListener;
		/// <summary>
		/// Sized to 20 entries in __init, each with its own ElementReference. ClientSlotCount is
		/// initialised to the matching 20.
		/// </summary>
		public ElementReference[] ClientSlots;
		public ClientData2 ActiveClient;
		public ClientData2 DefaultClient;
		public Int16 SlotIndex;
		public Int16 SlotCount;
		public bool ShowGrid;
		public Int16 CurveIndex;
		public Int16 SelectedCurveIndex;
		public Int32 RangeStart;
		public Int32 RangeEnd;
		public Int32 ScrollOffset;
		public Int32 Span;
		public Int32 FirstItem;
		public Int32 LastItem;
		public Int32 ItemCount;
		public Int32 VisibleItems;
		public Int32 TotalItems;
		public bool IsScrolling;
		public float ScaleX;
		public float ScaleY;
		public IVisuElement HorizontalAxis;
		public IVisuElement VerticalAxis;
		public float OffsetX;
		public float OffsetY;
		public Int32 DragState;
		public bool IsDirty;
		public bool IsLocked;
		public ClientData2 ZAxisLabel;
		public Int16 HeaderHeight;
		public Int16 FooterHeight;
		public Int16 TitleHeight;
		public Int16 Opacity;
		public Int16 Rotation;
		public bool IsInitialized;
		public Int16 Alignment;
		public bool ShowLegend;
		public bool ShowTitle;
		public bool ShowAxes;
		public bool EnableZoom;
		public bool EnablePan;
		public bool AutoScale;
		public bool Wrap;
		public bool Interactive;
		public TextPair InputSegment;
		public TextPair OutputSegment;
		public TextPair BottomPanel;
		public StepCommand Highlight;
		public Int32 HighlightIndex;
		public Int16 HighlightMode;
		public bool IsHighlighted;
		public bool IsSelected;
		public bool IsFocused;
		public bool IsHovered;
		public Int16 PaddingLeft;
		public Int16 PaddingTop;
		public Int16 PaddingRight;
		public Int16 PaddingBottom;
		public bool AutoScaleEnabled;
		public ChartState BackupData;
		public Int64 StartTicks;
		public Int64 LastTicks;
		public Int64 CurrentTicks;
		public Int64 ElapsedTicks;
		public bool IsRunning;
		public ChartFont Animator;
		public ValueRecord2 Marker;
		/// <summary>
		/// A one-element array whose entry is filled from Marker.__getDeepCopy rather than by
		/// storing Marker itself.
		/// </summary>
		public IScalarAccessor[] Markers;
		public bool HasLabel;
		public __IecString Label;
		public Int32 LastError;
		public bool IsInitialized2;
		public SeriesBuffer SeriesData;
		public Int16 BasePadding;
		public Int16 ExtraPadding;
		public char[] Buffer;
		public __IecString Prefix;
		public __IecString Suffix;
		public __IecString Format;
		public bool HasUnit;
		public Int16 ItemMultiplier;
		public Int16 AxisStyleIndex;
		public __IecString LogPrefix;
		public double ScaleFactor;
		public Int16 ClientSlotCount;
		public Int16 BaseX;
		public Int16 DefaultHeight;
		public Int16 LineThickness;
		public Int16 MinValue;
		public Int16 DefaultValue;
		public Int16 HoldTicks;
		public Int16 MinSpan;
		public IComplexElementCall ComplexCall;
		public ColorValue DefaultLayout;
		public ChartHost ConfigBlock;
		public ChartLayout AnimationRoot;
		public DualElement DataBinding;
		/// <summary>
		/// ErrorCode and ErrorText take their defaults of 0 and "???" from these initialisers.
		/// Neither __init nor __MOVE assigns them.
		/// </summary>
		protected Int64 ErrorCode = 0;
		protected string ErrorText = "???";
		/// <summary>
		/// Passes the context to RectangleElement, then calls Activate with both flags false. The
		/// cast to __GlobalContext throws InvalidCastException for any other context type.
		/// __getDeepCopy relies on this constructor to produce the element it fills.
		/// </summary>
		public XYChartElement(IGlobalContext GlobalContext)
		: base(GlobalContext)
		{
			__GlobalContext gc = (__GlobalContext)GlobalContext;
			Activate(false, false, GlobalContext);
		}
		/// <summary>
		/// Sets this class's fields to their starting state after the base class has initialised
		/// its own members. Composite members are created anew for each element, alias fields are
		/// then pointed at them, and scalar fields get fixed defaults. The cast to __GlobalContext
		/// throws for any other context type.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext gc = (__GlobalContext)GlobalContext;
			ChartState = new ChartState(GlobalContext);
			ListenerHandle = -1;
			HoverIndex = -1;
			CallData = new ElementCallParam(GlobalContext);
			DataProvider = null;
			DataProvider2 = null;
			Axes = null;
			Measurer = new TextMeasurer(GlobalContext);
			// StringMeasurer is another reference to Measurer, not a second instance. The same
			// applies to InputsAlias and Inputs, DefaultStyle and SeriesStyleInstance, and
			// ClientListener and this element.
			StringMeasurer = Measurer;
			StringMeasure = null;
			Accessor = new MessageTable(GlobalContext);
			Inputs = new VisuFbInputBase(GlobalContext);
			InputsAlias = Inputs;
			Plot = new PlotController(GlobalContext);
			IsPrepared = false;
			// AxisStyles holds a single entry, filled with a new FontSettings in the block that
			// follows.
			AxisStyles = __ArrayCopy.__CREATE_58(new int[]{1}, GlobalContext);
			{
				AxisStyles[0] = new FontSettings(GlobalContext);
			}
			Caption = new __IecString();
			ColumnCount = 0;
			RowCount = 0;
			AxisCount = 0;
			ActiveAxisIndex = 0;
			CurveCount = 0;
			AxisConfig = new ChartStyle(GlobalContext);
			Connection = new VisuRectangle(GlobalContext);
			Layout = new ColorValue(GlobalContext);
			RenderState = new ColorSetting(GlobalContext);
			// MinTime and MaxTime start equal, both taken from the same Constants2 value.
			MinTime = gc.Visuelembase.Constants2.ColorWhite;
			MaxTime = gc.Visuelembase.Constants2.ColorWhite;
			Footer = new __IecString();
			Grid = new GradientColor(GlobalContext);
			LineStyle = 0;
			LineColor = 0;
			MinValueY = 0;
			MaxValueY = 0;
			SeriesStyleInstance = new PlotLabelElement(GlobalContext);
			DefaultStyle = SeriesStyleInstance;
			ClientListener = this;
			// The loop bound 20 is a literal, so it has to stay in step with the size passed to
			// __CREATE_72. Otherwise slots are left unfilled or the loop runs past the array's
			// end.
			ClientSlots = __ArrayCopy.__CREATE_72(new int[]{20}, GlobalContext);
			{
				int idx = 0;
				for (; idx < 20; idx++) {
					ClientSlots[idx] = new ElementReference(GlobalContext);
				}
			}
			ActiveClient = null;
			// DefaultClient is cast from Constants2.NullObject, whereas ActiveClient and
			// ZAxisLabel, of the same type, are set to plain null.
			DefaultClient = (ClientData2)gc.Visuelembase.Constants2.NullObject;
			SlotIndex = 0;
			SlotCount = 0;
			ShowGrid = false;
			CurveIndex = 0;
			SelectedCurveIndex = 0;
			RangeStart = 0;
			RangeEnd = 0;
			ScrollOffset = 0;
			Span = 0;
			FirstItem = 0;
			LastItem = 0;
			ItemCount = 0;
			VisibleItems = 0;
			TotalItems = 0;
			IsScrolling = false;
			ScaleX = 0f;
			ScaleY = 0f;
			HorizontalAxis = null;
			VerticalAxis = null;
			OffsetX = 0f;
			OffsetY = 0f;
			DragState = 0;
			IsDirty = false;
			IsLocked = false;
			ZAxisLabel = null;
			HeaderHeight = 0;
			FooterHeight = 0;
			TitleHeight = 0;
			Opacity = 0;
			Rotation = 0;
			IsInitialized = false;
			Alignment = 0;
			ShowLegend = false;
			ShowTitle = false;
			ShowAxes = false;
			EnableZoom = false;
			EnablePan = false;
			AutoScale = false;
			Wrap = false;
			Interactive = false;
			InputSegment = new TextPair(GlobalContext);
			OutputSegment = new TextPair(GlobalContext);
			BottomPanel = new TextPair(GlobalContext);
			Highlight = new StepCommand(GlobalContext);
			HighlightIndex = -1;
			HighlightMode = 0;
			IsHighlighted = false;
			IsSelected = false;
			IsFocused = false;
			IsHovered = false;
			PaddingLeft = 0;
			PaddingTop = 0;
			PaddingRight = 0;
			PaddingBottom = 0;
			AutoScaleEnabled = false;
			BackupData = new ChartState(GlobalContext);
			StartTicks = 0;
			LastTicks = 0;
			CurrentTicks = 0;
			ElapsedTicks = 0;
			IsRunning = false;
			Animator = new ChartFont(GlobalContext);
			Marker = new ValueRecord2(GlobalContext);
			Markers = __ArrayCopy.__CREATE_31(new int[]{1}, GlobalContext);
			{
				// Markers[0] receives a copy produced by Marker.__getDeepCopy, so the array entry
				// and the Marker field are separate references.
				Markers[0] = (ValueRecord2)Marker.__getDeepCopy(GlobalContext);
			}
			HasLabel = false;
			Label = new __IecString();
			LastError = 0;
			IsInitialized2 = false;
			SeriesData = new SeriesBuffer(GlobalContext);
			BasePadding = 0;
			ExtraPadding = 0;
			Prefix = new __IecString();
			Suffix = new __IecString();
			Format = new __IecString();
			HasUnit = false;
			// ItemMultiplier starts at 1 rather than 0. The Int16 fields set after it also receive
			// fixed non-zero starting values: BaseX and DefaultHeight 4, LineThickness 2, MinValue
			// -1000, DefaultValue -1 and MinSpan 10.
			ItemMultiplier = 1;
			AxisStyleIndex = 0;
			// LogPrefix is the only __IecString field given non-empty initial text. Caption,
			// Footer, Label, Prefix, Suffix and Format start empty.
			LogPrefix = new __IecString("VisuElemXYChart: ");
			ScaleFactor = 0d;
			ClientSlotCount = 20;
			BaseX = 4;
			DefaultHeight = 4;
			LineThickness = 2;
			MinValue = -1000;
			DefaultValue = -1;
			HoldTicks = 0;
			MinSpan = 10;
			ComplexCall = null;
			DefaultLayout = new ColorValue(GlobalContext);
			ConfigBlock = new ChartHost(GlobalContext);
			AnimationRoot = new ChartLayout(GlobalContext);
			// DataBinding is not created here. It starts null, while DefaultLayout, ConfigBlock
			// and AnimationRoot are created just above, and __MOVE later assigns it from the
			// source.
			DataBinding = null;
		}
		/// <summary>
		/// Builds a new element through the constructor, then lets __MOVE overwrite its fields from
		/// this one. Whether each member of the result is a separate object or the same reference
		/// as here depends on how __MOVE treats that member.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gc = (__GlobalContext)GlobalContext;
			XYChartElement __target = new XYChartElement(GlobalContext);
			__target.__MOVE(this, GlobalContext);
			return __target;
		}
		/// <summary>
		/// Copies the state of obj into this element. obj must be an XYChartElement, or the cast
		/// throws InvalidCastException before anything is copied. Inherited members are handled
		/// first, then this class's fields. Composite members are mostly replaced by __getDeepCopy
		/// results. Providers, links, aliases and state holders are assigned straight from the
		/// source. __IecString fields are not reassigned but filled through __MOVE on the instances
		/// this element already holds, so those must be non-null.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XYChartElement __source = (XYChartElement)obj;
			Data = __source.Data;
			Visualisation = __source.Visualisation;
			Owner = __source.Owner;
			// Toggle, Bounds, ReferencePoint and WorkingRect are deep-copied. Data, Visualisation,
			// Owner, PrimaryLink and SecondaryLink are assigned directly.
			Toggle = (ElementFlags2)__source.Toggle.__getDeepCopy(GlobalContext);
			IsStaticState = __source.IsStaticState;
			IsPaintEnabled = __source.IsPaintEnabled;
			Priority = __source.Priority;
			InfoIndex = __source.InfoIndex;
			Offset = __source.Offset;
			ClientDataHandle = __source.ClientDataHandle;
			Bounds = (ShapePoint)__source.Bounds.__getDeepCopy(GlobalContext);
			ReferencePoint = (cmpvisuhandler.VisuPoint)__source.ReferencePoint.__getDeepCopy(GlobalContext);
			PrimaryLink = __source.PrimaryLink;
			SecondaryLink = __source.SecondaryLink;
			WorkingRect = (ChildSlots)__source.WorkingRect.__getDeepCopy(GlobalContext);
			ChartState = __source.ChartState;
			ListenerHandle = __source.ListenerHandle;
			HoverIndex = __source.HoverIndex;
			CallData = (ElementCallParam)__source.CallData.__getDeepCopy(GlobalContext);
			DataProvider = __source.DataProvider;
			DataProvider2 = __source.DataProvider2;
			Axes = __source.Axes;
			Measurer = (TextMeasurer)__source.Measurer.__getDeepCopy(GlobalContext);
			StringMeasurer = __source.StringMeasurer;
			StringMeasure = __source.StringMeasure;
			Accessor = (MessageTable)__source.Accessor.__getDeepCopy(GlobalContext);
			Inputs = (VisuFbInputBase)__source.Inputs.__getDeepCopy(GlobalContext);
			InputsAlias = __source.InputsAlias;
			Plot = (PlotController)__source.Plot.__getDeepCopy(GlobalContext);
			IsPrepared = __source.IsPrepared;
			// The AxisStyles field is not replaced. This element's own array is passed as the
			// target of __ArrayCopy.__MOVE, and ClientSlots and Markers are handled the same way
			// below.
			__ArrayCopy.__MOVE(__source.AxisStyles, AxisStyles, GlobalContext);
			// Caption.__MOVE fills this element's existing string from the source. If Caption were
			// null, this call would throw NullReferenceException and no later field would be
			// copied.
			Caption.__MOVE(__source.Caption);
			ColumnCount = __source.ColumnCount;
			RowCount = __source.RowCount;
			AxisCount = __source.AxisCount;
			ActiveAxisIndex = __source.ActiveAxisIndex;
			CurveCount = __source.CurveCount;
			AxisConfig = (ChartStyle)__source.AxisConfig.__getDeepCopy(GlobalContext);
			Connection = (VisuRectangle)__source.Connection.__getDeepCopy(GlobalContext);
			Layout = (ColorValue)__source.Layout.__getDeepCopy(GlobalContext);
			RenderState = (ColorSetting)__source.RenderState.__getDeepCopy(GlobalContext);
			MinTime = __source.MinTime;
			MaxTime = __source.MaxTime;
			Footer.__MOVE(__source.Footer);
			Grid = (GradientColor)__source.Grid.__getDeepCopy(GlobalContext);
			LineStyle = __source.LineStyle;
			LineColor = __source.LineColor;
			MinValueY = __source.MinValueY;
			MaxValueY = __source.MaxValueY;
			SeriesStyleInstance = (PlotLabelElement)__source.SeriesStyleInstance.__getDeepCopy(GlobalContext);
			DefaultStyle = __source.DefaultStyle;
			// ClientListener is copied from the source, so after a move it refers to the source
			// element rather than to this one as set by __init.
			ClientListener = __source.ClientListener;
			__ArrayCopy.__MOVE(__source.ClientSlots, ClientSlots, GlobalContext);
			ActiveClient = __source.ActiveClient;
			DefaultClient = __source.DefaultClient;
			SlotIndex = __source.SlotIndex;
			SlotCount = __source.SlotCount;
			ShowGrid = __source.ShowGrid;
			CurveIndex = __source.CurveIndex;
			SelectedCurveIndex = __source.SelectedCurveIndex;
			RangeStart = __source.RangeStart;
			RangeEnd = __source.RangeEnd;
			ScrollOffset = __source.ScrollOffset;
			Span = __source.Span;
			FirstItem = __source.FirstItem;
			LastItem = __source.LastItem;
			ItemCount = __source.ItemCount;
			VisibleItems = __source.VisibleItems;
			TotalItems = __source.TotalItems;
			IsScrolling = __source.IsScrolling;
			ScaleX = __source.ScaleX;
			ScaleY = __source.ScaleY;
			HorizontalAxis = __source.HorizontalAxis;
			VerticalAxis = __source.VerticalAxis;
			OffsetX = __source.OffsetX;
			OffsetY = __source.OffsetY;
			DragState = __source.DragState;
			IsDirty = __source.IsDirty;
			IsLocked = __source.IsLocked;
			ZAxisLabel = __source.ZAxisLabel;
			HeaderHeight = __source.HeaderHeight;
			FooterHeight = __source.FooterHeight;
			TitleHeight = __source.TitleHeight;
			Opacity = __source.Opacity;
			Rotation = __source.Rotation;
			IsInitialized = __source.IsInitialized;
			Alignment = __source.Alignment;
			ShowLegend = __source.ShowLegend;
			ShowTitle = __source.ShowTitle;
			ShowAxes = __source.ShowAxes;
			EnableZoom = __source.EnableZoom;
			EnablePan = __source.EnablePan;
			AutoScale = __source.AutoScale;
			Wrap = __source.Wrap;
			Interactive = __source.Interactive;
			InputSegment = (TextPair)__source.InputSegment.__getDeepCopy(GlobalContext);
			OutputSegment = (TextPair)__source.OutputSegment.__getDeepCopy(GlobalContext);
			BottomPanel = (TextPair)__source.BottomPanel.__getDeepCopy(GlobalContext);
			Highlight = (StepCommand)__source.Highlight.__getDeepCopy(GlobalContext);
			HighlightIndex = __source.HighlightIndex;
			HighlightMode = __source.HighlightMode;
			IsHighlighted = __source.IsHighlighted;
			IsSelected = __source.IsSelected;
			IsFocused = __source.IsFocused;
			IsHovered = __source.IsHovered;
			PaddingLeft = __source.PaddingLeft;
			PaddingTop = __source.PaddingTop;
			PaddingRight = __source.PaddingRight;
			PaddingBottom = __source.PaddingBottom;
			AutoScaleEnabled = __source.AutoScaleEnabled;
			BackupData = __source.BackupData;
			StartTicks = __source.StartTicks;
			LastTicks = __source.LastTicks;
			CurrentTicks = __source.CurrentTicks;
			ElapsedTicks = __source.ElapsedTicks;
			IsRunning = __source.IsRunning;
			Animator = (ChartFont)__source.Animator.__getDeepCopy(GlobalContext);
			Marker = (ValueRecord2)__source.Marker.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(__source.Markers, Markers, GlobalContext);
			HasLabel = __source.HasLabel;
			Label.__MOVE(__source.Label);
			LastError = __source.LastError;
			IsInitialized2 = __source.IsInitialized2;
			SeriesData = (SeriesBuffer)__source.SeriesData.__getDeepCopy(GlobalContext);
			BasePadding = __source.BasePadding;
			ExtraPadding = __source.ExtraPadding;
			// Buffer is an array assigned by reference, so both elements refer to the same char
			// array object.
			Buffer = __source.Buffer;
			Prefix.__MOVE(__source.Prefix);
			Suffix.__MOVE(__source.Suffix);
			Format.__MOVE(__source.Format);
			HasUnit = __source.HasUnit;
			ItemMultiplier = __source.ItemMultiplier;
			AxisStyleIndex = __source.AxisStyleIndex;
			LogPrefix.__MOVE(__source.LogPrefix);
			ScaleFactor = __source.ScaleFactor;
			ClientSlotCount = __source.ClientSlotCount;
			BaseX = __source.BaseX;
			DefaultHeight = __source.DefaultHeight;
			LineThickness = __source.LineThickness;
			MinValue = __source.MinValue;
			DefaultValue = __source.DefaultValue;
			HoldTicks = __source.HoldTicks;
			MinSpan = __source.MinSpan;
			ComplexCall = __source.ComplexCall;
			// DefaultLayout, ConfigBlock and AnimationRoot receive most of the SetValuesGeneric
			// ids and are deep-copied here. DataBinding, which receives the four flag ids, is
			// assigned directly.
			DefaultLayout = (ColorValue)__source.DefaultLayout.__getDeepCopy(GlobalContext);
			ConfigBlock = (ChartHost)__source.ConfigBlock.__getDeepCopy(GlobalContext);
			AnimationRoot = (ChartLayout)__source.AnimationRoot.__getDeepCopy(GlobalContext);
			DataBinding = __source.DataBinding;
		}
	}
}
