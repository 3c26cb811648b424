/*
 * Gathers the style key texts that generated elements pass when they read colours, fonts, sizes,
 * alignments and images from the active style. One constructor pass fills every field. __Init is a
 * separate call that only casts the context, so a caller that never calls __Init still gets every
 * key. Most texts follow a hyphenated path such as Element-<kind>-<part>, but several break that
 * pattern, and a few Alt fields hold the same text as another field. No lookup happens here:
 * callers carry these strings on to whatever resolves them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
  /// <summary>
  /// Holds one style key text per field, for generated elements to look up their colour, font,
  /// alignment, size or image in the active style. Each field gets a new __IecString in the
  /// constructor, so two StyleKeys objects never share key instances. The key texts are literal and
  /// must match the style entries character for character, so renaming a field is harmless but
  /// editing a string changes which entry is found.
  /// </summary>
  public class StyleKeys {
    /// <summary>
    /// Every field starts as null and stays null until the constructor body runs. Code that reads
    /// these fields from a field initializer or a base constructor would see null rather than a
    /// key.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontStandard = null;
    /// <summary>
    /// Maps to "Font-Heading", and FontStandard above maps to "Font-Standard". The two fields after
    /// it name colours under the same Font- prefix. For most fields the key text is the field name
    /// with hyphens put back between its words, which is the quickest way to find a field's literal
    /// in the constructor.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontHeading = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultBrightColor = null;
    /// <summary>
    /// The general element colours put Color in its own segment, for example "Element-Frame-Color"
    /// and "Element-Fill-Color". A text with the same words in a different layout is a different
    /// key.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementFillColor = null;
    /// <summary>
    /// Maps to "Element-GroupBox-FrameColor", with FrameColor as one word. That differs from the
    /// general "Element-Frame-Color" layout two fields above, so the group box frame colour is a
    /// separate entry.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementGroupBoxFrameColor = null;
    /// <summary>
    /// Maps to "Element-Selection-Background-Color", and the next field to
    /// "Element-Selection-Font-Color". These texts differ from the combo box Selection-Color and
    /// Selection-FontColor keys further down, so the general selection entries and the combo box
    /// ones are looked up separately.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSelectionBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSelectionFontColor = null;
    /// <summary>
    /// The four table keys share the prefix "Element-Table-". The header and grid keys put Color in
    /// its own segment ("Element-Table-ColumnHeader-Color"), while the row keys join it as
    /// FirstColor and SecondColor ("Element-Table-Rows-FirstColor").
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableColumnHeaderColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableGridColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsFirstColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsSecondColor = null;
    /// <summary>
    /// Control shades map to "Element-Control-HighlightColor", "Element-Control-BrightColor" and
    /// "Element-Control-DarkColor", with the shade word before Color.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlHighlightColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlBrightColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlDarkColor = null;
    /// <summary>
    /// Set to the same key text as FontDefaultBrightColor, so both fields resolve to one style
    /// entry. Changing either string splits them into two separate lookups.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontDefaultBrightColorAlt = null;
    /// <summary>
    /// Maps to "Element-Button-PressedColor". The pressed state also has a bright variant,
    /// "Element-Button-PressedColorBright", which is a separate entry. The slider scale colour on
    /// the next field maps to "Element-Slider-ScaleColor".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderScaleColor = null;
    /// <summary>
    /// The alarm keys keep Frame and Fill as their own segments: "Element-Alarm-Frame-Color" and
    /// "Element-Alarm-Fill-Color".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementAlarmFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementAlarmFillColor = null;
    /// <summary>
    /// The progress bar keys have no Element- prefix and spell Progressbar with a lower-case b:
    /// "Progressbar-Color" and "Progressbar-Frame-Color". The later progress bar keys join their
    /// words into one segment, for example "Progressbar-BackgroundFrameColor".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarFrameColor = null;
    /// <summary>
    /// These eight keys for the integer combo box share the prefix "Element-ComboBoxInteger-". The
    /// box, list and selection colours end in -Color, -FirstColor or -SecondColor. The font colours
    /// are single words, "Element-ComboBoxInteger-FontColor" and
    /// "Element-ComboBoxInteger-Selection-FontColor". The layout and image keys for the same
    /// element further down drop the Element- prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerBoxColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerListFirstColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerListSecondColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerFont = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionFont = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerFontColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboBoxIntegerSelectionFontColor = null;
    /// <summary>
    /// Set to the same key text as ElementTableColumnHeaderColor. Three more Alt fields below also
    /// repeat the text of their non-Alt partners.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableColumnHeaderColorAlt = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsFirstColorAlt = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableRowsSecondColorAlt = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTableGridColorAlt = null;
    /// <summary>
    /// The ComboArray keys repeat the ComboBoxInteger colour and font set text for text, with
    /// ComboArray in its place. They add one grid colour, "Element-ComboArray-Grid-Color", which
    /// the integer combo box set lacks.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayBoxColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayListFirstColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayListSecondColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayGridColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayFont = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionFont = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayFontColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionFontColor = null;
    /// <summary>
    /// Set to the same key text as ElementButtonPressedColor.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColorAlt = null;
    /// <summary>
    /// Maps to "Element-Button-PressedFontColor". It is the only general button key that names a
    /// font colour. The pressed fill keys use PressedColor and PressedColorBright.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedFontColor = null;
    /// <summary>
    /// Maps to "Element-Control-ColorBright", with the words in the reverse order from
    /// "Element-Control-BrightColor" on ElementControlBrightColor. The two fields are therefore two
    /// separate entries despite their similar names.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorBright = null;
    /// <summary>
    /// The control arrow keys come in four forms, each joined into one segment after
    /// "Element-Control-": ArrowColor, ArrowColorDark, ArrowColorPressed and ArrowColorPressedDark.
    /// The plain ArrowColor field is declared further down.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorPressedDark = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorPressed = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColorDark = null;
    /// <summary>
    /// The button shades put Bright after Color: "Element-Button-ColorBright" and
    /// "Element-Button-PressedColorBright". The frame and background fill keys map to
    /// "Element-Button-FrameColor" and "Element-Button-BackgroundFillColor".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonColorBright = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonPressedColorBright = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementButtonBackgroundFillColor = null;
    /// <summary>
    /// The slider keys share "Element-Slider-" and join each part into one segment, for example
    /// "Element-Slider-BackgroundFrameColor" and "Element-Slider-BarColorDark".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBackgroundFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBarColorBright = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBarColorDark = null;
    /// <summary>
    /// Maps to "Progressbar-ColorDark". Like the two background keys after it, it has no Element-
    /// prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarColorDark = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ProgressbarBackgroundFrameColor = null;
    /// <summary>
    /// The bar element keys split into a Background segment and a part:
    /// "Element-Bar-Background-FillColor", "-FrameColor", "-MainAreaFillColor" and
    /// "-MainAreaFrameColor". Background and main area each get a fill and a frame colour.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundFillColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundMainAreaFillColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarBackgroundMainAreaFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlArrowColor = null;
    /// <summary>
    /// Maps to "Element-Control-ColorPressed", and the next field to
    /// "Element-Control-ColorPressedBright". These control keys write Pressed after Color, while
    /// the button keys write PressedColor, so the two naming orders must be kept as written.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorPressed = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementControlColorPressedBright = null;
    /// <summary>
    /// Maps to "Element-Slider-BrightColor". This is a different text from
    /// "Element-Slider-BarColorBright" on ElementSliderBarColorBright, so the two fields reach
    /// separate entries.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementSliderBrightColor = null;
    /// <summary>
    /// From here the keys name layout values (alignments, borders, heights, offsets) rather than
    /// colours, although they use the same string type.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlHorizontalAlignment = null;
    /// <summary>
    /// The tab control layout keys carry no Element- prefix ("TabControl-Frame-Border",
    /// "TabControl-Text-Frame-Border", "TabControl-TabHeight"). The two tab control colours after
    /// them do carry it, for example "Element-TabControl-SecondFrameColor".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlFrameBorder = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlTextFrameBorder = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TabControlTabHeight = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTabControlSecondFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTabControlBrightColor = null;
    /// <summary>
    /// Maps to "GroupBox-Text-Frame-Border", the same tail as the tab control text border key. The
    /// group box frame colour earlier uses the Element- prefix instead.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GroupBoxTextFrameBorder = null;
    /// <summary>
    /// Maps to "Button-Image-Frame". The four text offset keys that follow give one value per side,
    /// Left, Right, Top and Bottom, each under "Button-Absolut-TextOffset-".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonImageFrame = null;
    /// <summary>
    /// The key texts spell "Absolut", and lookups depend on that spelling as written.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetLeft = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetRight = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetTop = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ButtonAbsolutTextOffsetBottom = null;
    /// <summary>
    /// The radio button and checkbox layout keys write their second word in lower case:
    /// "RadioButton-Framesize", "RadioButton-Rowheight" and "Checkbox-Framesize". A style entry
    /// spelled FrameSize would not match them. The checkbox has no row height key here.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonHorizontalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonVerticalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonFramesize = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonRowheight = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxHorizontalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxVerticalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxFramesize = null;
    /// <summary>
    /// Alignment keys come as horizontal and vertical pairs for ComboBoxInteger and SpinControl,
    /// for example "SpinControl-VerticalAlignment". Radio button and checkbox also have pairs
    /// above, while TabControl has only a horizontal one.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerHorizontalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerVerticalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpinControlHorizontalAlignment = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpinControlVerticalAlignment = null;
    /// <summary>
    /// Maps to "ScrollBar-Size", with a capital B. ScrollbarStyleKeys and the drop-down key below
    /// write Scrollbar with a lower-case b, so texts that look alike are distinct keys.
    /// FrameScrollStepPixels maps to "Frame-ScrollStepPixels".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ScrollBarSize = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FrameScrollStepPixels = null;
    /// <summary>
    /// The key text is just "Style", with no element prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Style = null;
    /// <summary>
    /// These four key texts have no hyphen separators, unlike most keys in this list.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonUnchecked = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RadioButtonChecked = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxUnchecked = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CheckboxChecked = null;
    /// <summary>
    /// The integer combo box image and row keys (ImageHeight, ImageWidth, ImageOffset, HeightRows,
    /// VisibleRows) all take the form "ComboBoxInteger-&lt;Name&gt;", with no Element- prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageHeight = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageWidth = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerImageOffset = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerHeightRows = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerVisibleRows = null;
    /// <summary>
    /// Its key text uses a dot separator where the neighbouring ComboBoxInteger keys use hyphens,
    /// and lookups match that text exactly.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ComboBoxIntegerGrayBackground = null;
    /// <summary>
    /// Set to the same key text as ElementComboArraySelectionColor.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArraySelectionColorAlt = null;
    /// <summary>
    /// Maps to "Element-ComboArray-HeightBox". It is the only ComboArray key that names a size
    /// rather than a colour or font, and it keeps the Element- prefix that the ComboBoxInteger size
    /// keys lack.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementComboArrayHeightBox = null;
    /// <summary>
    /// The drop-down keys map to "DropDown-Button-UseScrollbarSize" and "DropDown-SingleBoxColor".
    /// The second is a colour key without the Element- prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DropDownButtonUseScrollbarSize = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DropDownSingleBoxColor = null;
    /// <summary>
    /// The text keys map to "Textfield-Shadow", "Text-Margin-Horizontal" and
    /// "Text-Margin-Vertical". The margins use three segments and the shadow uses two.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextfieldShadow = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextMarginHorizontal = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextMarginVertical = null;
    /// <summary>
    /// The bar option keys sit under "Element-Bar-", for example
    /// "Element-Bar-NoBackgroundImageOnDefault" and "Element-Bar-PaintBarWithGradient". The 3DScale
    /// key has counterparts for the meter and potentiometer, which add a Common segment
    /// ("Element-Meter-Common-3DScale").
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarNoBackgroundImageOnDefault = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBar3DScale = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementMeterCommon3DScale = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementPotentiometerCommon3DScale = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarUseBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementBarPaintBarWithGradient = null;
    /// <summary>
    /// Maps to "Element-Meter-Common-ArrowDesign" and shares the Common segment with the meter 3D
    /// scale key.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementMeterCommonArrowDesign = null;
    /// <summary>
    /// The histogram keys map to two background colours, "Element-Histogram-Background-FirstColor"
    /// and "-SecondColor", and to "Element-Histogram-Opaque-Background", in which Opaque and
    /// Background are separate segments.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramBackgroundFirstColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramBackgroundSecondColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementHistogramOpaqueBackground = null;
    /// <summary>
    /// The clock keys share "Element-Clock-" and fall into Hands, Lines, CenterPoint, Numerics and
    /// Positioning segments, for example "Element-Clock-Hands-HourHandColor" and
    /// "Element-Clock-Positioning-HandSizeFactor".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsHourHandColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsMinuteHandColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockHandsSecondsHandColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockLinesColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockCenterPointColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockNumericsFontColor = null;
    /// <summary>
    /// Maps to "Element-Clock-3DLines", which has no segment between Clock and its name, unlike the
    /// other clock keys.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClock3DLines = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningLineMovement = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningNumericsMovement = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementClockPositioningHandSizeFactor = null;
    /// <summary>
    /// Maps to "Element-RoundRect-Radius". The scrollbar knob radius in ScrollbarStyleKeys is a
    /// separate text, "Element-Scrollbar-Knob-RoundRectRadius".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementRoundRectRadius = null;
    /// <summary>
    /// Maps to "Dialog-ModalBackgroundColor", with no Element- prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DialogModalBackgroundColor = null;
    /// <summary>
    /// The date range selector keys all sit under "Element-DateRangeSelector-" and join each part
    /// into one segment, for example "Element-DateRangeSelector-ArrowPressedFrameColor". The arrow
    /// colours come in normal, pressed and disabled forms, each with a frame variant.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorButtonColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowPressedColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowPressedFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowDisabledColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorArrowDisabledFrameColor = null;
    /// <summary>
    /// The knob keys give a knob colour and a marker colour, and the marker colour also has a
    /// pressed form. The knob colour itself has no pressed form.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobMarkerColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorKnobMarkerPressedColor = null;
    /// <summary>
    /// The scrollbar background keys come in fill and frame forms, each with a Highlighted variant.
    /// That gives four texts: ScrollbarBackgroundColor, ScrollbarBackgroundColorHighlighted,
    /// ScrollbarBackgroundFrameColor and ScrollbarBackgroundFrameColorHighlighted.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundColorHighlighted = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScrollbarBackgroundFrameColorHighlighted = null;
    /// <summary>
    /// The time scale keys map to TimeScaleColor, TimeScaleFrameColor and ScaleLabelColor, with
    /// separate MajorTickMarkColor and MinorTickMarkColor texts, all under the date range selector
    /// prefix.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeScaleColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeScaleFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorScaleLabelColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorMajorTickMarkColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorMinorTickMarkColor = null;
    /// <summary>
    /// Among the TimeRangeBorder keys, only the frame colour has both a normal and a Highlighted
    /// form. The plain border colour appears only as
    /// "Element-DateRangeSelector-TimeRangeBorderColorHighlighted". Knob, knob frame and lines
    /// colours follow.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderFrameColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderColorHighlighted = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderFrameColorHighlighted = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderKnobColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderLinesColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorTimeRangeBorderKnobFrameColor = null;
    /// <summary>
    /// Two rectangle colours, ZoomOutRectangleColor and RubberRectangleColor, end the date range
    /// selector group.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorZoomOutRectangleColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementDateRangeSelectorRubberRectangleColor = null;
    /// <summary>
    /// The time selector button keys use one segment each: "Element-TimeSelector-ButtonColor",
    /// "-ButtonPressedColor", "-ButtonPressedFontColor" and "-ButtonFrameColor". They are separate
    /// texts from the general "Element-Button-" keys.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonPressedColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonPressedFontColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ElementTimeSelectorButtonFrameColor = null;
    /// <summary>
    /// The tooltip keys have no Element- prefix and follow Tooltip-&lt;part&gt;, for example
    /// "Tooltip-Font" and "Tooltip-Font-Color".
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFont = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFontColor = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipBorderColor = null;
    /// <summary>
    /// Maps to "Tooltip-Border-Width". It names a width rather than a colour, although it uses the
    /// same string type as the colour keys beside it.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipBorderWidth = null;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooltipFillColor = null;
    /// <summary>
    /// Assigns every key in declaration order. The order has no effect on the result, because each
    /// assignment is independent of the others. The GlobalContext argument is not read here.
    /// </summary>
    public StyleKeys(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      // Each key wraps a fixed literal. The text inside each literal is the contract with the
      // style definition and is not derived from the field name.
      FontStandard = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Standard");
      FontHeading = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Heading");
      FontDefaultColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-Color");
      FontDefaultBrightColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-BrightColor");
      ElementBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Background-Color");
      ElementControlColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-Color");
      ElementFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Frame-Color");
      ElementFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Fill-Color");
      ElementGroupBoxFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-GroupBox-FrameColor");
      ElementSelectionBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Selection-Background-Color");
      ElementSelectionFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Selection-Font-Color");
      ElementTableColumnHeaderColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-ColumnHeader-Color");
      ElementTableGridColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Grid-Color");
      ElementTableRowsFirstColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-FirstColor");
      ElementTableRowsSecondColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-SecondColor");
      ElementControlHighlightColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-HighlightColor");
      ElementControlBrightColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-BrightColor");
      ElementControlDarkColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-DarkColor");
      // This is the first of the repeated texts. It creates a second __IecString holding
      // "Font-Default-BrightColor" rather than reusing the one on FontDefaultBrightColor.
      FontDefaultBrightColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Font-Default-BrightColor");
      ElementButtonPressedColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColor");
      ElementSliderScaleColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-ScaleColor");
      ElementAlarmFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Alarm-Frame-Color");
      ElementAlarmFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Alarm-Fill-Color");
      ProgressbarColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-Color");
      ProgressbarFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-Frame-Color");
      ElementComboBoxIntegerBoxColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Box-Color");
      ElementComboBoxIntegerListFirstColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-List-FirstColor");
      ElementComboBoxIntegerListSecondColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-List-SecondColor");
      ElementComboBoxIntegerSelectionColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-Color");
      ElementComboBoxIntegerFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Font");
      ElementComboBoxIntegerSelectionFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-Font");
      ElementComboBoxIntegerFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-FontColor");
      ElementComboBoxIntegerSelectionFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboBoxInteger-Selection-FontColor");
      // These four Alt keys repeat the table key texts assigned a few lines above.
      ElementTableColumnHeaderColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-ColumnHeader-Color");
      ElementTableRowsFirstColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-FirstColor");
      ElementTableRowsSecondColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Rows-SecondColor");
      ElementTableGridColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Table-Grid-Color");
      ElementComboArrayBoxColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Box-Color");
      ElementComboArrayListFirstColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-List-FirstColor");
      ElementComboArrayListSecondColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-List-SecondColor");
      ElementComboArraySelectionColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Color");
      ElementComboArrayGridColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Grid-Color");
      ElementComboArrayFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Font");
      ElementComboArraySelectionFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Font");
      ElementComboArrayFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-FontColor");
      ElementComboArraySelectionFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-FontColor");
      // This repeats the key text "Element-Button-PressedColor" from ElementButtonPressedColor.
      ElementButtonPressedColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColor");
      ElementButtonPressedFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedFontColor");
      ElementControlColorBright = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorBright");
      ElementControlArrowColorPressedDark = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorPressedDark");
      ElementControlArrowColorPressed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorPressed");
      ElementControlArrowColorDark = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColorDark");
      ElementButtonColorBright = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-ColorBright");
      ElementButtonPressedColorBright = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-PressedColorBright");
      ElementButtonFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-FrameColor");
      ElementButtonBackgroundFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Button-BackgroundFillColor");
      ElementSliderBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BackgroundColor");
      ElementSliderBackgroundFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BackgroundFrameColor");
      ElementSliderBarColorBright = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BarColorBright");
      ElementSliderBarColorDark = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BarColorDark");
      ProgressbarColorDark = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-ColorDark");
      ProgressbarBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-BackgroundColor");
      ProgressbarBackgroundFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Progressbar-BackgroundFrameColor");
      ElementBarBackgroundFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-FillColor");
      ElementBarBackgroundFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-FrameColor");
      ElementBarBackgroundMainAreaFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-MainAreaFillColor");
      ElementBarBackgroundMainAreaFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-Background-MainAreaFrameColor");
      ElementControlArrowColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ArrowColor");
      ElementControlColorPressed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorPressed");
      ElementControlColorPressedBright = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Control-ColorPressedBright");
      ElementSliderBrightColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Slider-BrightColor");
      TabControlHorizontalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-HorizontalAlignment");
      TabControlFrameBorder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-Frame-Border");
      TabControlTextFrameBorder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-Text-Frame-Border");
      TabControlTabHeight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TabControl-TabHeight");
      ElementTabControlSecondFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TabControl-SecondFrameColor");
      ElementTabControlBrightColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TabControl-BrightColor");
      GroupBoxTextFrameBorder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("GroupBox-Text-Frame-Border");
      ButtonImageFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Image-Frame");
      ButtonAbsolutTextOffsetLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Left");
      ButtonAbsolutTextOffsetRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Right");
      ButtonAbsolutTextOffsetTop = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Top");
      ButtonAbsolutTextOffsetBottom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Button-Absolut-TextOffset-Bottom");
      RadioButtonHorizontalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-HorizontalAlignment");
      RadioButtonVerticalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-VerticalAlignment");
      RadioButtonFramesize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-Framesize");
      RadioButtonRowheight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButton-Rowheight");
      CheckboxHorizontalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-HorizontalAlignment");
      CheckboxVerticalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-VerticalAlignment");
      CheckboxFramesize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Checkbox-Framesize");
      ComboBoxIntegerHorizontalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-HorizontalAlignment");
      ComboBoxIntegerVerticalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-VerticalAlignment");
      SpinControlHorizontalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("SpinControl-HorizontalAlignment");
      SpinControlVerticalAlignment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("SpinControl-VerticalAlignment");
      ScrollBarSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ScrollBar-Size");
      FrameScrollStepPixels = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Frame-ScrollStepPixels");
      // This is a bare name without a category prefix, so a style entry named exactly "Style" is
      // what it matches.
      Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Style");
      RadioButtonUnchecked = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButtonUnchecked");
      RadioButtonChecked = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("RadioButtonChecked");
      CheckboxUnchecked = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("CheckboxUnchecked");
      CheckboxChecked = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("CheckboxChecked");
      ComboBoxIntegerImageHeight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageHeight");
      ComboBoxIntegerImageWidth = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageWidth");
      ComboBoxIntegerImageOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-ImageOffset");
      ComboBoxIntegerHeightRows = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-HeightRows");
      ComboBoxIntegerVisibleRows = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger-VisibleRows");
      // The dot in this literal is part of the key. Replacing it with a hyphen would make the
      // lookup target a different entry.
      ComboBoxIntegerGrayBackground = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("ComboBoxInteger.GrayBackground");
      // This repeats the key text already assigned to ElementComboArraySelectionColor.
      ElementComboArraySelectionColorAlt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-Selection-Color");
      ElementComboArrayHeightBox = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-ComboArray-HeightBox");
      DropDownButtonUseScrollbarSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DropDown-Button-UseScrollbarSize");
      DropDownSingleBoxColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("DropDown-SingleBoxColor");
      TextfieldShadow = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Textfield-Shadow");
      TextMarginHorizontal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Text-Margin-Horizontal");
      TextMarginVertical = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Text-Margin-Vertical");
      ElementBarNoBackgroundImageOnDefault = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-NoBackgroundImageOnDefault");
      ElementBar3DScale = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-3DScale");
      ElementMeterCommon3DScale = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Meter-Common-3DScale");
      ElementPotentiometerCommon3DScale = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Potentiometer-Common-3DScale");
      ElementBarUseBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-UseBackgroundColor");
      ElementBarPaintBarWithGradient = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Bar-PaintBarWithGradient");
      ElementMeterCommonArrowDesign = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Meter-Common-ArrowDesign");
      ElementHistogramBackgroundFirstColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Background-FirstColor");
      ElementHistogramBackgroundSecondColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Background-SecondColor");
      ElementHistogramOpaqueBackground = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Histogram-Opaque-Background");
      ElementClockHandsHourHandColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-HourHandColor");
      ElementClockHandsMinuteHandColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-MinuteHandColor");
      ElementClockHandsSecondsHandColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Hands-SecondsHandColor");
      ElementClockLinesColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Lines-Color");
      ElementClockCenterPointColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-CenterPoint-Color");
      ElementClockNumericsFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Numerics-FontColor");
      ElementClock3DLines = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-3DLines");
      ElementClockPositioningLineMovement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-LineMovement");
      ElementClockPositioningNumericsMovement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-NumericsMovement");
      ElementClockPositioningHandSizeFactor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-Clock-Positioning-HandSizeFactor");
      ElementRoundRectRadius = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-RoundRect-Radius");
      DialogModalBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Dialog-ModalBackgroundColor");
      ElementDateRangeSelectorButtonColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ButtonColor");
      ElementDateRangeSelectorArrowColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowColor");
      ElementDateRangeSelectorArrowFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowFrameColor");
      ElementDateRangeSelectorArrowPressedColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowPressedColor");
      ElementDateRangeSelectorArrowPressedFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowPressedFrameColor");
      ElementDateRangeSelectorArrowDisabledColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowDisabledColor");
      ElementDateRangeSelectorArrowDisabledFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ArrowDisabledFrameColor");
      ElementDateRangeSelectorKnobColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobColor");
      ElementDateRangeSelectorKnobMarkerColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobMarkerColor");
      ElementDateRangeSelectorKnobMarkerPressedColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-KnobMarkerPressedColor");
      ElementDateRangeSelectorScrollbarBackgroundColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundColor");
      ElementDateRangeSelectorScrollbarBackgroundColorHighlighted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundColorHighlighted");
      ElementDateRangeSelectorScrollbarBackgroundFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundFrameColor");
      ElementDateRangeSelectorScrollbarBackgroundFrameColorHighlighted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScrollbarBackgroundFrameColorHighlighted");
      ElementDateRangeSelectorTimeScaleColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeScaleColor");
      ElementDateRangeSelectorTimeScaleFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeScaleFrameColor");
      ElementDateRangeSelectorScaleLabelColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ScaleLabelColor");
      ElementDateRangeSelectorMajorTickMarkColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-MajorTickMarkColor");
      ElementDateRangeSelectorMinorTickMarkColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-MinorTickMarkColor");
      ElementDateRangeSelectorTimeRangeBorderFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderFrameColor");
      ElementDateRangeSelectorTimeRangeBorderColorHighlighted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderColorHighlighted");
      ElementDateRangeSelectorTimeRangeBorderFrameColorHighlighted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderFrameColorHighlighted");
      ElementDateRangeSelectorTimeRangeBorderKnobColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderKnobColor");
      ElementDateRangeSelectorTimeRangeBorderLinesColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderLinesColor");
      ElementDateRangeSelectorTimeRangeBorderKnobFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-TimeRangeBorderKnobFrameColor");
      ElementDateRangeSelectorZoomOutRectangleColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-ZoomOutRectangleColor");
      ElementDateRangeSelectorRubberRectangleColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-DateRangeSelector-RubberRectangleColor");
      ElementTimeSelectorButtonColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonColor");
      ElementTimeSelectorButtonPressedColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonPressedColor");
      ElementTimeSelectorButtonPressedFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonPressedFontColor");
      ElementTimeSelectorButtonFrameColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Element-TimeSelector-ButtonFrameColor");
      TooltipFont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Font");
      TooltipFontColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Font-Color");
      TooltipBorderColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Border-Color");
      TooltipBorderWidth = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Border-Width");
      TooltipFillColor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Tooltip-Fill-Color");
    }
    /// <summary>
    /// This is a separate setup step from the constructor, and it only casts the context. The
    /// explicit cast throws InvalidCastException when GlobalContext is not a __GlobalContext, so
    /// only that concrete context type can be passed in. A null argument passes the cast, because a
    /// reference cast of null yields null.
    /// </summary>
    public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext f = (__GlobalContext)GlobalContext;
    }
  }
}
