/*
 * Supplies the light theme's default syntax colours for IEC text. Each token class gets a
 * foreground colour, a background colour and a font style through read-only properties, which
 * return fixed values and hold no state. All backgrounds are white, so only the foreground colour
 * and the style tell classes apart. Color is a value type, so a caller that changes what it got
 * leaves these defaults untouched.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>The default colours and font styles of the token classes of IEC text (the light theme).</summary>
    internal static class ThemeHelper
    {
        /// <summary>
        /// Boolean literals share the keyword blue and differ from keywords only by their regular
        /// weight.
        /// </summary>
        internal static Color DefaultBooleanForegroundColor => Color.Blue;
        internal static Color DefaultBooleanBackgroundColor => Color.White;
        internal static FontStyle DefaultBooleanFontStyle => FontStyle.Regular;

        /// <summary>
        /// All four date and time literal kinds (date, date and time, duration, time of day) share
        /// purple.
        /// </summary>
        internal static Color DefaultDateForegroundColor => Color.Purple;
        internal static Color DefaultDateBackgroundColor => Color.White;
        internal static FontStyle DefaultDateFontStyle => FontStyle.Regular;

        internal static Color DefaultDateAndTimeForegroundColor => Color.Purple;
        internal static Color DefaultDateAndTimeBackgroundColor => Color.White;
        internal static FontStyle DefaultDateAndTimeFontStyle => FontStyle.Regular;

        internal static Color DefaultDurationForegroundColor => Color.Purple;
        internal static Color DefaultDurationBackgroundColor => Color.White;
        internal static FontStyle DefaultDurationFontStyle => FontStyle.Regular;

        internal static Color DefaultTimeOfDayForegroundColor => Color.Purple;
        internal static Color DefaultTimeOfDayBackgroundColor => Color.White;
        internal static FontStyle DefaultTimeOfDayFontStyle => FontStyle.Regular;

        /// <summary>
        /// Both string widths share brown, so single-byte and double-byte strings look the same by
        /// default.
        /// </summary>
        internal static Color DefaultDoubleByteStringForegroundColor => Color.Brown;
        internal static Color DefaultDoubleByteStringBackgroundColor => Color.White;
        internal static FontStyle DefaultDoubleByteStringFontStyle => FontStyle.Regular;

        internal static Color DefaultSingleByteStringForegroundColor => Color.Brown;
        internal static Color DefaultSingleByteStringBackgroundColor => Color.White;
        internal static FontStyle DefaultSingleByteStringFontStyle => FontStyle.Regular;

        /// <summary>
        /// Integer and real literals share dark magenta.
        /// </summary>
        internal static Color DefaultIntegerForegroundColor => Color.DarkMagenta;
        internal static Color DefaultIntegerBackgroundColor => Color.White;
        internal static FontStyle DefaultIntegerFontStyle => FontStyle.Regular;

        internal static Color DefaultRealForegroundColor => Color.DarkMagenta;
        internal static Color DefaultRealBackgroundColor => Color.White;
        internal static FontStyle DefaultRealFontStyle => FontStyle.Regular;

        /// <summary>
        /// Comments and doc comments are the only italic classes; doc comments use a darker green
        /// to stand apart.
        /// </summary>
        internal static Color DefaultCommentForegroundColor => Color.Green;
        internal static Color DefaultCommentBackgroundColor => Color.White;
        internal static FontStyle DefaultCommentFontStyle => FontStyle.Italic;

        internal static Color DefaultDocCommentForegroundColor => Color.DarkGreen;
        internal static Color DefaultDocCommentBackgroundColor => Color.White;
        internal static FontStyle DefaultDocCommentFontStyle => FontStyle.Italic;

        internal static Color DefaultPragmaForegroundColor => Color.Gray;
        internal static Color DefaultPragmaBackgroundColor => Color.White;
        internal static FontStyle DefaultPragmaFontStyle => FontStyle.Regular;

        internal static Color DefaultRegionPragmaForegroundColor => Color.Gray;
        internal static Color DefaultRegionPragmaBackgroundColor => Color.White;
        internal static FontStyle DefaultRegionPragmaFontStyle => FontStyle.Regular;

        /// <summary>
        /// Direct variables are the only class in dark cyan.
        /// </summary>
        internal static Color DefaultDirectVariableForegroundColor => Color.DarkCyan;
        internal static Color DefaultDirectVariableBackgroundColor => Color.White;
        internal static FontStyle DefaultDirectVariableFontStyle => FontStyle.Regular;

        /// <summary>
        /// Identifiers and operators share plain black at regular weight, so they look alike.
        /// </summary>
        internal static Color DefaultIdentifierForegroundColor => Color.Black;
        internal static Color DefaultIdentifierBackgroundColor => Color.White;
        internal static FontStyle DefaultIdentifierFontStyle => FontStyle.Regular;

        internal static Color DefaultOperatorForegroundColor => Color.Black;
        internal static Color DefaultOperatorBackgroundColor => Color.White;
        internal static FontStyle DefaultOperatorFontStyle => FontStyle.Regular;

        /// <summary>
        /// Keywords are the only bold class; FontStyle is a set of flags, so a change could combine
        /// bold with italic or underline.
        /// </summary>
        internal static Color DefaultKeywordForegroundColor => Color.Blue;
        internal static Color DefaultKeywordBackgroundColor => Color.White;
        internal static FontStyle DefaultKeywordFontStyle => FontStyle.Bold;

        /// <summary>
        /// Errors are the only underlined class and the only red one.
        /// </summary>
        internal static Color DefaultErrorForegroundColor => Color.Red;
        internal static Color DefaultErrorBackgroundColor => Color.White;
        internal static FontStyle DefaultErrorFontStyle => FontStyle.Underline;
    }
}
