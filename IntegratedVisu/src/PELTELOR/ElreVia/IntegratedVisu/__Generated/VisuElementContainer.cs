/*
 * Creates and holds one object for each display element, input handler, chart, alarm and date/time
 * control, plus the helper objects built beside them, all from a single IGlobalContext. The
 * constructor checks the context's runtime type, then builds every object in declaration order, so
 * each element comes after the variable and edit-box helpers declared just above it. A long block
 * of service slots and a run of numeric fields are only given null or zero. No reference to the
 * context is kept, so Update must be handed one again. Update works only through that context's
 * Visuelembase and never touches these fields.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
#pragma warning disable 1591
	
    /// <summary>
    /// Holds one instance of every display element, input handler, chart, alarm and date/time
    /// control of this visualisation, along with the helper objects each of them uses. All fields
    /// are public, so other code reads and replaces them directly. After construction, this class
    /// never reads them again. Warning CS1591 is switched off around the class because none of
    /// these public members carry XML documentation.
    /// </summary>
    public class VisuElementContainer
    {
        /// <summary>
        /// This first group holds a render state, two base helpers and a cell. Later groups repeat
        /// the same types under numbered names such as elementRenderState2 and baseElement01_2. The
        /// number only keeps the field names apart: every one is a separate object created in the
        /// constructor, and no two groups share an instance.
        /// </summary>
        public TextVariableElement elementRenderState;
        /// <summary>
        /// In every group of this class, the OnlineStringVariable is declared, and built in the
        /// constructor, directly before the EditboxElement with the same suffix. This runs from
        /// this pair through baseElement01_33 and baseElement02_33. Keep the suffixes matched when
        /// adding a group, so each string variable stays next to its own edit box.
        /// </summary>
        public OnlineStringVariable baseElement01;
        public EditboxElement baseElement02;
        /// <summary>
        /// This needs the visuelems prefix because visuelems, visuelemsspecialcontrols and
        /// visuelemswincontrols each define a VisualElement, and all three are imported.
        /// specialControl01 and winControl13 hold the other two types. Dropping the prefix would
        /// make the name ambiguous and stop compilation.
        /// </summary>
        public visuelems.VisualElement cell;

        /// <summary>
        /// Most element groups from here on follow one pattern. A ToggleVariableInput/ToggleInputVariable
        /// pair comes first, then a TextVariableElement and an OnlineStringVariable/EditboxElement pair,
        /// then the element itself (as in PlcProgram, the same program).
        /// </summary>
        public ToggleVariableInput inputElement01;
        /// <summary>
        /// In each toggle pair in this class, ToggleVariableInput is declared and built first and
        /// ToggleInputVariable second, with matching suffixes that run up to _12. Swapping the two
        /// types in a declaration would not compile against the constructor line that builds it.
        /// </summary>
        public ToggleInputVariable inputElement02;
        /// <summary>
        /// The OnlineVariableValue suffixes count instances in declaration order (none, then _2 to
        /// _10), not groups. Here it comes before the render state, while in the tab-control group
        /// it opens that group.
        /// </summary>
        public OnlineVariableValue baseElement03;
        public TextVariableElement elementRenderState2;
        public OnlineStringVariable baseElement01_2;
        public EditboxElement baseElement02_2;
        /// <summary>
        /// visuElement01 and visuElement01_2 are two separate Job objects, each built with its own
        /// constructor call. This one belongs to the group ending in VisuElement, the other to the
        /// group ending in TabControlElement.
        /// </summary>
        public Job visuElement01;
        /// <summary>
        /// The unqualified VisuElement is a different name from the two VisuElement2 types used
        /// later. visuElement05 holds the visuelems one and baseElement69 the visuelembase one, and
        /// because both namespaces are imported, those two fields must keep their prefixes.
        /// </summary>
        public VisuElement visuElement02;

        public ToggleVariableInput inputElement01_2;
        public ToggleInputVariable inputElement02_2;
        public TextVariableElement elementRenderState3;
        public OnlineStringVariable baseElement01_3;
        public EditboxElement baseElement02_3;
        public visuelems.VisualElement2 visuElement03;

        public ToggleVariableInput inputElement01_3;
        public ToggleInputVariable inputElement02_3;
        public TextVariableElement elementRenderState4;
        public OnlineStringVariable baseElement01_4;
        public EditboxElement baseElement02_4;
        /// <summary>
        /// GroupElement closes a group of the plain shape: a toggle pair, a render state, a
        /// string/edit-box pair, then the element. Every helper suffix is one higher than in the
        /// group before, so elementRenderState4 pairs with baseElement01_4 and inputElement01_3.
        /// </summary>
        public GroupElement visuElement04;

        public ToggleVariableInput inputElement01_4;
        public ToggleInputVariable inputElement02_4;
        public TextVariableElement elementRenderState5;
        public OnlineStringVariable baseElement01_5;
        public EditboxElement baseElement02_5;
        /// <summary>
        /// This is the visuelems VisuElement2. The visuelembase type with the same short name is
        /// held by baseElement69, and the two fields are built as separate objects from the same
        /// context.
        /// </summary>
        public visuelems.VisuElement2 visuElement05;

        public ToggleVariableInput inputElement01_5;
        public ToggleInputVariable inputElement02_5;
        public TextVariableElement elementRenderState6;
        public OnlineStringVariable baseElement01_6;
        public EditboxElement baseElement02_6;
        /// <summary>
        /// This is written with its namespace because visuelems and visuelembase each define an
        /// ElementData, and both namespaces are imported above. The bare name would be ambiguous
        /// and would not compile. baseElementData further down is the visuelembase type, which is a
        /// different class.
        /// </summary>
        public visuelems.ElementData elementData;

        /// <summary>
        /// The image group starts here with a toggle pair. After its ImageElement, the tab-control
        /// group follows with no toggle pair of its own, opening directly with an
        /// OnlineVariableValue and then a render state, a string/edit-box pair and the second Job.
        /// </summary>
        public ToggleVariableInput inputElement01_6;
        public ToggleInputVariable inputElement02_6;
        public TextVariableElement elementRenderState7;
        public OnlineStringVariable baseElement01_7;
        public EditboxElement baseElement02_7;
        public ImageElement visuElement06;
        public OnlineVariableValue baseElement03_2;
        public TextVariableElement elementRenderState8;
        public OnlineStringVariable baseElement01_8;
        public EditboxElement baseElement02_8;
        public Job visuElement01_2;
        public TabControlElement visuElement07;

        public ToggleVariableInput inputElement01_7;
        public ToggleInputVariable inputElement02_7;
        public TextVariableElement elementRenderState9;
        public OnlineStringVariable baseElement01_9;
        public EditboxElement baseElement02_9;
        public visuelems.LineElement visuElement08;

        public ToggleVariableInput inputElement01_8;
        public ToggleInputVariable inputElement02_8;
        public TextVariableElement elementRenderState10;
        public OnlineStringVariable baseElement01_10;
        public EditboxElement baseElement02_10;
        public GroupBoxElement visuElement09;

        /// <summary>
        /// The meter groups open with a BaseElement04 where the earlier groups had a render state,
        /// and they have no input pair.
        /// </summary>
        public ToggleVariableInput inputElement01_9;
        public ToggleInputVariable inputElement02_9;
        /// <summary>
        /// baseElement04 is the first RealVariable. The suffixes continue to _11: _2 to _9 sit in
        /// the later meter groups, _10 sits with the slider, and _11 sits in the long run of
        /// BaseElement helpers further down.
        /// </summary>
        public RealVariable baseElement04;
        public OnlineStringVariable baseElement01_11;
        public EditboxElement baseElement02_11;
        public MeterElement meterElement01;

        /// <summary>
        /// From this group on, each meter group opens directly with its RealVariable. Only the
        /// MeterElement group above is preceded by a ToggleVariableInput/ToggleInputVariable pair.
        /// </summary>
        public RealVariable baseElement04_2;
        public OnlineStringVariable baseElement01_12;
        public EditboxElement baseElement02_12;
        public VisualMeter meterElement02;

        public RealVariable baseElement04_3;
        public OnlineStringVariable baseElement01_13;
        public EditboxElement baseElement02_13;
        public MeterElement4 meterElement03;

        public RealVariable baseElement04_4;
        public OnlineStringVariable baseElement01_14;
        public EditboxElement baseElement02_14;
        public MeterElement8 meterElement04;

        public RealVariable baseElement04_5;
        public OnlineStringVariable baseElement01_15;
        public EditboxElement baseElement02_15;
        public MeterVisual meterElement05;

        public RealVariable baseElement04_6;
        public OnlineStringVariable baseElement01_16;
        public EditboxElement baseElement02_16;
        /// <summary>
        /// Meter360Element is one of several meter types here (MeterElement, VisualMeter,
        /// MeterElement4, MeterElement8, MeterVisual and others). Each is stored in a single field
        /// with its own RealVariable and string/edit-box pair.
        /// </summary>
        public Meter360Element meterElement06;

        public RealVariable baseElement04_7;
        public OnlineStringVariable baseElement01_17;
        public EditboxElement baseElement02_17;
        /// <summary>
        /// The potentiometer, MeterElement10 and MeterElement11 groups each add one extra helper
        /// between the edit box and the meter. That helper is an OnlineVariableValue for the first
        /// two and a BaseElement05 for the last.
        /// </summary>
        public OnlineVariableValue baseElement03_3;
        public PotentiometerElement meterElement07;

        public RealVariable baseElement04_8;
        public OnlineStringVariable baseElement01_18;
        public EditboxElement baseElement02_18;
        public OnlineVariableValue baseElement03_4;
        public MeterElement10 meterElement08;

        public RealVariable baseElement04_9;
        public OnlineStringVariable baseElement01_19;
        public EditboxElement baseElement02_19;
        /// <summary>
        /// BaseElement05 is built twice. This instance belongs to the MeterElement11 group, and
        /// baseElement05_2 is a separate object in the helper run further down.
        /// </summary>
        public BaseElement05 baseElement05;
        public MeterElement11 meterElement09;

        /// <summary>
        /// The special-control groups open with a BoolVariable where the meter groups had a
        /// RealVariable, followed by the usual string/edit-box pair and the control. The
        /// BoolVariable suffixes continue up to _14 through the rest of the class.
        /// </summary>
        public BoolVariable baseElement06;
        public OnlineStringVariable baseElement01_20;
        public EditboxElement baseElement02_20;
        /// <summary>
        /// This field is prefixed with visuelemsspecialcontrols for the same reason as cell: the
        /// VisualElement name is also imported from visuelems and visuelemswincontrols.
        /// </summary>
        public visuelemsspecialcontrols.VisualElement specialControl01;

        public BoolVariable baseElement06_2;
        public OnlineStringVariable baseElement01_21;
        public EditboxElement baseElement02_21;
        public StatusControl specialControl02;

        public BoolVariable baseElement06_3;
        public OnlineStringVariable baseElement01_22;
        public EditboxElement baseElement02_22;
        public PushButton specialControl03;

        public BoolVariable baseElement06_4;
        public OnlineStringVariable baseElement01_23;
        public EditboxElement baseElement02_23;
        public PushSwitchElement specialControl04;

        public BoolVariable baseElement06_5;
        public OnlineStringVariable baseElement01_24;
        public EditboxElement baseElement02_24;
        /// <summary>
        /// PushButton2 is a separate type from the PushButton held in specialControl03. Each has
        /// its own BoolVariable and string/edit-box pair, so changing one control's helpers leaves
        /// the other's alone.
        /// </summary>
        public PushButton2 specialControl05;

        public BoolVariable baseElement06_6;
        public OnlineStringVariable baseElement01_25;
        public EditboxElement baseElement02_25;
        public SpecialControlElement3 specialControl06;

        public BoolVariable baseElement06_7;
        public OnlineStringVariable baseElement01_26;
        public EditboxElement baseElement02_26;
        public ArrowElement specialControl07;

        /// <summary>
        /// This group has a BaseElement06 but no BaseElement01/BaseElement02 pair, and it holds
        /// three special controls instead of one.
        /// </summary>
        public BoolVariable baseElement06_8;
        public SpecialControl specialControl08;
        public WaitingCube specialControl09;
        public WaitingFlowerElement specialControl10;

        /// <summary>
        /// The window-control section has no fixed group shape. elementRenderState11 comes before
        /// two WinControl objects, a BaseElement07 and an OnlineVariableValue, and then the table
        /// element. Which helper serves which control is shown only by declaration order, not by
        /// any link stored in this class.
        /// </summary>
        public TextVariableElement elementRenderState11;
        public WinControl01 winControl01;
        public WinControl02 winControl02;
        /// <summary>
        /// BaseElement07 is instantiated six times, under the bare name and under suffixes _2 to
        /// _6. Each instance is its own object, built with its own constructor call.
        /// </summary>
        public BaseElement07 baseElement07;
        public OnlineVariableValue baseElement03_5;
        public TableVisualElement winControl03;

        public WinControlElement2 winControl04;
        public TextVariableElement elementRenderState12;
        public OnlineStringVariable baseElement01_27;
        public EditboxElement baseElement02_27;
        public OnlineVariableValue baseElement03_6;
        public BoolVariable baseElement06_9;
        /// <summary>
        /// TextFieldElement has an OnlineVariableValue and a BoolVariable in addition to its render
        /// state and string/edit-box pair. WinControlElement2, declared just before them, has no
        /// helper declared ahead of it.
        /// </summary>
        public TextFieldElement winControl05;

        public ToggleVariableInput inputElement01_10;
        public ToggleInputVariable inputElement02_10;
        public BoolVariable baseElement06_10;
        /// <summary>
        /// StyledVisualElement follows a toggle pair and a BoolVariable, with no render state or
        /// string/edit-box pair in between.
        /// </summary>
        public StyledVisualElement winControl06;

        public TextVariableElement elementRenderState13;
        public OnlineStringVariable baseElement01_28;
        public EditboxElement baseElement02_28;
        public TextElement winControl07;
        public OnlineVariableValue baseElement03_7;
        public BarGraphElement winControl08;
        public BoolVariable baseElement06_11;
        /// <summary>
        /// RadioButtonGroup takes the BoolVariable declared right before it. TextElement and
        /// BarGraphElement, declared above it in the same group, sit after the render state and an
        /// OnlineVariableValue respectively.
        /// </summary>
        public RadioButtonGroup winControl09;

        public TextVariableElement elementRenderState14;
        public OnlineStringVariable baseElement01_29;
        public EditboxElement baseElement02_29;
        public BaseElement07 baseElement07_2;
        /// <summary>
        /// ComboBoxIntegerElement and ComboBoxElement, further down, each have a BaseElement07
        /// directly before them. Each also comes after a render state and a string/edit-box pair.
        /// </summary>
        public ComboBoxIntegerElement winControl10;
        public OnlineVariableValue baseElement03_8;
        public TextVariableElement elementRenderState15;
        public RealVariable baseElement04_10;
        /// <summary>
        /// SliderElement follows an OnlineVariableValue, a render state and baseElement04_10. That
        /// RealVariable is the only one outside the meter groups apart from baseElement04_11 in the
        /// helper run.
        /// </summary>
        public SliderElement winControl11;

        /// <summary>
        /// SpinControl has no helper fields declared next to it, unlike the window controls around
        /// it.
        /// </summary>
        public SpinControl winControl12;

        public ToggleVariableInput inputElement01_11;
        public ToggleInputVariable inputElement02_11;
        public TextVariableElement elementRenderState16;
        public OnlineStringVariable baseElement01_30;
        public EditboxElement baseElement02_30;
        /// <summary>
        /// This field needs the visuelemswincontrols prefix because VisualElement is also imported
        /// from visuelems and visuelemsspecialcontrols.
        /// </summary>
        public visuelemswincontrols.VisualElement winControl13;

        public ToggleVariableInput inputElement01_12;
        public ToggleInputVariable inputElement02_12;
        public TextVariableElement elementRenderState17;
        public OnlineStringVariable baseElement01_31;
        public EditboxElement baseElement02_31;
        public BaseElement07 baseElement07_3;
        public ComboBoxElement winControl14;

        /// <summary>
        /// The text editor stands alone, with no variable, render-state or edit-box helper declared
        /// before it.
        /// </summary>
        public TextEditorElement textEditorElement;

        /// <summary>
        /// This plot set and the trend set below each hold their own PlotCursor and Plot.
        /// plotElement01_2 and plotElement02_2 are second instances built by their own constructor
        /// calls, not references to these.
        /// </summary>
        public PlotCursor plotElement01;
        public Plot plotElement02;
        public PlotSeries traceElement01;
        public SingleYAxisScaler singleYAxisScaler;
        public PlotScaleOnlineHelper plotScaleOnlineHelper;
        public BaseElement08 baseElement08;
        public TraceElement traceElement02;

        public PlotCursor plotElement01_2;
        public Plot plotElement02_2;
        public PlotTraceData traceElement03;
        public TraceAxisScaler traceElement04;
        public VisuPlotAxis plotElement03;
        /// <summary>
        /// TrendTimeFormatter is stored under a plotElement name, and TraceAxisScaler and
        /// PlotTraceData under traceElement names. In both plot sets, match fields by the type in
        /// each declaration rather than by the prefix.
        /// </summary>
        public TrendTimeFormatter plotElement04;
        public TraceOnlineHelper traceElement05;
        public TrendElement trendElement;
        public TraceLegendElement traceElement06;

        public TextVariableElement elementRenderState18;
        public OnlineStringVariable baseElement01_32;
        public EditboxElement baseElement02_32;
        public BoolVariable baseElement06_12;
        /// <summary>
        /// The two native controls, VisuNativeElement and WebBrowserElement, come after one shared
        /// set of helpers: a render state, a string/edit-box pair and a BoolVariable.
        /// </summary>
        public VisuNativeElement nativeControlElement01;
        public WebBrowserElement nativeControlElement02;

        public TextVariableElement elementRenderState19;
        /// <summary>
        /// AlarmElement01 comes right after the render state. BaseElement07, OnlineVariableValue
        /// and BoolVariable helpers then come between it and the colour and table elements.
        /// </summary>
        public AlarmElement01 alarmElement01;
        public BaseElement07 baseElement07_4;
        public OnlineVariableValue baseElement03_9;
        public BoolVariable baseElement06_13;
        /// <summary>
        /// alarmElement02 is typed ColorVariableElement, so code that reads it gets that type and
        /// no other.
        /// </summary>
        public ColorVariableElement alarmElement02;
        public AlarmTableElement alarmElement03;

        public TextVariableElement elementRenderState20;
        public OnlineVariableElement onlineVariableElement;
        public BaseElement07 baseElement07_5;
        /// <summary>
        /// AlarmVisualElement comes after an OnlineVariableElement and the fifth BaseElement07,
        /// with a render state opening the group.
        /// </summary>
        public AlarmVisualElement alarmVisualElement;

        /// <summary>
        /// The camera display and the 3D path element have no helpers declared next to them. Each
        /// is a single object built with the shared context.
        /// </summary>
        public CamDisplayerElement cameraDisplayElement;
        public PathElement3D pathElement3D;

        /// <summary>
        /// One BaseElement09 opens the date/time set. The six DateTimeElement types are distinct
        /// classes, each stored once, with a BoundVariableElement declared between the fifth and
        /// the sixth.
        /// </summary>
        public BaseElement09 baseElement09;
        public DateTimeElement01 dateTimeElement01;
        public DateTimeElement02 dateTimeElement02;
        public DateTimeElement03 dateTimeElement03;
        public DateTimeElement04 dateTimeElement04;
        public DateTimeElement05 dateTimeElement05;
        public BoundVariableElement boundVariableElement;
        public DateTimeElement06 dateTimeElement06;
        /// <summary>
        /// BaseElement10 is built twice: this instance comes before the XY chart, and
        /// baseElement10_2 is a separate one in the helper run below.
        /// </summary>
        public BaseElement10 baseElement10;
        public XyChartElement xyChartElement;

        /// <summary>
        /// The plain numeric and bool fields mixed in among the objects start at zero and false.
        /// The constructor sets these values explicitly even though they equal the C# defaults.
        /// </summary>
        public short shortValue1;
        /// <summary>
        /// BaseElement11 is followed by baseElement01_33 and baseElement02_33, the last
        /// string/edit-box pair in the class.
        /// </summary>
        public BaseElement11 baseElement11;
        public OnlineStringVariable baseElement01_33;
        public EditboxElement baseElement02_33;
        public bool flag;
        /// <summary>
        /// This is qualified because both cmpvisuhandler and visuelembase define an ElementHandle.
        /// The field elementHandle further down holds the visuelembase type, which is a different
        /// class.
        /// </summary>
        public cmpvisuhandler.VisuRectangle handlerElementHandle;
        /// <summary>
        /// Spelling out the full namespace names the same cmpvisuhandler.VisuPoint as the shorter
        /// qualified form would, because the class already sits inside
        /// PELTELOR.ElreVia.IntegratedVisu.__Generated. Either spelling can be used in declarations
        /// and in the constructor.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pointValue;
        public VisuEvent elementEvent;
        public short shortValue2;
        public BaseElement12 baseElement12;
        public BaseElement13 baseElement13;
        public BaseElement14 baseElement14;
        public BaseElement15 baseElement15;
        public BaseElement16 baseElement16;
        public BaseElement05 baseElement05_2;
        public BaseElement17 baseElement17;
        public BaseElement18 baseElement18;
        public BoolVariable baseElement06_14;
        public BaseElement19 baseElement19;
        public BaseElement20 baseElement20;
        public BaseElement21 baseElement21;
        public BaseElement22 baseElement22;
        /// <summary>
        /// This second BoundVariableElement is separate from boundVariableElement in the date/time
        /// set. Both are created by their own constructor calls, so a change to one object does not
        /// show up in the other.
        /// </summary>
        public BoundVariableElement boundVariableElement2;
        public ValueElement valueElement;
        public OnlineValueElement onlineValueElement;
        public BaseElement23 baseElement23;
        public BaseElement24 baseElement24;
        public BaseElement25 baseElement25;
        public Appearance appearance;
        public BaseElement26 baseElement26;
        public OnlineVariableValue baseElement03_10;
        public BaseElement07 baseElement07_6;
        public ValueElement2 valueElement2;
        public BaseElement27 baseElement27;
        public BaseElement28 baseElement28;
        public BaseElement29 baseElement29;
        public BaseElement30 baseElement30;
        public BaseElement31 baseElement31;
        public BaseElement08 baseElement08_2;
        public BaseElement32 baseElement32;
        public CellTextVariable cellTextVariable;
        public TextVariableElement elementRenderState21;
        public BaseElement33 baseElement33;
        public BaseElement34 baseElement34;
        public BaseElement35 baseElement35;
        public BaseElement36 baseElement36;
        public BaseElement09 baseElement09_2;
        public BaseElement37 baseElement37;
        public BaseElement10 baseElement10_2;
        public ElementShadow elementShadow;
        public BaseElement38 baseElement38;
        public BaseElement39 baseElement39;
        public BaseElement40 baseElement40;
        public BaseElement41 baseElement41;
        public BaseElement42 baseElement42;
        public RealVariable baseElement04_11;
        public BaseElement43 baseElement43;
        public BaseElement44 baseElement44;
        /// <summary>
        /// This run mixes short, int and long fields. A short holds only -32768 to 32767, so an int
        /// larger than that needs an explicit cast, and in an unchecked context that cast keeps the
        /// low 16 bits. For example, 40000 cast to short becomes -25536.
        /// </summary>
        public short shortValue3;
        public short shortValue4;
        public short shortValue5;
        public short shortValue6;
        public short shortValue7;
        public short shortValue8;
        public short shortValue9;
        public short shortValue10;
        public int intValue1;
        public short shortValue11;
        public short shortValue12;
        public short shortValue13;
        public short shortValue14;
        public int intValue2;
        public short shortValue15;
        /// <summary>
        /// longValue1 to longValue3 and, further down, longValue4 are 64-bit. The constructor
        /// writes them with the long literal 0L.
        /// </summary>
        public long longValue1;
        public short shortValue16;
        public short shortValue17;
        public short shortValue18;
        public short shortValue19;
        public short shortValue20;
        public short shortValue21;
        public int intValue3;
        public int intValue4;
        public short shortValue22;
        public short shortValue23;
        public short shortValue24;
        public short shortValue25;
        public short shortValue26;
        public long longValue2;
        public short shortValue27;
        public short shortValue28;
        public short shortValue29;
        public short shortValue30;
        public short shortValue31;
        public short shortValue32;
        public short shortValue33;
        public long longValue3;
        public short shortValue34;
        public BaseElement45 baseElement45;
        public BaseElement46 baseElement46;
        public BaseElement47 baseElement47;
        public VisualElementBaseIt visualElementBaseIt;
        public BaseElement48 baseElement48;
        public BaseElement49 baseElement49;
        public BaseElement50 baseElement50;
        public BaseElement51 baseElement51;
        public BaseElement52 baseElement52;
        /// <summary>
        /// commandBuffer is typed RenderTarget. Pass it on by that type; the field name does not
        /// match it.
        /// </summary>
        public RenderTarget commandBuffer;
        /// <summary>
        /// This is qualified to the visuelembase type. It is a field of its own and not the element
        /// base that Update refreshes; that one is reached through the context.
        /// </summary>
        public visuelembase.ElementBase elementBase;
        public BaseElement53 baseElement53;
        public BaseElement54 baseElement54;
        /// <summary>
        /// From here down to elementVisitor, every field is a service reference. The constructor
        /// sets each one to null and nothing in this class assigns them later. Any code reading one
        /// must therefore expect null until other code has set it. The interface-typed ones can
        /// only ever hold an object built elsewhere.
        /// </summary>
        public BaseService01 baseService01;
        public BaseService02 baseService02;
        public BaseService03 baseService03;
        /// <summary>
        /// elementBinder is declared as the interface IElementBinder, so it accepts any
        /// implementing object. The BaseService-typed slots around it accept only that class or a
        /// subclass.
        /// </summary>
        public IElementBinder elementBinder;
        public BaseService04 baseService04;
        public BaseService05 baseService05;
        public IClientManager clientManager;
        public IClientManager2 clientManager2;
        public IClientManager3 clientManager3;
        public IClientManager4 clientManager4;
        public IClientManager5 clientManager5;
        public IClientManagerListener clientManagerListener;
        /// <summary>
        /// baseService06 and baseService07 are typed as the interfaces IVisualizationSetListener
        /// and IClientSizeListener despite the baseService prefix, so they take any implementation
        /// of those interfaces.
        /// </summary>
        public IVisualizationSetListener baseService06;
        public IClientSizeListener baseService07;
        /// <summary>
        /// This is a second IClientManager slot, separate from clientManager. The two may hold
        /// different objects, and both start null.
        /// </summary>
        public IClientManager additionalClientManager;
        /// <summary>
        /// baseService08 is likewise interface-typed, as IHandleResolver, and can hold any object
        /// implementing it.
        /// </summary>
        public IHandleResolver baseService08;
        public IComplexElementCall complexElementCall;
        public BaseService09 baseService09;
        public VisualOwner visualOwner;
        public BaseService10 baseService10;
        /// <summary>
        /// elementFilter has the class type ElementCommand, while elementFilterService further down
        /// is the IElementFilter slot. One object can go into both only if it is an ElementCommand
        /// that also implements IElementFilter.
        /// </summary>
        public ElementCommand elementFilter;
        public BaseService11 baseService11;
        public BaseService12 baseService12;
        public VisuTraversal visuTraversal;
        public BaseService13 baseService13;
        public BaseService14 baseService14;
        public BaseService15 baseService15;
        public BaseService16 baseService16;
        /// <summary>
        /// dialogManagerBase, dialogManager and dialogManagerSupportsCallingElement are three
        /// independent slots. Assigning one leaves the other two null, even when the same object
        /// implements all three interfaces.
        /// </summary>
        public IDialogManagerBase dialogManagerBase;
        public IDialogManager dialogManager;
        /// <summary>
        /// traversalCallback is typed IReadyCheck, so anything stored here is used through that
        /// interface.
        /// </summary>
        public IReadyCheck traversalCallback;
        public IDialogManagerSupportsCallingElement dialogManagerSupportsCallingElement;
        public BaseService17 baseService17;
        public BaseService18 baseService18;
        public BaseService19 baseService19;
        /// <summary>
        /// elementPainter and advancedElementPainter are separate slots with different interface
        /// types. Filling one does not fill the other.
        /// </summary>
        public IElementPainter elementPainter;
        public IAdvancedElementPainter advancedElementPainter;
        public BaseService20 baseService20;
        public IValueUpdater valueUpdater;
        public IEmbeddedVisualElement embeddedVisualElement;
        public IFrameController frameController;
        public IFrameManagerBase frameManagerBase;
        public IMoveHandler moveHandler;
        public BaseService21 baseService21;
        public BaseService22 baseService22;
        public BaseService23 baseService23;
        public IClientUpdater clientUpdater;
        public ILongProvider longProvider;
        public ICommandRegistry commandRegistry;
        public INameProvider nameProvider;
        public IRangeChecker rangeChecker;
        public BaseService24 baseService24;
        public BaseService25 baseService25;
        public IEventSubscriber eventSubscriber;
        public IDrawingSession drawingSession;
        /// <summary>
        /// elementCursor has the class type ElementOwner, so it accepts only ElementOwner objects
        /// or subclasses of it.
        /// </summary>
        public ElementOwner elementCursor;
        public BaseService26 baseService26;
        public BaseService27 baseService27;
        public BaseService28 baseService28;
        public BaseService29 baseService29;
        public ElementArrayProvider elementArrayProvider;
        public IElementGroup elementGroup;
        public BaseService30 baseService30;
        public BaseService31 baseService31;
        public BaseService32 baseService32;
        public IElementFilter elementFilterService;
        public IElementBase elementBaseService;
        public BaseService33 baseService33;
        public BaseService34 baseService34;
        public ILayoutHandler layoutHandler;
        public IElementManager elementManager;
        public IElementRefresher elementRefresher;
        public BaseService35 baseService35;
        public BaseService36 baseService36;
        public BaseService37 baseService37;
        public BaseService38 baseService38;
        public IVariableOwner variableOwner;
        public IVariableUser variableUser;
        public IVisualElementIEC visualElementIec;
        public IVisualElementIEC2 visualElementIec2;
        public IVisualElementIEC3 visualElementIec3;
        /// <summary>
        /// visualElementBaseCrf is typed IPaintable. Code reading it sees only that interface.
        /// </summary>
        public IPaintable visualElementBaseCrf;
        public IVisualElementOfflineScalingIEC visualElementOfflineScaling;
        /// <summary>
        /// tickReceiver, tickListener and, further down, tickSource are three independent slots
        /// with three different interface types.
        /// </summary>
        public ITickReceiver tickReceiver;
        public ITickListener tickListener;
        public BaseService39 baseService39;
        public IVisualElementStaticIEC visualElementStatic;
        public IVisualisationIEC visualisation;
        public IIntRangeValidator intRangeValidator;
        public BaseService40 baseService40;
        public IVisualisationDialogIEC visualisationDialog;
        public IVisualizationStyle visualizationStyle;
        public IVisualisationSelector visualisationSelector;
        public BaseService41 baseService41;
        public IVisuManagerBase visuManagerBase;
        public ITickSource tickSource;
        public IScheduler scheduler;
        public BaseService42 baseService42;
        public BaseService43 baseService43;
        public BaseService44 baseService44;
        public BaseService45 baseService45;
        public BaseService46 baseService46;
        public IVisuTextTranslator visuTextTranslator;
        /// <summary>
        /// elementVisitor is the last service slot the constructor sets to null. The fields after
        /// it are created objects again, except longValue4, which is zeroed, and characters, which
        /// is left unset.
        /// </summary>
        public IElementVisitor elementVisitor;
        public long longValue4;
        public BaseElement55 baseElement55;
        public BaseElement56 baseElement56;
        public BaseElement57 baseElement57;
        public AnimationState animationState;
        public BaseElement58 baseElement58;
        public BaseElement59 baseElement59;
        public BaseElement60 baseElement60;
        /// <summary>
        /// elementInfoBlock is typed ElementInfo. elementIndex below is typed VisualElementState,
        /// an object built with the context, not a number.
        /// </summary>
        public ElementInfo elementInfoBlock;
        public VisualElementState elementIndex;
        public BaseElement61 baseElement61;
        public BaseElement62 baseElement62;
        public BaseElement63 baseElement63;
        public BaseElement64 baseElement64;
        public BaseElement65 baseElement65;
        public ClientData2 clientData2;
        public VisuClientTagData baseElement66;
        /// <summary>
        /// colorParams holds a FilledColorScheme and baseElement67 an OutlinedColorScheme. They are
        /// two separate objects of two different types.
        /// </summary>
        public FilledColorScheme colorParams;
        public OutlinedColorScheme baseElement67;
        public TextHolder baseElement68;
        /// <summary>
        /// This is the visuelembase ElementData, not the visuelems one held in elementData above.
        /// </summary>
        public visuelembase.ElementData baseElementData;
        public visuelembase.VisuElement2 baseElement69;
        public ElementPairState drawStyleParams;
        public ElementLook baseElement70;
        /// <summary>
        /// This is the visuelembase ElementHandle, not the cmpvisuhandler one held in
        /// handlerElementHandle above.
        /// </summary>
        public visuelembase.ElementHandle elementHandle;
        /// <summary>
        /// ElementState here and ElementState4 in visualElementBaseIz further down are different
        /// types, each built once.
        /// </summary>
        public ElementState elementState;
        public ElementStyle elementStyle;
        public FontSettings baseElement71;
        /// <summary>
        /// displayRequest is typed ElementLayer. Go by that type when passing it on.
        /// </summary>
        public ElementLayer displayRequest;
        public Ek baseElement72;
        public GradientData baseElement73;
        public El baseElement74;
        public PositionedElement positionedElement;
        /// <summary>
        /// slotTable is typed ChildSlots and is built with the context like the other helpers.
        /// </summary>
        public ChildSlots slotTable;
        public CornerSet cornerSet;
        /// <summary>
        /// IntPoint and Point2D here, ShortPoint in baseElement78 and VisuPoint in pointValue are
        /// four separate point types. Each is stored once, so pick the field by the type a caller
        /// needs.
        /// </summary>
        public IntPoint intPoint;
        public Point2D point2D;
        /// <summary>
        /// valueRow is a PointList object. The segment types below, IntSegment and Segment, are
        /// likewise two separate types.
        /// </summary>
        public PointList valueRow;
        public PolygonData polygonData;
        public IndexRange baseElement75;
        public Rect rect;
        public ElementCollection baseElement76;
        public IntSegment intSegment;
        public Segment segment;
        public VisuHandlerItem visuHandlerItem;
        public ElementState4 visualElementBaseIz;
        public ColorValue baseElement77;
        public ShortPoint baseElement78;
        public StyleSet baseElement79;
        /// <summary>
        /// shortTriplet, shortPair and shortRange hold ScaleState, PlayState and GridPosition
        /// objects. They are not numeric values, and each one is created in the constructor.
        /// </summary>
        public ScaleState shortTriplet;
        public PlayState shortPair;
        public GridPosition shortRange;
        public Offsets baseElement80;
        /// <summary>
        /// charBufferPair is a TextBuffer, textStruct a TextStyle, displayParams a SysTimeDate and
        /// shortArrayHolder a SampleBuffer. All four are objects created with the context.
        /// </summary>
        public TextBuffer charBufferPair;
        public TextStyle textStruct;
        public SysTimeDate displayParams;
        public SampleBuffer shortArrayHolder;
        /// <summary>
        /// The constructor does not assign this array, so it stays null until other code sets it.
        /// Code reading it must check for null first.
        /// </summary>
        public char[] characters;
        /// <summary>
        /// Builds every element and helper with the same context and leaves every service reference
        /// null. The context itself is not stored, which is why Update has to be handed it again.
        /// Assignments follow declaration order. A field added above without a matching assignment
        /// here stays at its default of null, zero or false. If any element constructor throws, the
        /// exception leaves this constructor and no container is returned.
        /// </summary>
        public VisuElementContainer(IGlobalContext GlobalContext)
        {
            // The cast result is discarded. Its only effect is that a context of any other runtime
            // type fails with InvalidCastException here, before any element is built. The elements
            // themselves receive the uncast interface reference.
            var _ = (__GlobalContext)GlobalContext;
            // Each object below receives the same uncast GlobalContext. None is handed this
            // container or any of the other objects built here.
            elementRenderState = new TextVariableElement(GlobalContext);
            baseElement01 = new OnlineStringVariable(GlobalContext);
            baseElement02 = new EditboxElement(GlobalContext);
            cell = new visuelems.VisualElement(GlobalContext);
            inputElement01 = new ToggleVariableInput(GlobalContext);
            inputElement02 = new ToggleInputVariable(GlobalContext);
            baseElement03 = new OnlineVariableValue(GlobalContext);
            elementRenderState2 = new TextVariableElement(GlobalContext);
            baseElement01_2 = new OnlineStringVariable(GlobalContext);
            baseElement02_2 = new EditboxElement(GlobalContext);
            visuElement01 = new Job(GlobalContext);
            visuElement02 = new VisuElement(GlobalContext);
            inputElement01_2 = new ToggleVariableInput(GlobalContext);
            inputElement02_2 = new ToggleInputVariable(GlobalContext);
            elementRenderState3 = new TextVariableElement(GlobalContext);
            baseElement01_3 = new OnlineStringVariable(GlobalContext);
            baseElement02_3 = new EditboxElement(GlobalContext);
            visuElement03 = new visuelems.VisualElement2(GlobalContext);
            inputElement01_3 = new ToggleVariableInput(GlobalContext);
            inputElement02_3 = new ToggleInputVariable(GlobalContext);
            elementRenderState4 = new TextVariableElement(GlobalContext);
            baseElement01_4 = new OnlineStringVariable(GlobalContext);
            baseElement02_4 = new EditboxElement(GlobalContext);
            visuElement04 = new GroupElement(GlobalContext);
            inputElement01_4 = new ToggleVariableInput(GlobalContext);
            inputElement02_4 = new ToggleInputVariable(GlobalContext);
            elementRenderState5 = new TextVariableElement(GlobalContext);
            baseElement01_5 = new OnlineStringVariable(GlobalContext);
            baseElement02_5 = new EditboxElement(GlobalContext);
            visuElement05 = new visuelems.VisuElement2(GlobalContext);
            inputElement01_5 = new ToggleVariableInput(GlobalContext);
            inputElement02_5 = new ToggleInputVariable(GlobalContext);
            elementRenderState6 = new TextVariableElement(GlobalContext);
            baseElement01_6 = new OnlineStringVariable(GlobalContext);
            baseElement02_6 = new EditboxElement(GlobalContext);
            // elementData is created where a group's element would be, directly after the edit box
            // of its group.
            elementData = new visuelems.ElementData(GlobalContext);
            inputElement01_6 = new ToggleVariableInput(GlobalContext);
            inputElement02_6 = new ToggleInputVariable(GlobalContext);
            elementRenderState7 = new TextVariableElement(GlobalContext);
            baseElement01_7 = new OnlineStringVariable(GlobalContext);
            baseElement02_7 = new EditboxElement(GlobalContext);
            visuElement06 = new ImageElement(GlobalContext);
            baseElement03_2 = new OnlineVariableValue(GlobalContext);
            elementRenderState8 = new TextVariableElement(GlobalContext);
            baseElement01_8 = new OnlineStringVariable(GlobalContext);
            baseElement02_8 = new EditboxElement(GlobalContext);
            visuElement01_2 = new Job(GlobalContext);
            visuElement07 = new TabControlElement(GlobalContext);
            inputElement01_7 = new ToggleVariableInput(GlobalContext);
            inputElement02_7 = new ToggleInputVariable(GlobalContext);
            elementRenderState9 = new TextVariableElement(GlobalContext);
            baseElement01_9 = new OnlineStringVariable(GlobalContext);
            baseElement02_9 = new EditboxElement(GlobalContext);
            visuElement08 = new visuelems.LineElement(GlobalContext);
            inputElement01_8 = new ToggleVariableInput(GlobalContext);
            inputElement02_8 = new ToggleInputVariable(GlobalContext);
            elementRenderState10 = new TextVariableElement(GlobalContext);
            baseElement01_10 = new OnlineStringVariable(GlobalContext);
            baseElement02_10 = new EditboxElement(GlobalContext);
            visuElement09 = new GroupBoxElement(GlobalContext);
            inputElement01_9 = new ToggleVariableInput(GlobalContext);
            inputElement02_9 = new ToggleInputVariable(GlobalContext);
            baseElement04 = new RealVariable(GlobalContext);
            baseElement01_11 = new OnlineStringVariable(GlobalContext);
            baseElement02_11 = new EditboxElement(GlobalContext);
            meterElement01 = new MeterElement(GlobalContext);
            baseElement04_2 = new RealVariable(GlobalContext);
            baseElement01_12 = new OnlineStringVariable(GlobalContext);
            baseElement02_12 = new EditboxElement(GlobalContext);
            meterElement02 = new VisualMeter(GlobalContext);
            baseElement04_3 = new RealVariable(GlobalContext);
            baseElement01_13 = new OnlineStringVariable(GlobalContext);
            baseElement02_13 = new EditboxElement(GlobalContext);
            meterElement03 = new MeterElement4(GlobalContext);
            baseElement04_4 = new RealVariable(GlobalContext);
            baseElement01_14 = new OnlineStringVariable(GlobalContext);
            baseElement02_14 = new EditboxElement(GlobalContext);
            meterElement04 = new MeterElement8(GlobalContext);
            baseElement04_5 = new RealVariable(GlobalContext);
            baseElement01_15 = new OnlineStringVariable(GlobalContext);
            baseElement02_15 = new EditboxElement(GlobalContext);
            meterElement05 = new MeterVisual(GlobalContext);
            baseElement04_6 = new RealVariable(GlobalContext);
            baseElement01_16 = new OnlineStringVariable(GlobalContext);
            baseElement02_16 = new EditboxElement(GlobalContext);
            meterElement06 = new Meter360Element(GlobalContext);
            baseElement04_7 = new RealVariable(GlobalContext);
            baseElement01_17 = new OnlineStringVariable(GlobalContext);
            baseElement02_17 = new EditboxElement(GlobalContext);
            baseElement03_3 = new OnlineVariableValue(GlobalContext);
            meterElement07 = new PotentiometerElement(GlobalContext);
            baseElement04_8 = new RealVariable(GlobalContext);
            baseElement01_18 = new OnlineStringVariable(GlobalContext);
            baseElement02_18 = new EditboxElement(GlobalContext);
            baseElement03_4 = new OnlineVariableValue(GlobalContext);
            meterElement08 = new MeterElement10(GlobalContext);
            baseElement04_9 = new RealVariable(GlobalContext);
            baseElement01_19 = new OnlineStringVariable(GlobalContext);
            baseElement02_19 = new EditboxElement(GlobalContext);
            baseElement05 = new BaseElement05(GlobalContext);
            meterElement09 = new MeterElement11(GlobalContext);
            baseElement06 = new BoolVariable(GlobalContext);
            baseElement01_20 = new OnlineStringVariable(GlobalContext);
            baseElement02_20 = new EditboxElement(GlobalContext);
            // Each of the three VisualElement fields is built with its own namespace prefix,
            // matching the type it was declared with.
            specialControl01 = new visuelemsspecialcontrols.VisualElement(GlobalContext);
            baseElement06_2 = new BoolVariable(GlobalContext);
            baseElement01_21 = new OnlineStringVariable(GlobalContext);
            baseElement02_21 = new EditboxElement(GlobalContext);
            specialControl02 = new StatusControl(GlobalContext);
            baseElement06_3 = new BoolVariable(GlobalContext);
            baseElement01_22 = new OnlineStringVariable(GlobalContext);
            baseElement02_22 = new EditboxElement(GlobalContext);
            specialControl03 = new PushButton(GlobalContext);
            baseElement06_4 = new BoolVariable(GlobalContext);
            baseElement01_23 = new OnlineStringVariable(GlobalContext);
            baseElement02_23 = new EditboxElement(GlobalContext);
            specialControl04 = new PushSwitchElement(GlobalContext);
            baseElement06_5 = new BoolVariable(GlobalContext);
            baseElement01_24 = new OnlineStringVariable(GlobalContext);
            baseElement02_24 = new EditboxElement(GlobalContext);
            specialControl05 = new PushButton2(GlobalContext);
            baseElement06_6 = new BoolVariable(GlobalContext);
            baseElement01_25 = new OnlineStringVariable(GlobalContext);
            baseElement02_25 = new EditboxElement(GlobalContext);
            specialControl06 = new SpecialControlElement3(GlobalContext);
            baseElement06_7 = new BoolVariable(GlobalContext);
            baseElement01_26 = new OnlineStringVariable(GlobalContext);
            baseElement02_26 = new EditboxElement(GlobalContext);
            specialControl07 = new ArrowElement(GlobalContext);
            // baseElement06_8 has no string/edit-box pair built after it. The three special
            // controls that follow are created one after another.
            baseElement06_8 = new BoolVariable(GlobalContext);
            specialControl08 = new SpecialControl(GlobalContext);
            specialControl09 = new WaitingCube(GlobalContext);
            specialControl10 = new WaitingFlowerElement(GlobalContext);
            elementRenderState11 = new TextVariableElement(GlobalContext);
            winControl01 = new WinControl01(GlobalContext);
            winControl02 = new WinControl02(GlobalContext);
            baseElement07 = new BaseElement07(GlobalContext);
            baseElement03_5 = new OnlineVariableValue(GlobalContext);
            winControl03 = new TableVisualElement(GlobalContext);
            winControl04 = new WinControlElement2(GlobalContext);
            elementRenderState12 = new TextVariableElement(GlobalContext);
            baseElement01_27 = new OnlineStringVariable(GlobalContext);
            baseElement02_27 = new EditboxElement(GlobalContext);
            baseElement03_6 = new OnlineVariableValue(GlobalContext);
            baseElement06_9 = new BoolVariable(GlobalContext);
            winControl05 = new TextFieldElement(GlobalContext);
            inputElement01_10 = new ToggleVariableInput(GlobalContext);
            inputElement02_10 = new ToggleInputVariable(GlobalContext);
            baseElement06_10 = new BoolVariable(GlobalContext);
            winControl06 = new StyledVisualElement(GlobalContext);
            elementRenderState13 = new TextVariableElement(GlobalContext);
            baseElement01_28 = new OnlineStringVariable(GlobalContext);
            baseElement02_28 = new EditboxElement(GlobalContext);
            winControl07 = new TextElement(GlobalContext);
            baseElement03_7 = new OnlineVariableValue(GlobalContext);
            winControl08 = new BarGraphElement(GlobalContext);
            baseElement06_11 = new BoolVariable(GlobalContext);
            winControl09 = new RadioButtonGroup(GlobalContext);
            elementRenderState14 = new TextVariableElement(GlobalContext);
            baseElement01_29 = new OnlineStringVariable(GlobalContext);
            baseElement02_29 = new EditboxElement(GlobalContext);
            baseElement07_2 = new BaseElement07(GlobalContext);
            winControl10 = new ComboBoxIntegerElement(GlobalContext);
            baseElement03_8 = new OnlineVariableValue(GlobalContext);
            elementRenderState15 = new TextVariableElement(GlobalContext);
            baseElement04_10 = new RealVariable(GlobalContext);
            winControl11 = new SliderElement(GlobalContext);
            // SpinControl is created directly after the slider, with no helper built in between.
            winControl12 = new SpinControl(GlobalContext);
            inputElement01_11 = new ToggleVariableInput(GlobalContext);
            inputElement02_11 = new ToggleInputVariable(GlobalContext);
            elementRenderState16 = new TextVariableElement(GlobalContext);
            baseElement01_30 = new OnlineStringVariable(GlobalContext);
            baseElement02_30 = new EditboxElement(GlobalContext);
            winControl13 = new visuelemswincontrols.VisualElement(GlobalContext);
            inputElement01_12 = new ToggleVariableInput(GlobalContext);
            inputElement02_12 = new ToggleInputVariable(GlobalContext);
            elementRenderState17 = new TextVariableElement(GlobalContext);
            baseElement01_31 = new OnlineStringVariable(GlobalContext);
            baseElement02_31 = new EditboxElement(GlobalContext);
            baseElement07_3 = new BaseElement07(GlobalContext);
            winControl14 = new ComboBoxElement(GlobalContext);
            textEditorElement = new TextEditorElement(GlobalContext);
            // Two independent plot sets are built here, each with its own PlotCursor and Plot. The
            // second set starts at plotElement01_2.
            plotElement01 = new PlotCursor(GlobalContext);
            plotElement02 = new Plot(GlobalContext);
            traceElement01 = new PlotSeries(GlobalContext);
            singleYAxisScaler = new SingleYAxisScaler(GlobalContext);
            plotScaleOnlineHelper = new PlotScaleOnlineHelper(GlobalContext);
            baseElement08 = new BaseElement08(GlobalContext);
            traceElement02 = new TraceElement(GlobalContext);
            plotElement01_2 = new PlotCursor(GlobalContext);
            plotElement02_2 = new Plot(GlobalContext);
            traceElement03 = new PlotTraceData(GlobalContext);
            traceElement04 = new TraceAxisScaler(GlobalContext);
            plotElement03 = new VisuPlotAxis(GlobalContext);
            plotElement04 = new TrendTimeFormatter(GlobalContext);
            traceElement05 = new TraceOnlineHelper(GlobalContext);
            trendElement = new TrendElement(GlobalContext);
            traceElement06 = new TraceLegendElement(GlobalContext);
            elementRenderState18 = new TextVariableElement(GlobalContext);
            baseElement01_32 = new OnlineStringVariable(GlobalContext);
            baseElement02_32 = new EditboxElement(GlobalContext);
            baseElement06_12 = new BoolVariable(GlobalContext);
            nativeControlElement01 = new VisuNativeElement(GlobalContext);
            nativeControlElement02 = new WebBrowserElement(GlobalContext);
            elementRenderState19 = new TextVariableElement(GlobalContext);
            alarmElement01 = new AlarmElement01(GlobalContext);
            baseElement07_4 = new BaseElement07(GlobalContext);
            baseElement03_9 = new OnlineVariableValue(GlobalContext);
            baseElement06_13 = new BoolVariable(GlobalContext);
            alarmElement02 = new ColorVariableElement(GlobalContext);
            alarmElement03 = new AlarmTableElement(GlobalContext);
            elementRenderState20 = new TextVariableElement(GlobalContext);
            onlineVariableElement = new OnlineVariableElement(GlobalContext);
            baseElement07_5 = new BaseElement07(GlobalContext);
            alarmVisualElement = new AlarmVisualElement(GlobalContext);
            cameraDisplayElement = new CamDisplayerElement(GlobalContext);
            pathElement3D = new PathElement3D(GlobalContext);
            baseElement09 = new BaseElement09(GlobalContext);
            dateTimeElement01 = new DateTimeElement01(GlobalContext);
            dateTimeElement02 = new DateTimeElement02(GlobalContext);
            dateTimeElement03 = new DateTimeElement03(GlobalContext);
            dateTimeElement04 = new DateTimeElement04(GlobalContext);
            dateTimeElement05 = new DateTimeElement05(GlobalContext);
            boundVariableElement = new BoundVariableElement(GlobalContext);
            dateTimeElement06 = new DateTimeElement06(GlobalContext);
            baseElement10 = new BaseElement10(GlobalContext);
            xyChartElement = new XyChartElement(GlobalContext);
            shortValue1 = 0;
            baseElement11 = new BaseElement11(GlobalContext);
            baseElement01_33 = new OnlineStringVariable(GlobalContext);
            baseElement02_33 = new EditboxElement(GlobalContext);
            flag = false;
            // The handler rectangle and point come from cmpvisuhandler and are constructed with
            // the context like every element.
            handlerElementHandle = new cmpvisuhandler.VisuRectangle(GlobalContext);
            pointValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            elementEvent = new VisuEvent(GlobalContext);
            shortValue2 = 0;
            baseElement12 = new BaseElement12(GlobalContext);
            baseElement13 = new BaseElement13(GlobalContext);
            baseElement14 = new BaseElement14(GlobalContext);
            baseElement15 = new BaseElement15(GlobalContext);
            baseElement16 = new BaseElement16(GlobalContext);
            baseElement05_2 = new BaseElement05(GlobalContext);
            baseElement17 = new BaseElement17(GlobalContext);
            baseElement18 = new BaseElement18(GlobalContext);
            baseElement06_14 = new BoolVariable(GlobalContext);
            baseElement19 = new BaseElement19(GlobalContext);
            baseElement20 = new BaseElement20(GlobalContext);
            baseElement21 = new BaseElement21(GlobalContext);
            baseElement22 = new BaseElement22(GlobalContext);
            boundVariableElement2 = new BoundVariableElement(GlobalContext);
            valueElement = new ValueElement(GlobalContext);
            onlineValueElement = new OnlineValueElement(GlobalContext);
            baseElement23 = new BaseElement23(GlobalContext);
            baseElement24 = new BaseElement24(GlobalContext);
            baseElement25 = new BaseElement25(GlobalContext);
            appearance = new Appearance(GlobalContext);
            baseElement26 = new BaseElement26(GlobalContext);
            baseElement03_10 = new OnlineVariableValue(GlobalContext);
            baseElement07_6 = new BaseElement07(GlobalContext);
            valueElement2 = new ValueElement2(GlobalContext);
            baseElement27 = new BaseElement27(GlobalContext);
            baseElement28 = new BaseElement28(GlobalContext);
            baseElement29 = new BaseElement29(GlobalContext);
            baseElement30 = new BaseElement30(GlobalContext);
            baseElement31 = new BaseElement31(GlobalContext);
            baseElement08_2 = new BaseElement08(GlobalContext);
            baseElement32 = new BaseElement32(GlobalContext);
            cellTextVariable = new CellTextVariable(GlobalContext);
            elementRenderState21 = new TextVariableElement(GlobalContext);
            baseElement33 = new BaseElement33(GlobalContext);
            baseElement34 = new BaseElement34(GlobalContext);
            baseElement35 = new BaseElement35(GlobalContext);
            baseElement36 = new BaseElement36(GlobalContext);
            baseElement09_2 = new BaseElement09(GlobalContext);
            baseElement37 = new BaseElement37(GlobalContext);
            baseElement10_2 = new BaseElement10(GlobalContext);
            elementShadow = new ElementShadow(GlobalContext);
            baseElement38 = new BaseElement38(GlobalContext);
            baseElement39 = new BaseElement39(GlobalContext);
            baseElement40 = new BaseElement40(GlobalContext);
            baseElement41 = new BaseElement41(GlobalContext);
            baseElement42 = new BaseElement42(GlobalContext);
            baseElement04_11 = new RealVariable(GlobalContext);
            baseElement43 = new BaseElement43(GlobalContext);
            baseElement44 = new BaseElement44(GlobalContext);
            // This run zeroes shortValue3 through shortValue34 together with intValue1 to
            // intValue4 and longValue1 to longValue3, in declaration order.
            shortValue3 = 0;
            shortValue4 = 0;
            shortValue5 = 0;
            shortValue6 = 0;
            shortValue7 = 0;
            shortValue8 = 0;
            shortValue9 = 0;
            shortValue10 = 0;
            intValue1 = 0;
            shortValue11 = 0;
            shortValue12 = 0;
            shortValue13 = 0;
            shortValue14 = 0;
            intValue2 = 0;
            shortValue15 = 0;
            longValue1 = 0L;
            shortValue16 = 0;
            shortValue17 = 0;
            shortValue18 = 0;
            shortValue19 = 0;
            shortValue20 = 0;
            shortValue21 = 0;
            intValue3 = 0;
            intValue4 = 0;
            shortValue22 = 0;
            shortValue23 = 0;
            shortValue24 = 0;
            shortValue25 = 0;
            shortValue26 = 0;
            longValue2 = 0L;
            shortValue27 = 0;
            shortValue28 = 0;
            shortValue29 = 0;
            shortValue30 = 0;
            shortValue31 = 0;
            shortValue32 = 0;
            shortValue33 = 0;
            longValue3 = 0L;
            shortValue34 = 0;
            baseElement45 = new BaseElement45(GlobalContext);
            baseElement46 = new BaseElement46(GlobalContext);
            baseElement47 = new BaseElement47(GlobalContext);
            visualElementBaseIt = new VisualElementBaseIt(GlobalContext);
            baseElement48 = new BaseElement48(GlobalContext);
            baseElement49 = new BaseElement49(GlobalContext);
            baseElement50 = new BaseElement50(GlobalContext);
            baseElement51 = new BaseElement51(GlobalContext);
            baseElement52 = new BaseElement52(GlobalContext);
            commandBuffer = new RenderTarget(GlobalContext);
            elementBase = new visuelembase.ElementBase(GlobalContext);
            baseElement53 = new BaseElement53(GlobalContext);
            baseElement54 = new BaseElement54(GlobalContext);
            baseService01 = null;
            baseService02 = null;
            baseService03 = null;
            elementBinder = null;
            baseService04 = null;
            baseService05 = null;
            clientManager = null;
            clientManager2 = null;
            clientManager3 = null;
            clientManager4 = null;
            clientManager5 = null;
            clientManagerListener = null;
            baseService06 = null;
            baseService07 = null;
            additionalClientManager = null;
            baseService08 = null;
            complexElementCall = null;
            baseService09 = null;
            visualOwner = null;
            baseService10 = null;
            elementFilter = null;
            baseService11 = null;
            baseService12 = null;
            visuTraversal = null;
            baseService13 = null;
            baseService14 = null;
            baseService15 = null;
            baseService16 = null;
            dialogManagerBase = null;
            dialogManager = null;
            traversalCallback = null;
            dialogManagerSupportsCallingElement = null;
            baseService17 = null;
            baseService18 = null;
            baseService19 = null;
            elementPainter = null;
            advancedElementPainter = null;
            baseService20 = null;
            valueUpdater = null;
            embeddedVisualElement = null;
            frameController = null;
            frameManagerBase = null;
            moveHandler = null;
            baseService21 = null;
            baseService22 = null;
            baseService23 = null;
            clientUpdater = null;
            longProvider = null;
            commandRegistry = null;
            nameProvider = null;
            rangeChecker = null;
            baseService24 = null;
            baseService25 = null;
            eventSubscriber = null;
            drawingSession = null;
            elementCursor = null;
            baseService26 = null;
            baseService27 = null;
            baseService28 = null;
            baseService29 = null;
            elementArrayProvider = null;
            elementGroup = null;
            baseService30 = null;
            baseService31 = null;
            baseService32 = null;
            elementFilterService = null;
            elementBaseService = null;
            baseService33 = null;
            baseService34 = null;
            layoutHandler = null;
            elementManager = null;
            elementRefresher = null;
            baseService35 = null;
            baseService36 = null;
            baseService37 = null;
            baseService38 = null;
            variableOwner = null;
            variableUser = null;
            visualElementIec = null;
            visualElementIec2 = null;
            visualElementIec3 = null;
            visualElementBaseCrf = null;
            visualElementOfflineScaling = null;
            tickReceiver = null;
            tickListener = null;
            baseService39 = null;
            visualElementStatic = null;
            visualisation = null;
            intRangeValidator = null;
            baseService40 = null;
            visualisationDialog = null;
            visualizationStyle = null;
            visualisationSelector = null;
            baseService41 = null;
            visuManagerBase = null;
            tickSource = null;
            scheduler = null;
            baseService42 = null;
            baseService43 = null;
            baseService44 = null;
            baseService45 = null;
            baseService46 = null;
            visuTextTranslator = null;
            elementVisitor = null;
            // longValue4 is declared after the services, so its zero is set here rather than with
            // the other numeric fields.
            longValue4 = 0L;
            // Element creation resumes after the services. The last batch covers state, style,
            // geometry and text helpers, all built with the same context.
            baseElement55 = new BaseElement55(GlobalContext);
            baseElement56 = new BaseElement56(GlobalContext);
            baseElement57 = new BaseElement57(GlobalContext);
            animationState = new AnimationState(GlobalContext);
            baseElement58 = new BaseElement58(GlobalContext);
            baseElement59 = new BaseElement59(GlobalContext);
            baseElement60 = new BaseElement60(GlobalContext);
            elementInfoBlock = new ElementInfo(GlobalContext);
            // elementIndex is built from VisualElementState, so it holds an object rather than a
            // numeric index.
            elementIndex = new VisualElementState(GlobalContext);
            baseElement61 = new BaseElement61(GlobalContext);
            baseElement62 = new BaseElement62(GlobalContext);
            baseElement63 = new BaseElement63(GlobalContext);
            baseElement64 = new BaseElement64(GlobalContext);
            baseElement65 = new BaseElement65(GlobalContext);
            clientData2 = new ClientData2(GlobalContext);
            baseElement66 = new VisuClientTagData(GlobalContext);
            colorParams = new FilledColorScheme(GlobalContext);
            baseElement67 = new OutlinedColorScheme(GlobalContext);
            baseElement68 = new TextHolder(GlobalContext);
            // This builds the visuelembase ElementData. elementData was built much earlier from
            // the visuelems type.
            baseElementData = new visuelembase.ElementData(GlobalContext);
            baseElement69 = new visuelembase.VisuElement2(GlobalContext);
            drawStyleParams = new ElementPairState(GlobalContext);
            baseElement70 = new ElementLook(GlobalContext);
            // This builds the visuelembase ElementHandle. handlerElementHandle was built earlier
            // as a cmpvisuhandler VisuRectangle.
            elementHandle = new visuelembase.ElementHandle(GlobalContext);
            elementState = new ElementState(GlobalContext);
            elementStyle = new ElementStyle(GlobalContext);
            baseElement71 = new FontSettings(GlobalContext);
            displayRequest = new ElementLayer(GlobalContext);
            baseElement72 = new Ek(GlobalContext);
            baseElement73 = new GradientData(GlobalContext);
            baseElement74 = new El(GlobalContext);
            positionedElement = new PositionedElement(GlobalContext);
            slotTable = new ChildSlots(GlobalContext);
            cornerSet = new CornerSet(GlobalContext);
            intPoint = new IntPoint(GlobalContext);
            point2D = new Point2D(GlobalContext);
            valueRow = new PointList(GlobalContext);
            polygonData = new PolygonData(GlobalContext);
            baseElement75 = new IndexRange(GlobalContext);
            rect = new Rect(GlobalContext);
            baseElement76 = new ElementCollection(GlobalContext);
            intSegment = new IntSegment(GlobalContext);
            segment = new Segment(GlobalContext);
            visuHandlerItem = new VisuHandlerItem(GlobalContext);
            // visualElementBaseIz is built from ElementState4, separately from the ElementState
            // held in elementState.
            visualElementBaseIz = new ElementState4(GlobalContext);
            baseElement77 = new ColorValue(GlobalContext);
            baseElement78 = new ShortPoint(GlobalContext);
            baseElement79 = new StyleSet(GlobalContext);
            // These three fields are built as ScaleState, PlayState and GridPosition objects, the
            // same way as every other helper.
            shortTriplet = new ScaleState(GlobalContext);
            shortPair = new PlayState(GlobalContext);
            shortRange = new GridPosition(GlobalContext);
            baseElement80 = new Offsets(GlobalContext);
            charBufferPair = new TextBuffer(GlobalContext);
            textStruct = new TextStyle(GlobalContext);
            displayParams = new SysTimeDate(GlobalContext);
            // SampleBuffer is the last object created. characters, declared after it, gets no
            // assignment here.
            shortArrayHolder = new SampleBuffer(GlobalContext);
        }
        /// <summary>
        /// Refreshes the shared element base reached through the context. No field of this
        /// container is read or written, so the objects created in the constructor are untouched
        /// here. The context must again be a __GlobalContext, since it is cast before use.
        /// </summary>
        public void Update(IGlobalContext GlobalContext)
        {
            // Unlike in the constructor, the cast result is used here. A context of another type
            // throws InvalidCastException, and a null context throws NullReferenceException at the
            // member access below.
            var context = (__GlobalContext)GlobalContext;
            // Fpc.alb runs first and dcx second, both on the same Visuelembase and both given the
            // original context reference. Every update runs them in this order, and nothing from
            // either call is kept.
            context.Visuelembase.Fpc.alb(GlobalContext);
            // Because the constructor keeps no context, each Update acts on the Visuelembase of
            // whatever context it is given. A different context object on a later call means a
            // different target, not the one seen at construction.
            context.Visuelembase.dcx(GlobalContext);
        }
    }
#pragma warning restore 1591
} // namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
