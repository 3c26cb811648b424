/*
 * Builds a fixed set of named text values, one public __IecString field per name, such as
 * FontStandard holding "Font-Standard" and TooltipFillColor holding "Tooltip-Fill-Color". The
 * field initializers leave every field null. The constructor then gives each field a new
 * __IecString built from a string literal, so the values exist only once an instance has been
 * constructed. __Init takes the same global context type as the constructor and casts it to
 * __GlobalContext. Callers read the fields directly; nothing here changes them after construction.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
  /// <summary>
  /// Plain holder of named text objects with no behaviour of its own beyond construction and
  /// __Init. Its fields are public and not readonly, so outside code can read or replace any of
  /// them at any time. Each instance builds its own objects in the constructor, so two StyleKeys
  /// instances never share the __IecString objects created here. Replacing a field on one instance
  /// leaves the other instances unchanged.
  /// </summary>
  public class StyleKeys {
    /// <summary>
    /// Every field starts as null through its initializer and keeps that value only until the
    /// constructor body runs. C# runs field initializers before the constructor body, so the null
    /// here is overwritten before construction finishes. The one case where a reader could see null
    /// is a field that outside code has set back to null after construction.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontStandard = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontHeading = null;
    /// <summary>
    /// The Font group runs from FontStandard to FontDefaultBrightColor. Its literals start with
    /// "Font-", while most later groups start with "Element-". As the constructor shows, each field
    /// name is its literal with the hyphens removed, for example "Font-Default-Color" becomes
    /// FontDefaultColor. The "Alt" fields break this pattern because "Alt" does not appear in their
    /// literals.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultBrightColor = null;
    /// <summary>
    /// The fields from ElementBackgroundColor to ElementControlDarkColor take literals of the form
    /// "Element-&lt;part&gt;-&lt;part&gt;". Some of these have three parts, such as
    /// "Element-Frame-Color". Others have four, such as "Element-Selection-Background-Color". The
    /// number of hyphen-separated parts varies within the group, so code that splits these texts
    /// must not assume a fixed count.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementFillColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementGroupBoxFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSelectionBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSelectionFontColor = null;
    /// <summary>
    /// ElementTableColumnHeaderColor, ElementTableGridColor, ElementTableRowsFirstColor and
    /// ElementTableRowsSecondColor each have a partner field later in the class whose name ends in
    /// "Alt". Each partner is built from the very same literal. The pairs hold equal text but
    /// separate objects, so reassigning one field of a pair does not change the other.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableColumnHeaderColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableGridColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsFirstColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsSecondColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlHighlightColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlBrightColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlDarkColor = null;
    /// <summary>
    /// FontDefaultBrightColorAlt is built from "Font-Default-BrightColor", the same literal as
    /// FontDefaultBrightColor. The two fields therefore carry identical text in distinct
    /// __IecString instances. Code that compares the two fields by reference will see them as
    /// different, even though their contents match.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultBrightColorAlt = null;
    /// <summary>
    /// ElementButtonPressedColor uses "Element-Button-PressedColor". ElementButtonPressedColorAlt
    /// further down is built from that same literal.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderScaleColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementAlarmFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementAlarmFillColor = null;
    /// <summary>
    /// The Progressbar fields are the only ones in the early groups whose literals do not begin
    /// with either "Font-" or "Element-". They start with "Progressbar-" directly, so any
    /// prefix-based grouping of these texts has to list that prefix separately.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarFrameColor = null;
    /// <summary>
    /// The ComboBoxInteger fields pair a list of colors with font entries.
    /// ElementComboBoxIntegerFont and ElementComboBoxIntegerSelectionFont sit beside the color
    /// fields but their literals end in "-Font" rather than "-Color". A caller that assumes every
    /// literal here ends in "Color" would mishandle these two.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerBoxColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerListFirstColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerListSecondColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerFont = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionFont = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerFontColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionFontColor = null;
    /// <summary>
    /// These four "Alt" table fields repeat the literals of ElementTableColumnHeaderColor,
    /// ElementTableGridColor, ElementTableRowsFirstColor and ElementTableRowsSecondColor. They are
    /// declared in a different order from their partners: ColumnHeader, RowsFirst, RowsSecond,
    /// Grid.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableColumnHeaderColorAlt = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsFirstColorAlt = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsSecondColorAlt = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableGridColorAlt = null;
    /// <summary>
    /// The ComboArray group mirrors the ComboBoxInteger group with "ComboArray" in place of
    /// "ComboBoxInteger". It adds ElementComboArrayGridColor, which has no ComboBoxInteger
    /// counterpart among these fields. ElementComboArraySelectionColor is repeated later as
    /// ElementComboArraySelectionColorAlt with the same literal.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayBoxColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayListFirstColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayListSecondColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayGridColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayFont = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionFont = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayFontColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionFontColor = null;
    /// <summary>
    /// ElementButtonPressedColorAlt has the same literal as ElementButtonPressedColor.
    /// ElementButtonPressedFontColor, declared next, has a different literal,
    /// "Element-Button-PressedFontColor".
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColorAlt = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedFontColor = null;
    /// <summary>
    /// From here to ElementSliderBrightColor the literals mostly join words without hyphens in the
    /// final part, for example "Element-Control-ArrowColorPressedDark". These texts have exactly
    /// three hyphen-separated parts even where the field name is long.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorBright = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorPressedDark = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorPressed = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorDark = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonColorBright = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColorBright = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonBackgroundFillColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBackgroundFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBarColorBright = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBarColorDark = null;
    /// <summary>
    /// The second run of Progressbar fields begins here. Like ProgressbarColor and
    /// ProgressbarFrameColor, their literals start with "Progressbar-". The suffixes differ:
    /// "ColorDark", "BackgroundColor" and "BackgroundFrameColor".
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarColorDark = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarBackgroundFrameColor = null;
    /// <summary>
    /// The Bar background fields use four-part literals such as
    /// "Element-Bar-Background-MainAreaFillColor". This is one part more than the neighbouring
    /// Control and Slider fields.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundFillColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundMainAreaFillColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundMainAreaFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorPressed = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorPressedBright = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBrightColor = null;
    /// <summary>
    /// From TabControlHorizontalAlignment onward, many literals name alignments, borders, heights,
    /// offsets and sizes rather than colors. They still use the same hyphenated form. The text is
    /// passed as-is to __IecString, and nothing here converts it to a number or enum.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlHorizontalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlFrameBorder = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlTextFrameBorder = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlTabHeight = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTabControlSecondFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTabControlBrightColor = null;
    /// <summary>
    /// GroupBoxTextFrameBorder's literal "GroupBox-Text-Frame-Border" has no "Element-" prefix. The
    /// color field for the same control, ElementGroupBoxFrameColor, uses
    /// "Element-GroupBox-FrameColor". Texts for the same control can therefore differ in prefix.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GroupBoxTextFrameBorder = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonImageFrame = null;
    /// <summary>
    /// The four ButtonAbsolutTextOffset fields keep the spelling "Absolut" in both the field name
    /// and the literal, for example "Button-Absolut-TextOffset-Left". Code matching these texts
    /// must use that exact spelling.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetLeft = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetRight = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetTop = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetBottom = null;
    /// <summary>
    /// The alignment fields come in Horizontal/Vertical pairs for RadioButton, Checkbox,
    /// ComboBoxInteger and SpinControl. RadioButton adds Framesize and Rowheight. Checkbox adds
    /// only Framesize.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonHorizontalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonVerticalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonFramesize = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonRowheight = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxHorizontalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxVerticalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxFramesize = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerHorizontalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerVerticalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpinControlHorizontalAlignment = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpinControlVerticalAlignment = null;
    /// <summary>
    /// ScrollBarSize and FrameScrollStepPixels keep the hyphenated form: "ScrollBar-Size" and
    /// "Frame-ScrollStepPixels".
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ScrollBarSize = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FrameScrollStepPixels = null;
    /// <summary>
    /// Style is the shortest entry. Its literal is the single word "Style", with no hyphen and no
    /// prefix.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Style = null;
    /// <summary>
    /// RadioButtonUnchecked, RadioButtonChecked, CheckboxUnchecked and CheckboxChecked are the
    /// entries whose literals contain no hyphen at all, for example "RadioButtonChecked". Their
    /// text is identical to their field name, unlike most entries, where the field name drops the
    /// hyphens.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonUnchecked = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonChecked = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxUnchecked = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxChecked = null;
    /// <summary>
    /// The ComboBoxInteger sizing fields (ImageHeight, ImageWidth, ImageOffset, HeightRows,
    /// VisibleRows) use "ComboBoxInteger-" as a prefix without "Element-". This differs from the
    /// earlier ElementComboBoxInteger color fields.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageHeight = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageWidth = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageOffset = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerHeightRows = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerVisibleRows = null;
    /// <summary>
    /// ComboBoxIntegerGrayBackground is built from "ComboBoxInteger.GrayBackground". Its literal
    /// uses a dot where its neighbours use a hyphen, so code that looks up or compares this text
    /// must use the dot.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerGrayBackground = null;
    /// <summary>
    /// ElementComboArraySelectionColorAlt repeats the literal of ElementComboArraySelectionColor,
    /// "Element-ComboArray-Selection-Color", in a separate object.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionColorAlt = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayHeightBox = null;
    /// <summary>
    /// The DropDown and Text fields use "DropDown-", "Textfield-" and "Text-" prefixes.
    /// TextMarginHorizontal and TextMarginVertical form a pair in the same way as the alignment
    /// fields above.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DropDownButtonUseScrollbarSize = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DropDownSingleBoxColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextfieldShadow = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextMarginHorizontal = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextMarginVertical = null;
    /// <summary>
    /// The Bar, Meter, Potentiometer and Histogram entries name flags and design choices such as
    /// "Element-Bar-3DScale" and "Element-Bar-PaintBarWithGradient". Those texts are kept only as
    /// __IecString values here, and nothing in this class reads them as booleans.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarNoBackgroundImageOnDefault = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBar3DScale = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementMeterCommon3DScale = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementPotentiometerCommon3DScale = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarUseBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarPaintBarWithGradient = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementMeterCommonArrowDesign = null;
    /// <summary>
    /// The Histogram fields come in a FirstColor/SecondColor pair, like the Table rows and the
    /// ComboBoxInteger and ComboArray lists. A third entry, "Element-Histogram-Opaque-Background",
    /// has four parts.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramBackgroundFirstColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramBackgroundSecondColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramOpaqueBackground = null;
    /// <summary>
    /// The Clock fields use "Element-Clock-" and then either a group word (Hands, Lines,
    /// CenterPoint, Numerics, Positioning) or a direct name ("3DLines"). ElementClock3DLines is
    /// therefore three parts, while the others are four.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsHourHandColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsMinuteHandColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsSecondsHandColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockLinesColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockCenterPointColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockNumericsFontColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClock3DLines = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningLineMovement = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningNumericsMovement = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningHandSizeFactor = null;
    /// <summary>
    /// ElementRoundRectRadius and DialogModalBackgroundColor are single entries between the Clock
    /// group and the DateRangeSelector group. DialogModalBackgroundColor uses the "Dialog-" prefix,
    /// which no other field uses.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementRoundRectRadius = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DialogModalBackgroundColor = null;
    /// <summary>
    /// The DateRangeSelector group uses literals of the form
    /// "Element-DateRangeSelector-&lt;Name&gt;", where &lt;Name&gt; joins several words, for
    /// example "ScrollbarBackgroundFrameColorHighlighted". Variants come as base, Pressed, Disabled
    /// and Highlighted forms of the same name. Each is a separate field and a separate object.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorButtonColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowPressedColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowPressedFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowDisabledColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowDisabledFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobMarkerColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobMarkerPressedColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundColorHighlighted = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundFrameColorHighlighted = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeScaleColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeScaleFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScaleLabelColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorMajorTickMarkColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorMinorTickMarkColor = null;
    /// <summary>
    /// Among the TimeRangeBorder fields there is a FrameColor, a ColorHighlighted and a
    /// FrameColorHighlighted entry, but no plain "TimeRangeBorderColor" field. Code that builds
    /// these names by appending "Highlighted" to a base name would not find a plain counterpart for
    /// ColorHighlighted here.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderColorHighlighted = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderFrameColorHighlighted = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderKnobColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderLinesColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderKnobFrameColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorZoomOutRectangleColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorRubberRectangleColor = null;
    /// <summary>
    /// The TimeSelector fields follow the DateRangeSelector pattern with "Element-TimeSelector-" as
    /// prefix. There are four of them: ButtonColor, ButtonPressedColor, ButtonPressedFontColor and
    /// ButtonFrameColor.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonPressedColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonPressedFontColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonFrameColor = null;
    /// <summary>
    /// The Tooltip fields close the list with "Tooltip-" literals. TooltipBorderWidth's text
    /// "Tooltip-Border-Width" names a width, while its neighbours name a font or colors.
    /// </summary>
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFont = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFontColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipBorderColor = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipBorderWidth = null;
    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFillColor = null;
    /// <summary>
    /// Builds an instance by giving each field declared above a newly created __IecString from a
    /// string literal, in the same order as the declarations. Each call allocates a fresh set of
    /// objects, so instances do not share field values. The constructor body does not read
    /// GlobalContext. The text values come only from the literals, so the result is the same for
    /// any context passed in.
    /// </summary>
    public StyleKeys(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // Each assignment creates a new __IecString from its literal. What __IecString stores or how
      // it converts the text is decided in that type, not here. This class only fixes which
      // literal goes to which field. Changing a literal changes what every reader of that field
      // receives.
      FontStandard = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Standard");
      FontHeading = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Heading");
      FontDefaultColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-Color");
      FontDefaultBrightColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-BrightColor");
      ElementBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Background-Color");
      ElementControlColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-Color");
      ElementFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Frame-Color");
      ElementFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Fill-Color");
      ElementGroupBoxFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-GroupBox-FrameColor");
      ElementSelectionBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Selection-Background-Color");
      ElementSelectionFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Selection-Font-Color");
      ElementTableColumnHeaderColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-ColumnHeader-Color");
      ElementTableGridColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Grid-Color");
      ElementTableRowsFirstColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-FirstColor");
      ElementTableRowsSecondColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-SecondColor");
      ElementControlHighlightColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-HighlightColor");
      ElementControlBrightColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-BrightColor");
      ElementControlDarkColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-DarkColor");
      FontDefaultBrightColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-BrightColor");
      ElementButtonPressedColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColor");
      ElementSliderScaleColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-ScaleColor");
      ElementAlarmFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Alarm-Frame-Color");
      ElementAlarmFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Alarm-Fill-Color");
      ProgressbarColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-Color");
      ProgressbarFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-Frame-Color");
      ElementComboBoxIntegerBoxColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Box-Color");
      ElementComboBoxIntegerListFirstColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-List-FirstColor");
      ElementComboBoxIntegerListSecondColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-List-SecondColor");
      ElementComboBoxIntegerSelectionColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-Color");
      ElementComboBoxIntegerFont = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Font");
      ElementComboBoxIntegerSelectionFont = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-Font");
      ElementComboBoxIntegerFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-FontColor");
      ElementComboBoxIntegerSelectionFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-FontColor");
      ElementTableColumnHeaderColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-ColumnHeader-Color");
      ElementTableRowsFirstColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-FirstColor");
      ElementTableRowsSecondColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-SecondColor");
      ElementTableGridColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Grid-Color");
      ElementComboArrayBoxColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Box-Color");
      ElementComboArrayListFirstColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-List-FirstColor");
      ElementComboArrayListSecondColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-List-SecondColor");
      ElementComboArraySelectionColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Color");
      ElementComboArrayGridColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Grid-Color");
      ElementComboArrayFont = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Font");
      ElementComboArraySelectionFont = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Font");
      ElementComboArrayFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-FontColor");
      ElementComboArraySelectionFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-FontColor");
      // Same literal as ElementButtonPressedColor. The two fields hold separate objects with equal
      // text.
      ElementButtonPressedColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColor");
      ElementButtonPressedFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedFontColor");
      ElementControlColorBright = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorBright");
      ElementControlArrowColorPressedDark = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorPressedDark");
      ElementControlArrowColorPressed = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorPressed");
      ElementControlArrowColorDark = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorDark");
      ElementButtonColorBright = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-ColorBright");
      ElementButtonPressedColorBright = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColorBright");
      ElementButtonFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-FrameColor");
      ElementButtonBackgroundFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-BackgroundFillColor");
      ElementSliderBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BackgroundColor");
      ElementSliderBackgroundFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BackgroundFrameColor");
      ElementSliderBarColorBright = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BarColorBright");
      ElementSliderBarColorDark = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BarColorDark");
      ProgressbarColorDark = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-ColorDark");
      ProgressbarBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-BackgroundColor");
      ProgressbarBackgroundFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-BackgroundFrameColor");
      ElementBarBackgroundFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-FillColor");
      ElementBarBackgroundFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-FrameColor");
      ElementBarBackgroundMainAreaFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-MainAreaFillColor");
      ElementBarBackgroundMainAreaFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-MainAreaFrameColor");
      ElementControlArrowColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColor");
      ElementControlColorPressed = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorPressed");
      ElementControlColorPressedBright = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorPressedBright");
      ElementSliderBrightColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BrightColor");
      TabControlHorizontalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-HorizontalAlignment");
      TabControlFrameBorder = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-Frame-Border");
      TabControlTextFrameBorder = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-Text-Frame-Border");
      TabControlTabHeight = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-TabHeight");
      ElementTabControlSecondFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TabControl-SecondFrameColor");
      ElementTabControlBrightColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TabControl-BrightColor");
      GroupBoxTextFrameBorder = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("GroupBox-Text-Frame-Border");
      ButtonImageFrame = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Image-Frame");
      ButtonAbsolutTextOffsetLeft = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Left");
      ButtonAbsolutTextOffsetRight = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Right");
      ButtonAbsolutTextOffsetTop = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Top");
      ButtonAbsolutTextOffsetBottom = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Bottom");
      RadioButtonHorizontalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-HorizontalAlignment");
      RadioButtonVerticalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-VerticalAlignment");
      RadioButtonFramesize = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-Framesize");
      RadioButtonRowheight = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-Rowheight");
      CheckboxHorizontalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-HorizontalAlignment");
      CheckboxVerticalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-VerticalAlignment");
      CheckboxFramesize = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-Framesize");
      ComboBoxIntegerHorizontalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-HorizontalAlignment");
      ComboBoxIntegerVerticalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-VerticalAlignment");
      SpinControlHorizontalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("SpinControl-HorizontalAlignment");
      SpinControlVerticalAlignment = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("SpinControl-VerticalAlignment");
      ScrollBarSize = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ScrollBar-Size");
      FrameScrollStepPixels = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Frame-ScrollStepPixels");
      // The literal "Style" has no hyphen, so it cannot be split into a prefix and a name like
      // most other entries.
      Style = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Style");
      // These four literals are written without hyphens, so each equals its field name letter for
      // letter.
      RadioButtonUnchecked = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButtonUnchecked");
      RadioButtonChecked = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButtonChecked");
      CheckboxUnchecked = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("CheckboxUnchecked");
      CheckboxChecked = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("CheckboxChecked");
      ComboBoxIntegerImageHeight = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageHeight");
      ComboBoxIntegerImageWidth = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageWidth");
      ComboBoxIntegerImageOffset = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageOffset");
      ComboBoxIntegerHeightRows = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-HeightRows");
      ComboBoxIntegerVisibleRows = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-VisibleRows");
      // The dot in "ComboBoxInteger.GrayBackground" is part of the literal passed to __IecString.
      // Unlike its neighbours, this entry has no hyphen.
      ComboBoxIntegerGrayBackground = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger.GrayBackground");
      // Same literal as ElementComboArraySelectionColor.
      ElementComboArraySelectionColorAlt = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Color");
      ElementComboArrayHeightBox = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-HeightBox");
      DropDownButtonUseScrollbarSize = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DropDown-Button-UseScrollbarSize");
      DropDownSingleBoxColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DropDown-SingleBoxColor");
      TextfieldShadow = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Textfield-Shadow");
      TextMarginHorizontal = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Text-Margin-Horizontal");
      TextMarginVertical = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Text-Margin-Vertical");
      ElementBarNoBackgroundImageOnDefault = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-NoBackgroundImageOnDefault");
      ElementBar3DScale = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-3DScale");
      ElementMeterCommon3DScale = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Meter-Common-3DScale");
      ElementPotentiometerCommon3DScale = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Potentiometer-Common-3DScale");
      ElementBarUseBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-UseBackgroundColor");
      ElementBarPaintBarWithGradient = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-PaintBarWithGradient");
      ElementMeterCommonArrowDesign = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Meter-Common-ArrowDesign");
      ElementHistogramBackgroundFirstColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Background-FirstColor");
      ElementHistogramBackgroundSecondColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Background-SecondColor");
      ElementHistogramOpaqueBackground = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Opaque-Background");
      ElementClockHandsHourHandColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-HourHandColor");
      ElementClockHandsMinuteHandColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-MinuteHandColor");
      ElementClockHandsSecondsHandColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-SecondsHandColor");
      ElementClockLinesColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Lines-Color");
      ElementClockCenterPointColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-CenterPoint-Color");
      ElementClockNumericsFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Numerics-FontColor");
      ElementClock3DLines = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-3DLines");
      ElementClockPositioningLineMovement = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-LineMovement");
      ElementClockPositioningNumericsMovement = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-NumericsMovement");
      ElementClockPositioningHandSizeFactor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-HandSizeFactor");
      ElementRoundRectRadius = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-RoundRect-Radius");
      DialogModalBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Dialog-ModalBackgroundColor");
      ElementDateRangeSelectorButtonColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ButtonColor");
      ElementDateRangeSelectorArrowColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowColor");
      ElementDateRangeSelectorArrowFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowFrameColor");
      ElementDateRangeSelectorArrowPressedColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowPressedColor");
      ElementDateRangeSelectorArrowPressedFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowPressedFrameColor");
      ElementDateRangeSelectorArrowDisabledColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowDisabledColor");
      ElementDateRangeSelectorArrowDisabledFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowDisabledFrameColor");
      ElementDateRangeSelectorKnobColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobColor");
      ElementDateRangeSelectorKnobMarkerColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobMarkerColor");
      ElementDateRangeSelectorKnobMarkerPressedColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobMarkerPressedColor");
      ElementDateRangeSelectorScrollbarBackgroundColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundColor");
      ElementDateRangeSelectorScrollbarBackgroundColorHighlighted = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundColorHighlighted");
      ElementDateRangeSelectorScrollbarBackgroundFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundFrameColor");
      ElementDateRangeSelectorScrollbarBackgroundFrameColorHighlighted = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundFrameColorHighlighted");
      ElementDateRangeSelectorTimeScaleColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeScaleColor");
      ElementDateRangeSelectorTimeScaleFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeScaleFrameColor");
      ElementDateRangeSelectorScaleLabelColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScaleLabelColor");
      ElementDateRangeSelectorMajorTickMarkColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-MajorTickMarkColor");
      ElementDateRangeSelectorMinorTickMarkColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-MinorTickMarkColor");
      ElementDateRangeSelectorTimeRangeBorderFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderFrameColor");
      ElementDateRangeSelectorTimeRangeBorderColorHighlighted = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderColorHighlighted");
      ElementDateRangeSelectorTimeRangeBorderFrameColorHighlighted = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderFrameColorHighlighted");
      ElementDateRangeSelectorTimeRangeBorderKnobColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderKnobColor");
      ElementDateRangeSelectorTimeRangeBorderLinesColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderLinesColor");
      ElementDateRangeSelectorTimeRangeBorderKnobFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderKnobFrameColor");
      ElementDateRangeSelectorZoomOutRectangleColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ZoomOutRectangleColor");
      ElementDateRangeSelectorRubberRectangleColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-RubberRectangleColor");
      ElementTimeSelectorButtonColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonColor");
      ElementTimeSelectorButtonPressedColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonPressedColor");
      ElementTimeSelectorButtonPressedFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonPressedFontColor");
      ElementTimeSelectorButtonFrameColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonFrameColor");
      TooltipFont = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Font");
      TooltipFontColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Font-Color");
      TooltipBorderColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Border-Color");
      TooltipBorderWidth = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Border-Width");
      // Last field assigned. After this line the object is fully built. Callers that need a
      // GlobalContext-dependent step call __Init separately; the constructor does not call it.
      TooltipFillColor = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Fill-Color");
    }
    /// <summary>
    /// Separate step from the constructor that receives the global context again. Nothing in the
    /// constructor calls it, so callers decide whether and when it runs. It does not read or change
    /// any field of this class.
    /// </summary>
    public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // The explicit cast requires the passed context to be a __GlobalContext at run time. An
      // object of any other type implementing IGlobalContext makes this line throw
      // InvalidCastException.
      __GlobalContext f = (__GlobalContext)GlobalContext;
    }
  }
}
