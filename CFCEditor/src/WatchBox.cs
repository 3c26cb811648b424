/*
 * Draws a small value box beside a CFC item during online monitoring. It shows the live value of a
 * watched variable, optionally its prepared value, and markers for forced, locked or shortened
 * text. The constructor resolves a display mode, where a per-variable "displaymode" attribute
 * overrides the global one, and picks one of three shared converters. GetSize estimates the
 * longest literal for the type and multiplies it by an average character width, measured once per
 * font. Paint uses that size, rebuilds the shared GDI objects, formats the text and picks brushes
 * by flow-control state or boolean value; GetToolTipText adds an enum's number or a shortened
 * value's full text.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core;
using System.Windows.Forms;
using System.Globalization;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Instances share static fonts, brushes, pens, string format and converters, so a rebuild
    /// triggered by one box changes how every box is drawn.
    /// </summary>
    public class WatchBox
    {
        // -- private fields -- //
        #region

        private ICFCItem _item = null;
        /// <summary>
        /// Supplies the watch expression, whose type sizes the box and drives formatting, and the
        /// Locked flag; it stays null for the constructor without watch info.
        /// </summary>
        private IVarRef _varRef = null;
        /// <summary>
        /// Supplies state, current value, prepared value and the forced flag; it is null without
        /// watch info, and SafeGetValue then returns null through its catch.
        /// </summary>
        private IOnlineVarRef _onlineVarRef = null;
        /// <summary>
        /// Cached pixel size; Size.Empty means not yet computed, and the Size property then falls
        /// back to GetSize without a Graphics.
        /// </summary>
        private Size _size = Size.Empty;
        /// <summary>
        /// Starts at (-1, -1) until the owner sets Location; every drawing offset in Paint is taken
        /// from it.
        /// </summary>
        private Point _location = new Point(-1, -1);
        private DisplayMode _displayMode;
        /// <summary>
        /// One of the three static converters, chosen in the constructor by the effective display
        /// mode; it is shared, not owned, by this instance.
        /// </summary>
        private IConverterToIEC _converter;
        /// <summary>
        /// Set by Release; once set, Paint still draws the frame but leaves the value text empty.
        /// </summary>
        private bool _bReleased = false;
        /// <summary>
        /// When set and a prepared value exists, the text gets " &lt;prepared&gt;" appended and
        /// GetSize reserves room for two values.
        /// </summary>
        private bool _bShowPreparedValue;
        /// <summary>
        /// Switches brush and pen choice from the value-based colors to the flow-control reached
        /// and not-reached colors.
        /// </summary>
        private bool _bFlowControl;

        // flags saying, that monitoring value or prepared value was shortened for display
        private bool _bMonitoringValueShortened = false;
        /// <summary>
        /// Both flags are written by GetTextDisplay during Paint and keep their last values
        /// whenever Paint does not recompute them, e.g. while the state is not OK.
        /// </summary>
        private bool _bPreparedValueShortened = false;

        // paint definitions
        private static Font s_font = null;
        /// <summary>
        /// The shared paint objects are created by the static constructor and replaced by
        /// UpdateGdiObjects; all boxes draw with the same ones.
        /// </summary>
        private static Brush s_foregroundBrush = null;
        private static Brush s_backgroundBrush = null;
        private static Brush s_borderBrush = null;
        private static Pen s_borderPen = null;
        private static StringFormat s_stringFormat = null;
        /// <summary>
        /// Average character width and line height of s_font; Empty means it must be measured
        /// again, which GetSize does only when it has a Graphics.
        /// </summary>
        private static Size s_avgCharSize = Size.Empty;
        /// <summary>
        /// Shared three-point buffer that Paint refills for the triangle marking shortened text.
        /// </summary>
        static Point[] s_threePoints = new Point[3];
        /// <summary>
        /// These 63 characters are measured together so that the total width divided by their count
        /// gives an average character width.
        /// </summary>
        private static readonly string TEST_STRING = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_";

        // converter
        private static readonly IConverterToIEC s_binaryConverter = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Binary);
        /// <summary>
        /// Together with the binary converter above, these are created once when the class loads
        /// and are shared by every instance.
        /// </summary>
        private static readonly IConverterToIEC s_decimalConverter = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal);
        private static readonly IConverterToIEC s_hexadecimalConverter = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

        // flow control colors
        private static Brush s_brushFlowControlReachedForeground = null;
        /// <summary>
        /// The forced variants draw the text in half-transparent red instead of the usual
        /// foreground, so forced values stand out in flow-control mode.
        /// </summary>
        private static Brush s_brushFlowControlReachedForegroundForced = null;
        private static Brush s_brushFlowControlReachedBackground = null;
        private static Brush s_brushFlowControlReachedBorder = null;
        private static Pen s_penFlowControlReachedBorder = null;

        /// <summary>
        /// Not-reached colors are fixed gray text on half-transparent white with a gray border,
        /// independent of the options.
        /// </summary>
        private static Brush s_brushFlowControlNotReachedForeground = null;
        private static Brush s_brushFlowControlNotReachedForegroundForced = null;
        private static Brush s_brushFlowControlNotReachedBackground = null;
        private static Brush s_brushFlowControlNotReachedBorder = null;
        private static Pen s_penFlowControlNotReachedBorder = null;

        #endregion

        // -- constructors -- //
        #region

        /// <summary>
        /// Constructor for watch box with watch info.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="varRef"></param>
        /// <param name="onlineVarRef"></param>
        /// <param name="displayMode"></param>
        /// <param name="bShowPreparedValue"></param>
        /// <param name="bFlowControlEnabled"></param>
        public WatchBox(ICFCItem item, IVarRef varRef, IOnlineVarRef onlineVarRef, DisplayMode displayMode, bool bShowPreparedValue, bool bFlowControlEnabled)
        {
            // These checks let GetValueString, GetSize and Paint dereference all three references;
            // the constructor without watch info is the only way to get a box without them.
            if (item == null)
                throw new ArgumentNullException("element");
            if (varRef == null)
                throw new ArgumentNullException("varRef");
            if (onlineVarRef == null)
                throw new ArgumentNullException("onlineVarRef");

            _item = item;
            _varRef = varRef;
            _onlineVarRef = onlineVarRef;
            // _varRef must be assigned before this call, because GetEffectiveDisplayMode reads it
            // to find a "displaymode" attribute; with it still null the global mode would be
            // returned.
            _displayMode = this.GetEffectiveDisplayMode(displayMode);
            _bShowPreparedValue = bShowPreparedValue;
            _bFlowControl = bFlowControlEnabled;

            // Any mode other than Binary or Hexadecimal reaches the decimal converter through the
            // shared default label.
            switch (_displayMode)
            {
                case ElreVia.Core.LanguageModel.DisplayMode.Decimal:
                default:
                    _converter = s_decimalConverter;
                    break;
                case ElreVia.Core.LanguageModel.DisplayMode.Binary:
                    _converter = s_binaryConverter;
                    break;
                case ElreVia.Core.LanguageModel.DisplayMode.Hexadecimal:
                    _converter = s_hexadecimalConverter;
                    break;
            }
        }

        /// <summary>
        /// Constructor for watch box without watch info.
        /// </summary>
        /// <param name="bFlowControlEnabled"></param>
        public WatchBox(bool bFlowControlEnabled)
        {
            // Without watch info _varRef stays null, so GetSize never computes a size and the
            // width stays 0. Paint then draws an empty frame, colored by flow-control state or,
            // with flow control off, by the default monitoring colors, since SafeGetValue yields
            // null.
            _size = Size.Empty;
            _bFlowControl = bFlowControlEnabled; 
        }

        /// <summary>
        /// Update GDI objects
        /// </summary>
        private static void UpdateGdiObjects()
        {
            // The objects of the last rebuild are released; the gray border brush and pen are system objects.
            foreach (IDisposable gdiObject in new IDisposable[] { s_font, s_foregroundBrush, s_backgroundBrush, s_borderBrush, s_borderPen, s_stringFormat,
                s_brushFlowControlReachedForeground, s_brushFlowControlReachedForegroundForced, s_brushFlowControlReachedBackground, s_brushFlowControlReachedBorder, s_penFlowControlReachedBorder,
                s_brushFlowControlNotReachedForeground, s_brushFlowControlNotReachedForegroundForced, s_brushFlowControlNotReachedBackground })
                gdiObject?.Dispose();
            // The font is 85 % of the options font size, e.g. 10 pt becomes 8.5 pt. Fill colors
            // use alpha 128, half transparent, so the diagram shows through, and borders use
            // ControlPaint.Dark of the background color.
            s_font = new Font(OptionsHelper.Font, 0.85f * OptionsHelper.FontSize);
            s_foregroundBrush = new SolidBrush(System.Drawing.Color.FromArgb(128, OptionsHelper.MonitoringForegroundColor));
            s_backgroundBrush = new SolidBrush(System.Drawing.Color.FromArgb(128, OptionsHelper.MonitoringBackgroundColor));
            s_borderBrush = new SolidBrush(System.Windows.Forms.ControlPaint.Dark(OptionsHelper.MonitoringBackgroundColor));
            s_borderPen = new Pen(System.Windows.Forms.ControlPaint.Dark(OptionsHelper.MonitoringBackgroundColor));

            // Reached colors follow the flow-control colors from the options, in the same
            // half-transparent fill and darkened border pattern as the monitoring colors.
            s_brushFlowControlReachedForeground = new SolidBrush(System.Drawing.Color.FromArgb(128, OptionsHelper.FlowControlForegroundColor));
            s_brushFlowControlReachedForegroundForced = new SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Red));
            s_brushFlowControlReachedBackground = new SolidBrush(System.Drawing.Color.FromArgb(128, OptionsHelper.FlowControlBackgroundColor));
            s_brushFlowControlReachedBorder = new SolidBrush(System.Windows.Forms.ControlPaint.Dark(OptionsHelper.FlowControlBackgroundColor));
            s_penFlowControlReachedBorder = new Pen(System.Windows.Forms.ControlPaint.Dark(OptionsHelper.FlowControlBackgroundColor));

            s_brushFlowControlNotReachedForeground = new SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Gray));
            s_brushFlowControlNotReachedForegroundForced = new SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.Red));
            s_brushFlowControlNotReachedBackground = new SolidBrush(System.Drawing.Color.FromArgb(128, System.Drawing.Color.White));
            s_brushFlowControlNotReachedBorder = Brushes.Gray;
            s_penFlowControlNotReachedBorder = Pens.Gray;

            // Centered, unwrapped, unclipped text without hotkey underlines; GetSize measures with
            // this same format, so the width estimate matches what is drawn.
            s_stringFormat = new StringFormat(StringFormat.GenericDefault);
            s_stringFormat.Alignment = StringAlignment.Center;
            s_stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            s_stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            s_stringFormat.LineAlignment = StringAlignment.Center;
            s_stringFormat.Trimming = StringTrimming.None;
            // Resetting forces GetSize to measure the average character size with the new font the
            // next time it gets a Graphics.
            s_avgCharSize = Size.Empty;
        }

        #endregion

        /// <summary>
        /// Static field initializers run before this body, so the converters exist before the first
        /// GDI objects are built.
        /// </summary>
        static WatchBox()
        {
            UpdateGdiObjects();
        }

        public ICFCItem Item
        {
            get { return _item; }
        }

        public IOnlineVarRef OnlineVarRef
        {
            get { return _onlineVarRef; }
        }

        /// <summary>
        /// This only marks the box; nothing is disposed here, since the GDI objects are static and
        /// shared.
        /// </summary>
        public void Release()
        {
            _bReleased = true;
        }

        /// <summary>
        /// Goes through the Size property, so an uncomputed size falls back to GetSize without a
        /// Graphics, which yields a zero width until an average character size has been measured.
        /// </summary>
        public Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        /// <summary>
        /// While _size is Empty, each read calls GetSize(null); once a size is cached it is
        /// returned unchanged, and only Paint's call with a Graphics refreshes it.
        /// </summary>
        public Size Size
        {
            get
            {
                if (_size == Size.Empty)
                    return GetSize();

                return _size;
            }
        }

        /// <summary>
        /// True when either the live or the prepared text was cut in the last formatting; Paint
        /// then narrows the text area and GetToolTipText offers the full value.
        /// </summary>
        internal bool IsShortened
        {
            get { return _bPreparedValueShortened || _bMonitoringValueShortened; }
        }

        internal Point Location
        {
            get { return _location; }
            set
            {
                _location = value;
            }
        }

        /// <summary>
        /// When set, Paint draws only the colored frame and no value text, so the box conveys only
        /// the reached state through its colors.
        /// </summary>
        internal bool ReachedOnly { get; set; }

        /// <summary>
        /// Formats the full, untruncated value with the chosen converter. A missing type gives
        /// TypeClass.None, a non-OK state gives a null value, and any exception, e.g. from a null
        /// watch expression, gives "???".
        /// </summary>
        public string GetValueString()
        {
            try
            {
                TypeClass typeClass = TypeClass.None;
                if (_varRef.WatchExpression.Type != null)
                    typeClass = _varRef.WatchExpression.Type.Class;

                object value = this.SafeGetValue();
                return _converter.GetLiteralText(value, typeClass);
            }
            catch
            {
                return "???";
            }
        }

        /// <summary>
        /// Enum values arrive as a string name. For them the raw bytes are converted again as the
        /// enum's base type, read little-endian, and the tooltip pairs the name with that number
        /// through Strings.EnumValueRepresentsRawValue.
        /// </summary>
        internal string GetToolTipText()
        {
            try
            {
                if (_onlineVarRef != null && _onlineVarRef.State == VarRefState.OK &&
                    _varRef != null && _varRef.WatchExpression != null && _varRef.WatchExpression.Type != null &&
                    _varRef.WatchExpression.Type.Class == TypeClass.ENUM && _varRef.WatchExpression.Type.BaseType != null)
                {
                    long integerValue = 0;
                    ulong unsignedValue = 0;
                    if ((_onlineVarRef.Value is string) && (SystemInstances.LanguageModelMgr.CanConvertRaw(_onlineVarRef.RawValue, _varRef.WatchExpression.Type.BaseType, _varRef.ApplicationGuid, ByteOrder.LittleEndian)))
                    {
                        object value = SystemInstances.LanguageModelMgr.ConvertRaw(_onlineVarRef.RawValue, _varRef.WatchExpression.Type.BaseType, _varRef.ApplicationGuid, ByteOrder.LittleEndian);
                        if (value != null)
                        {
                            string strValue = value.ToString();
                            // Text with a minus sign must parse as long and any other text as
                            // ulong, so only plain integer base values qualify; anything else
                            // falls through to the empty string.
                            if ((strValue.Contains("-") && long.TryParse(strValue, out integerValue)) || (ulong.TryParse(strValue, out unsignedValue)))
                            {
                                return string.Format(Strings.EnumValueRepresentsRawValue, _onlineVarRef.Value, strValue);
                            }
                        }
                    }
                }
                else if (IsShortened)
                {
                    // Reached only when the enum conditions above do not all hold; a shortened box
                    // then shows its full value in the tooltip. Any exception is swallowed and
                    // gives an empty tooltip.
                    return GetValueString();
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// nHeight is the height of the row the box sits in, and the box is centered vertically in
        /// it; e.g. nHeight 20 and box height 14 put its top 3 pixels below Location.Y.
        /// </summary>
        public void Paint(Graphics gfx, int nHeight, Color backgroundColor)
        {
            bool bForced = false;
            bool bLocked = false;

            if (gfx == null)
                throw new ArgumentNullException("gfx");

            // Recomputes the size with a Graphics first, measuring the average character size if
            // it was reset. This happens before UpdateGdiObjects below, so a font rebuilt during
            // this call is measured on the next one.
            Size size = GetSize(gfx);

            string valueString = string.Empty;
            string preparedValueString = string.Empty;
            // A zero width, a released box or a blocked reference leaves both strings empty and
            // the forced and locked badges off, but the frame is still drawn.
            if (_size.Width > 0 && !_bReleased && _onlineVarRef.State != VarRefState.Blocked)
            {
                bForced = _onlineVarRef.Forced;
                bLocked = _varRef.GetFlag(VarRefFlag.Locked);

                if (_onlineVarRef.State == VarRefState.OK)
                {
                    // Formatting writes the shortened flag straight into the field, so the
                    // IsShortened check below reflects this value.
                    valueString = GetTextDisplay(_onlineVarRef.Value, _onlineVarRef.Expression.Type, out _bMonitoringValueShortened);
                    // Rebuilds every shared GDI object from the current options on each paint in
                    // state OK, so font and color changes apply at once; it also resets the
                    // measured character size.
                    UpdateGdiObjects();       // hier neue Color Ver√§nderung Schriftgr√∂√üe unter Einstellungen

                    // The prepared text is formatted the same way as the live value, wrapped in
                    // angle brackets and appended after a space.
                    if (_bShowPreparedValue && _onlineVarRef.PreparedValue != null)
                        preparedValueString = " <" + GetTextDisplay(_onlineVarRef.PreparedValue, _onlineVarRef.Expression.Type, out _bPreparedValueShortened) + ">";
                }
                else
                {
                    // Any state other than OK or Blocked shows "???" in the box.
                    valueString = "???";
                }
            }

            gfx.FillRectangle(GetBackgroundBrush(), _location.X, _location.Y + (nHeight - size.Height) / 2, size.Width, size.Height);
            gfx.DrawRectangle(GetBorderPen(), _location.X, _location.Y + (nHeight - size.Height) / 2, size.Width, size.Height);

            // The forced badge takes precedence over the locked one. Both are squares of box
            // height at the left edge, drawn over the background and under the value text.
            if (bForced)
            {
                // draw "F"
                Rectangle rectF = new Rectangle(new Point(_location.X, _location.Y + (nHeight - size.Height) / 2), new Size(Bounds.Height, Bounds.Height));
                gfx.FillRectangle(Brushes.DarkRed, rectF);
                gfx.DrawString("F", s_font, Brushes.White, rectF, s_stringFormat);
            }
            else if (bLocked)
            {
                // draw "C"
                Rectangle rectF = new Rectangle(new Point(_location.X, _location.Y + (nHeight - size.Height) / 2), new Size(Bounds.Height, Bounds.Height));
                gfx.FillRectangle(Brushes.DarkGreen, rectF);
                gfx.DrawString("C", s_font, Brushes.White, rectF, s_stringFormat);
            }

            int valueWidth = size.Width;

            // A strip of box-height width on the right is given up for a small triangle 4 pixels
            // wide and 8 high, centered on the row; e.g. Location.Y 100 and nHeight 20 give points
            // at y 106, 110 and 114.
            if (IsShortened)
            {
                valueWidth = valueWidth - size.Height;

                // draw "..."
                int nMiddle = _location.Y + nHeight / 2;
                int nLeft = nMiddle - 4;
                int nRight = nMiddle + 4;
                int nX = _location.X + valueWidth;
                int nXRight = nX + 4;
                s_threePoints[0].X = nX;
                s_threePoints[0].Y = nLeft;
                s_threePoints[1].X = nXRight;
                s_threePoints[1].Y = nMiddle;
                s_threePoints[2].X = nX;
                s_threePoints[2].Y = nRight;
                gfx.FillPolygon(s_borderBrush, s_threePoints);
            }

            // Text is centered in the narrowed rectangle with NoWrap and NoClip, so text longer
            // than the estimate can extend past the frame.
            gfx.DrawString(this.ReachedOnly ? string.Empty : (string.IsNullOrEmpty(preparedValueString) ? valueString : valueString + preparedValueString), s_font, GetForegroundBrush(), new RectangleF(_location.X, _location.Y + (nHeight - size.Height) / 2, valueWidth, size.Height), s_stringFormat);
        }

        /// <summary>
        /// Produces the short form shown in the box, while GetValueString gives the full form.
        /// Subranges and references are formatted by their target type class. Any failure, such as
        /// a value that does not cast to the expected type, gives "???".
        /// </summary>
        private string GetTextDisplay(object value, ICompiledType type, out bool bShortend)
        {
            bShortend = false;

            string text = string.Empty;
            try
            {
                TypeClass typeClass = type.Class;

                if (typeClass == TypeClass.Subrange || typeClass == TypeClass.REFERENCE)
                    typeClass = type.DeRefType.Class;

                switch (typeClass)
                {
                    case TypeClass.STRING:
                    case TypeClass.WSTRING:
                        text = (string)value;
                        char chText = (type.Class == TypeClass.STRING) ? '\'' : '"';

                        // Strings longer than 10 characters keep only the first 10 and lose the
                        // closing quote, which marks the cut; e.g. 'ABCDEFGHIJKL' shows as
                        // 'ABCDEFGHIJ with the flag set.
                        if (text.Length > 10)
                        {
                            text = text.Substring(0, 10);
                            bShortend = true;
                        }

                        text = chText + text;
                        if (!bShortend)
                            text += chText;

                        break;

                    // Floating values are shown with 3 significant digits in invariant culture,
                    // e.g. 899.765 becomes "900"; the flag is set whenever the converter's full
                    // literal differs from that text.
                    case TypeClass.Real:
                    case TypeClass.LReal:
                        if (value is float)
                        {
                            float floatVal = (float)value;
                            text = floatVal.ToString("G" + 3.ToString(), NumberFormatInfo.InvariantInfo);
                        }
                        else
                        {
                            double doubleVal = (double)value;
                            text = doubleVal.ToString("G" + 3.ToString(), NumberFormatInfo.InvariantInfo);
                        }
                        string tmpString = _converter.GetLiteralText(value, typeClass);
                        bShortend = (text != tmpString);
                        break;

                    default:
                        text = _converter.GetLiteralText(value, typeClass);
                        break;
                }
            }
            catch
            {
                text = "???";
            }

            return text;
        }

        /// <summary>
        /// Without a Graphics nothing can be measured, so the result uses whatever average
        /// character size is cached.
        /// </summary>
        private Size GetSize()
        {
            return this.GetSize(null);
        }

        /// <summary>
        /// A size is computed when none exists yet and a variable reference is present, or on every
        /// call once both references are present; otherwise the cached value, possibly Empty, is
        /// returned.
        /// </summary>
        private Size GetSize(Graphics gfx)
        {
            if ((_size == Size.Empty && _varRef != null) || (_size != Size.Empty && _varRef != null && _onlineVarRef != null))
            {
                TypeClass typeClass = _varRef.WatchExpression.Type.Class;
                if (typeClass == TypeClass.Subrange || typeClass == TypeClass.REFERENCE)
                    typeClass = _varRef.WatchExpression.Type.DeRefType.Class;

                // Estimates the longest literal of the type in the current display mode; it stays
                // 0 for type classes the switch does not list.
                int maxLength = 0;
                switch (typeClass)
                {
                    case TypeClass.Bool:
                    case TypeClass.Bit:
                        maxLength = "FALSE".Length;		// TRUE
                        break;
                    case TypeClass.Byte:
                    case TypeClass.USInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#11111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "255".Length;
                                break;
                        }
                        break;
                    case TypeClass.Date:
                        maxLength = "D#2004-08-13".Length;
                        break;
                    case TypeClass.DateAndTime:
                        maxLength = "DT#2004-08-13-10:34:57.999".Length;
                        break;
                    case TypeClass.DWord:
                    case TypeClass.DInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#11111111111111111111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFFFFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "-2147483647".Length;
                                break;
                        }
                        break;
                    case TypeClass.ENUM:
                        // Enums get a fixed 10 characters regardless of display mode.
                        maxLength = 5 * 2;                                                  // setup for long enum names - 
                        break;
                    case TypeClass.Int:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#1111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "-32767".Length;
                                break;
                        }
                        break;
                    case TypeClass.LWord:
                    case TypeClass.LInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#1111111111111111111111111111111111111111111111111111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFFFFFFFFFFFFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "-18446744073709551615".Length;
                                break;
                        }
                        break;
                    case TypeClass.Real:
                    case TypeClass.LReal:
                        {
                            // 3 digits plus 8 characters for sign, point, exponent and a space
                            // give 11, which fits the three-digit text from GetTextDisplay.
                            maxLength = (3 + "-.E-308 ".Length);  // e.g. 899.765
                        }
                        break;
                    case TypeClass.POINTER:
                    case TypeClass.REFERENCE:
                        {
                            maxLength = "16#FFFFFFFF".Length;
                        }
                        break;
                    case TypeClass.SInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#11111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "-127".Length;
                                break;
                        }
                        break;
                    case TypeClass.STRING:		// 'xxxx <1234>'
                    case TypeClass.WSTRING:		// "xxxx <1234>"
                        {
                            // Ten characters match the string truncation in GetTextDisplay, plus
                            // two quotes and a space.
                            maxLength = 10 + "'' ".Length;
                        }
                        break;
                    case TypeClass.Time:
                        maxLength = "T#-47d24h60m60s999.999ms".Length;
                        break;
                    case TypeClass.LTime:
                        maxLength = "LTIME#1000d15h23m12s34ms2us44ns".Length;  //1000d15h23m12s34ms2us44ns
                        break;
                    case TypeClass.TIME_OF_DAY:
                        maxLength = "TOD#23:59:59.999".Length;
                        break;
                    case TypeClass.UDInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#11111111111111111111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFFFFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "4294967295".Length;
                                break;
                        }
                        break;
                    case TypeClass.Word:
                    case TypeClass.UInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#1111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "65535".Length;
                                break;
                        }
                        break;
                    case TypeClass.ULInt:
                        switch (this._displayMode)
                        {
                            case DisplayMode.Binary:
                                maxLength = "2#1111111111111111111111111111111111111111111111111111111111111111".Length;
                                break;
                            case DisplayMode.Hexadecimal:
                                maxLength = "16#FFFFFFFFFFFFFFFF".Length;
                                break;
                            case DisplayMode.Decimal:
                            default:
                                maxLength = "18446744073709551615".Length;
                                break;
                        }
                        break;
                }

                // Measured once per font: the test string's width is divided by its 63 characters
                // and rounded up, e.g. 441 pixels give 7 per character, and the rounded-up line
                // height becomes the box height.
                if (s_avgCharSize == Size.Empty && gfx != null)
                {
                    SizeF avgSize = gfx.MeasureString(TEST_STRING, s_font, -1, s_stringFormat);
                    s_avgCharSize.Width = (int)Math.Ceiling(avgSize.Width / TEST_STRING.Length);
                    s_avgCharSize.Height = (int)Math.Ceiling(avgSize.Height);
                }

                _size = s_avgCharSize;

                // Example: an Int in decimal has maxLength 6, so with a 7-pixel character the box
                // is 42 wide, or 7 * (6 * 2 + 2) = 98 with a prepared value shown.
                if (_bShowPreparedValue && _onlineVarRef != null && _onlineVarRef.PreparedValue != null)	// 5 + 3 chars (2 brackets, i.e. < > and space)
                    _size.Width *= maxLength * 2 + 2;
                else
                    _size.Width *= maxLength;

                // Forced or locked values get 30 extra pixels for the badge square drawn at the
                // left edge; with maxLength 0 this alone makes the width positive.
                if ((_onlineVarRef != null && _onlineVarRef.Forced) || (_varRef != null && _varRef.GetFlag(VarRefFlag.Locked)))
                    _size.Width += 30;
            }
            return _size;
        }

        /// <summary>
        /// Any missing link in the chain, whether extended expression interface, compile context,
        /// scope or variable, keeps the global mode, and so does any exception.
        /// </summary>
        private DisplayMode GetEffectiveDisplayMode(DisplayMode globalDisplayMode)
        {
            try
            {
                if (_varRef == null)
                    return globalDisplayMode;

                var expression = _varRef.WatchExpression as IExpression3;
                if (expression == null)
                    return globalDisplayMode;

                ICompileContext compileContext = SystemInstances.LanguageModelMgr.GetCompileContext(_varRef.ApplicationGuid);
                if (compileContext == null)
                    return globalDisplayMode;

                IScope scope = compileContext.CreateGlobalIScope();
                if (scope == null)
                    return globalDisplayMode;

                IVariable variable = expression.GetVariable(scope);
                if (variable == null)
                    return globalDisplayMode;

                // The variable's own attribute wins; only when it has none and its declared type
                // is a user-defined struct is the struct's attribute used.
                string sDisplayMode = variable.GetAttributeValue("displaymode");
                if (sDisplayMode == null && variable.OriginalType != null && variable.OriginalType.Class == TypeClass.Userdef)
                {
                    IUserdefType udtType = variable.OriginalType as IUserdefType;
                    ISignature sig = scope[udtType.SignatureId];
                    if (sig != null && sig.GetFlag(SignatureFlag.Struct))
                        sDisplayMode = sig.GetAttributeValue("displaymode");
                }

                if (sDisplayMode == null)
                    return globalDisplayMode;

                // Matched case-insensitively, so "HEX" or "Binary" work; unknown text keeps the
                // global mode.
                switch (sDisplayMode.ToLowerInvariant())
                {
                    case "bin":
                    case "binary":
                        return DisplayMode.Binary;
                    case "dec":
                    case "decimal":
                        return DisplayMode.Decimal;
                    case "hex":
                    case "hexadecimal":
                        return DisplayMode.Hexadecimal;
                    default:
                        return globalDisplayMode;
                }
            }
            catch
            {
                return globalDisplayMode;
            }
        }

        /// <summary>
        /// Only references that implement IOnlineVarRef5 carry flow-control data, and both their
        /// FlowControl and Reached flags must be true.
        /// </summary>
        private bool IsReached
        {
            get
            {
                var onlineVarRef5 = _onlineVarRef as IOnlineVarRef5;
                return (onlineVarRef5 != null && onlineVarRef5.FlowControl && onlineVarRef5.Reached);
            }
        }

        /// <summary>
        /// In flow-control mode the color depends on reached state and forcing. Otherwise boolean
        /// values get white text to contrast with their blue or black fill, and other values get
        /// the options color.
        /// </summary>
        private Brush GetForegroundBrush()
        {
            if (_bFlowControl)
            {
                if (IsReached)
                {
                    if (_onlineVarRef.Forced)
                        return s_brushFlowControlReachedForegroundForced;

                    return s_brushFlowControlReachedForeground;
                }
                else
                {
                    if (_onlineVarRef != null && _onlineVarRef.Forced)
                        return s_brushFlowControlNotReachedForegroundForced;

                    return s_brushFlowControlNotReachedForeground;
                }
            }

            object value = this.SafeGetValue();
            if (value is bool)
                return Brushes.White;

            return s_foregroundBrush;
        }

        private Brush GetBackgroundBrush()
        {
            if (_bFlowControl)
            {
                if (IsReached)
                    return s_brushFlowControlReachedBackground;

                return s_brushFlowControlNotReachedBackground;
            }

            // TRUE fills blue and FALSE black; a null value from a non-OK state falls through to
            // the options background.
            object value = this.SafeGetValue();
            if (value is bool)
                return (bool)value ? Brushes.Blue : Brushes.Black;

            return s_backgroundBrush;
        }

        /// <summary>
        /// Follows the same reached and not-reached rule as the border pen, without the boolean
        /// special case.
        /// </summary>
        private Brush GetBorderBrush()
        {
            if (_bFlowControl)
            {
                if (IsReached)
                    return s_brushFlowControlReachedBorder;

                return s_brushFlowControlNotReachedBorder;
            }

            return s_borderBrush;
        }

        private Pen GetBorderPen()
        {
            if (_bFlowControl)
            {
                if (IsReached)
                    return s_penFlowControlReachedBorder;

                return s_penFlowControlNotReachedBorder;
            }

            // Boolean borders match their fill, blue for TRUE and black for FALSE.
            object value = this.SafeGetValue();
            if (value is bool)
                return (bool)value ? Pens.Blue : Pens.Black;

            return s_borderPen;
        }

        /// <summary>
        /// Returns the live value only in state OK and null otherwise, including when reading the
        /// state throws, e.g. without an online reference.
        /// </summary>
        private object SafeGetValue()
        {
            try
            {
                if (_onlineVarRef.State == VarRefState.OK)
                    return _onlineVarRef.Value;
            }
            catch { }
            return null;
        }
    }
}
