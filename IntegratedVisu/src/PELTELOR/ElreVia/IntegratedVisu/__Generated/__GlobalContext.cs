/*
 * Declares shared, read-only IEC string constants on the global context class: calendar words, IEC
 * date and time format patterns, style and alignment keywords, element color keys, alarm-table
 * state and column names, and diagnostic message texts. Each field wraps one C# string literal in
 * an __IecString when the type is first initialized, and every reader reaches that same object
 * through the class name rather than through an instance. No initializer refers to another field,
 * so their textual order carries no dependency and a field can be moved without changing any
 * value. The class is typed against twenty interfaces from the converted-code, visualization,
 * trace and alarm-table namespaces.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	
	public partial class __GlobalContext : PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3 {
		/// <summary>
		/// The (System.String) cast on each literal fixes the argument type as System.String, so
		/// every field below is built through the same string-taking __IecString constructor.
		/// Because the fields are static readonly, the reference cannot be reassigned after type
		/// initialization, and changing a literal changes the text every caller sees.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "");
		/// <summary>
		/// A single-character text. Every format pattern further down also begins with this
		/// character, followed by a type letter and a bracketed pattern, as in "%t[...]".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PercentSign = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%");
		/// <summary>
		/// No LongMonthMay field exists between LongMonthApril and LongMonthJune, so this field is
		/// the only one whose text is exactly "May". The short-month field for May does not hold
		/// "May", so the two fields compare unequal.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MonthNameMay = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "May");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FontArial = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Arial");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FrameNotFoundMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "__FrameNotFound");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString InvalidIndexMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "__InvalidIndex");
		/// <summary>
		/// The long month names hold the full English word for eleven months, January through
		/// December without May. Each text starts with a capital letter followed by lower-case
		/// letters, the same casing as the short names.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthJanuary = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "January");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthFebruary = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "February");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthMarch = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "March");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthApril = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "April");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthJune = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "June");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthJuly = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "July");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthAugust = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "August");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthSeptember = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "September");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthOctober = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "October");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthNovember = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "November");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongMonthDecember = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "December");
		/// <summary>
		/// Seven three-letter weekday names from Monday to Sunday, in that order. The list starts
		/// the week on Monday, and each text is the first three letters of the matching long name,
		/// e.g. "Wed" from "Wednesday".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDayMon = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Mon");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDayTue = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Tue");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDayWed = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Wed");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDayThu = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Thu");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDayFri = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Fri");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDaySat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Sat");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortDaySun = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Sun");
		/// <summary>
		/// Seven full weekday names, declared in the same Monday-first order as the short names
		/// above. Each is the capitalized English word with no trailing space.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDayMonday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Monday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDayTuesday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Tuesday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDayWednesday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Wednesday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDayThursday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Thursday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDayFriday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Friday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDaySaturday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Saturday");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDaySunday = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Sunday");
		/// <summary>
		/// Eleven of the twelve short month names are the first three letters of the month, e.g.
		/// "Sep" from "September". May is the exception, covered on its own line.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthJan = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Jan");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthFeb = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Feb");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthMar = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Mar");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthApr = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Apr");
		/// <summary>
		/// Unlike its neighbours this text is eleven characters long, not three. A lookup that
		/// expects three letters or compares against "May" will not match it.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthMay = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "May_3Letter");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthJun = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Jun");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthJul = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Jul");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthAug = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Aug");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthSep = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Sep");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthOct = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Oct");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthNov = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Nov");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ShortMonthDec = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Dec");
		/// <summary>
		/// Single-digit texts "0" and "1". The numeral "8" is declared apart from these, near the
		/// end of the list.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ZeroText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "0");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString OneText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "1");
		/// <summary>
		/// A style name in upper case with an underscore. The other style keyword, "CLASSIC",
		/// follows with the other upper-case keywords further down.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString StyleXpName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "STYLE1_XP");
		/// <summary>
		/// The duration pattern puts T# after the opening bracket, followed by unit fields. In a
		/// regular C# literal \' is just a single quote, so the stored text reads
		/// d'd'H'h'm'm's's'ms'ms', with each unit letter wrapped in quotes after its field.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DurationFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[T#d\'d\'H\'h\'m\'m\'s\'s\'ms\'ms\']");
		/// <summary>
		/// The time-of-day pattern uses TOD# and H:m:s.ms. The long variant declared next differs
		/// only in its prefix and in the extra "usns" after "ms".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TimeOfDayFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[TOD#H:m:s.ms]");
		/// <summary>The long time-of-day pattern (LTOD/LDATE/LDT edit boxes), as the other copy's context declares it.</summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongTimeOfDayFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[LTOD#H:m:s.msusns]");
		/// <summary>
		/// The date pattern D#yyyy-MM-dd puts a four-digit year first, then month and day,
		/// separated by hyphens. The long variant below differs only in its LD# prefix.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DateFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[D#yyyy-MM-dd]");
		/// <summary>The long date pattern (LTOD/LDATE/LDT edit boxes), as the other copy's context declares it.</summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDateFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[LD#yyyy-MM-dd]");
		/// <summary>
		/// The date-and-time pattern joins the date part yyyy-MM-dd and the time part H:m:s.ms with
		/// a hyphen, reusing the field order of DateFormat and TimeOfDayFormat. The long variant
		/// below adds "usns" after "ms".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DateTimeFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[DT#yyyy-MM-dd-H:m:s.ms]");
		/// <summary>The long date-and-time pattern (LTOD/LDATE/LDT edit boxes), as the other copy's context declares it.</summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongDateTimeFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[LDT#yyyy-MM-dd-H:m:s.msusns]");
		/// <summary>
		/// After the \' escapes are resolved, the prefix reads LTI'M'E, with M between single
		/// quotes, the same quoting used around the unit letters. It then lists the same units as
		/// DurationFormat, from d to ms, and goes on with 'us' and 'ns' fields.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LongTimeFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%t[LTI\'M\'E#d\'d\'H\'h\'m\'m\'s\'s\'ms\'ms\'us\'us\'ns\'ns\']");
		/// <summary>
		/// Upper-case boolean texts "FALSE" and "TRUE". They are separate objects from ZeroText and
		/// OneText, so comparing one of these with a numeral never matches.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FalseText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "FALSE");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TrueText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "TRUE");
		/// <summary>
		/// Upper-case alignment and style keywords. "LEFT" is declared here, while "HCENTER" and
		/// "VCENTER" follow further down as separate fields, with no RIGHT, TOP or BOTTOM
		/// counterpart in this list.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LeftAlignment = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "LEFT");
		/// <summary>
		/// Three dash texts exist: this one-character "-", TripleDashText with five characters
		/// (three dashes with a space between each pair), and SpacedDashText, three characters with
		/// a space on each side of the dash.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DashText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "-");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ClassicStyleName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "CLASSIC");
		/// <summary>
		/// Four color keys share the shape "Element-&lt;name&gt;-TransparentColor" and differ only
		/// in the middle segment: Meter, Potentiometer, Switch and Lamp. Renaming one changes only
		/// that key text.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MeterTransparentColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Meter-TransparentColor");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PotentiometerTransparentColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Potentiometer-TransparentColor");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SwitchTransparentColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Switch-TransparentColor");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LampTransparentColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Lamp-TransparentColor");
		/// <summary>
		/// Six characters: the word INDEX followed by a closing square bracket, with no opening
		/// bracket in the text.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString IndexClosingBracket = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "INDEX]");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DeepenedStyle = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "DEEPENED");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString HorizontalCenter = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "HCENTER");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString VerticalCenter = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "VCENTER");
		/// <summary>
		/// The text begins with a dot. Appended to another name it gives a dotted form, e.g. "Lib"
		/// followed by this text gives "Lib.NoTextlistInLibrary".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NoTextlistInLibraryMarker = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) ".NoTextlistInLibrary");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TripleDashText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "- - -");
		/// <summary>
		/// A printf-style string placeholder. TooManyPlaceholdersMessage, further down, is a
		/// separate message text about placeholders.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString StringFormat = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "%s");
		/// <summary>
		/// Lower-case, unlike the upper-case keywords around it, so a case-sensitive comparison
		/// against "OVERFLOW" does not match.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString OverflowText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "overflow");
		/// <summary>
		/// Background color keys for two element kinds, each with a FirstColor and a SecondColor
		/// entry: Trace here, and Trend declared after the database messages. All four follow
		/// "Element-&lt;name&gt;-Background-&lt;First|Second&gt;Color".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TraceBackgroundSecondColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Trace-Background-SecondColor");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TraceBackgroundFirstColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Trace-Background-FirstColor");
		/// <summary>
		/// Three database messages that each begin with "Fatal error: " and end with an exclamation
		/// mark. The disk I/O message that follows has neither feature.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DbNotDatabaseError = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Fatal error: Not a database file!");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DbCorruptError = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Fatal error: Corrupt database file!");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DbOpenError = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Fatal error: Cannot open database file!");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DiskIoErrorMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Some kind of disk I/O error occurred. Check disk space.");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TrendBackgroundSecondColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Trend-Background-SecondColor");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TrendBackgroundFirstColorElement = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Element-Trend-Background-FirstColor");
		/// <summary>
		/// Three characters: a single quote, a colon and a space. The \' escape in the literal
		/// stores a plain single quote.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString QuoteColonSeparator = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "\': ");
		/// <summary>
		/// Three command names share one dotted prefix and differ only in their last segment:
		/// Navigate, GoBack and GoForward. A change to the prefix has to be made in all three
		/// fields to keep them consistent.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString WebbrowserNavigateCommand = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "PELTELOR.NativeControls.Webbrowser.Navigate");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString WebbrowserGoBackCommand = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "PELTELOR.NativeControls.Webbrowser.GoBack");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString WebbrowserGoForwardCommand = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "PELTELOR.NativeControls.Webbrowser.GoForward");
		/// <summary>
		/// Five alarm state names in PascalCase with no spaces: Normal, Active, ActiveAcknowledged,
		/// WaitingForConfirmation and Pending. "Active" is a prefix of "ActiveAcknowledged", so a
		/// prefix test rather than an equality test would not tell them apart.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NormalState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Normal");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ActiveState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Active");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ActiveAcknowledgedState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ActiveAcknowledged");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString WaitingForConfirmationState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "WaitingForConfirmation");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PendingState = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Pending");
		/// <summary>
		/// Two-letter upper-case day-half markers. Neither of them appears in any of the %t
		/// patterns above, which use H for the hour.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MorningMarker = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "AM");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AfternoonMarker = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "PM");
		/// <summary>
		/// Twelve column names, each starting with "Col". Four of them start with "ColTimestamp":
		/// the plain name and the Active, Inactive and Acknowledge variants. A test on
		/// "ColTimestamp" as a prefix therefore matches four names, while an equality test matches
		/// one.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnBitmapName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColBitmap");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnTimestampName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColTimestamp");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnTimestampActiveName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColTimestampActive");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnTimestampInactiveName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColTimestampInactive");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnTimestampAcknowledgeName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColTimestampAcknowledge");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnValueName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColValue");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnMessageName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColMessage");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnPriorityName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColPriority");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnClassName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColClass");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnStateName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColState");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnRemoteDevName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColRemoteDev");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnLatchName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColLatch");
		/// <summary>
		/// Three characters, a zero, a dot and a zero, distinct from ZeroText. The double space is
		/// two space characters, and SpaceText at the end of the list holds one.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ZeroDecimalText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "0.0");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DoubleSpaceText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "  ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpacedDashText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) " - ");
		/// <summary>
		/// Human-readable failure texts in English, each a full sentence or phrase. The two
		/// "Registering clientspecific data failed" texts differ only in their suffix, (1) or (2).
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TooManyPlaceholdersMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Too many placeholders");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString QuestionMarkText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "?");
		/// <summary>
		/// Used as readable fallback texts. The single-character question mark and the "Unknown
		/// message" phrase are separate fields, so each can change without affecting the other.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString UnknownMessageText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Unknown message");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RegisterClientDataFailedOne = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Registering clientspecific data failed (1)");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RegisterClientDataFailedTwo = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Registering clientspecific data failed (2)");
		/// <summary>
		/// A pair of messages that differ only by the trailing " (2)". The allocation message that
		/// follows is a separate sentence about measuring strings.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MeasureCharactersNotDoneMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Measure Representative Characters not done");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MeasureCharactersNotDoneSecondMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Measure Representative Characters not done (2)");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MeasureStringAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in measure string");
		/// <summary>
		/// Each of these messages ends with "num: ", a colon followed by a space. Text appended
		/// directly after it reads as "... num: 3" for a value of 3, with no extra separator
		/// needed.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CurveDataIncompleteMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Curve data are not completed or not corrected, num: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CurveAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in curve, Curve num: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ReferenceCurveAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in ref curve, Curve num: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString HeapCurveAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in heap curve, Curve num: ");
		/// <summary>
		/// The created and destroyed messages both end with ": ", so an appended name or number
		/// follows after one space. The space message that follows ends without a separator.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ClientDestroyedMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Client has been destroyed: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ClientCreatedMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Client has been created: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ClientHandlingSpaceMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Not enough space for handling creating/destroying clients");
		/// <summary>
		/// Three allocation-failure messages that share the wording "Memory allocation fails in"
		/// and differ only in what comes after it. Unlike the curve messages above, none of them
		/// ends in a separator.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CurveProgrammingAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in curve programming setting");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CurvesCsInitialAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in curves CS initial setting");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AxesCsInitialAllocationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in axes CS initial setting");
		/// <summary>
		/// Two messages that differ only in the quoted ID name ('image name ID' and 'label text
		/// ID'). The \' escapes store plain single quotes around those names.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ImageNameUnicodeMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "There are UNICODE characters into \'image name ID\' that are not allowed");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LabelTextUnicodeMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "There are UNICODE characters into \'label text ID\' that are not allowed");
		/// <summary>
		/// Both texts end with "num: " for an appended number. The second inserts "curve" before
		/// "call" and says "Curve num" instead of "Call num".
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString InvalidGeneratedCodeCallMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Invalid call to \'Generated code\', Call num: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString InvalidCurveCallMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Invalid curve call to \'Generated code\', Curve num: ");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString InvalidConversionMessage = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Invalid C# conversion");
		/// <summary>
		/// Four messages built from the same template "&lt;kind&gt; session not
		/// &lt;activated|deactivated&gt;, other already running", with kind either Zooming or
		/// Panning.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ZoomingActivationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Zooming session not activated, other already running");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ZoomingDeactivationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Zooming session not deactivated, other already running");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PanningActivationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Panning session not activated, other already running");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString PanningDeactivationFailure = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Panning session not deactivated, other already running");
		/// <summary>
		/// The number 32767 in this message equals the largest value of a signed 16-bit integer,
		/// 2^15 - 1. The message text states the limit directly in its wording.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DrawPointLimitError = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Drawing more than 32767 points is not supported");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MulticlientAllocError = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "Memory allocation fails in multiclient setting");
		/// <summary>
		/// The single numeral "8", declared apart from ZeroText and OneText. SpaceText, declared
		/// last, is one space character, half of DoubleSpaceText.
		/// </summary>
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EightText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "8");
		public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString SpaceText = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) " ");

	}

}
