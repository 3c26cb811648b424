/*
 * Static accessors for the CFC editor's stored settings. Each property reads a named value from an
 * option key, falls back to a hard-coded default when the value is missing or stored as another
 * type, and writes the value back when set. Most values sit in the User root under SUB_KEY.
 * AdviseAdvancedRouting uses the same section name under the UserProject root. Colors and number
 * formats for monitoring and flow control sit in a separate User section under
 * IEC_TEXTEDIT_SUB_KEY. The Font and FontSize setters compare against the current value before
 * writing, and FontChanged reports whether either of them changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// helper class, that provides easy access to options
	/// of this to the options of this plugin
	/// </summary>
	internal static class OptionsHelper
	{
		/// <summary>
		/// Value name for AutoConnect, which holds one of the three AUTOCONNECT_ codes below.
		/// </summary>
		private static readonly String AUTO_CONNECT = "AutoConnect";

		/// <summary>
		/// Returned by AutoConnect when no Int32 is stored, so it is the state before anything has
		/// been saved.
		/// </summary>
		public const Int32 AUTOCONNECT_FIRSTTIME = 0;
		/// <summary>
		/// AutoConnect does not check the stored number, so values other than these codes are
		/// returned as they are.
		/// </summary>
		public const Int32 AUTOCONNECT_ENABLED   = 1;
		public const Int32 AUTOCONNECT_DISABLED  = 2;

		/// <summary>
		/// Value names inside the User section of SUB_KEY, except ADVISE_ADVANCEDROUTING, which is
		/// read from the UserProject root; changing any of these strings means values saved earlier
		/// are no longer found.
		/// </summary>
		private static readonly String DEFAULT_PAGE_WIDTH  = "DefaultPageWidth";
		private static readonly String DEFAULT_PAGE_HEIGHT = "DefaultPageHeight";
		private static readonly String DEFAULT_MARGIN_WIDTH = "DefaultMarginWidth";
		private static readonly String ADVISE_ADVANCEDROUTING = "AdviseAdvancedRouting";
		private static readonly String DISPLAY_GRID = "DisplayGrid";
		private static readonly String PREPARE_VALUES_ONLINE = "PrepareValuesOnline";
        

		/// <summary>
		/// Stored as an ArrayList of LineColorStorage objects, not as a dictionary; see LineColors.
		/// </summary>
		private static readonly String LINE_COLORS = "LineColors";
		
		/// <summary>
		/// Only 0 and 1 survive the checks in PrintFitMethod.
		/// </summary>
		private static readonly String PRINT_FIT_METHOD = "PrintFitMethod";
		private static readonly String PRINT_SCALE = "PrintScale";

		/// <summary>
		/// Font holds a family name as a String and FontSize a Single; both are checked by type
		/// when read.
		/// </summary>
		private static readonly String FONT = "Font";
		private static readonly String FONT_SIZE = "FontSize";

        private static readonly String SHOW_BOX_ICON = "ShowBoxIcon";

		//global key of the plugin
		private static readonly String SUB_KEY = "{43AE06BC-C226-4d9e-B428-430794D7E20E}";
        /// <summary>
        /// Second section in the User root that holds the IEC text editor's monitoring and
        /// flow-control settings, used only through IECTextEditOptionKey.
        /// </summary>
        private static readonly String IEC_TEXTEDIT_SUB_KEY = "{E364D5B6-081C-495e-B183-7B798ACF5144}";

        /// <summary>
        /// This color and the other colors below are saved as invariant strings, so their HasValue
        /// checks test for String, not Color.
        /// </summary>
        private static readonly String MONITORING_FOREGROUND_COLOR = "MonitoringForegroundColor";

        private static readonly String MONITORING_BACKGROUND_COLOR = "MonitoringBackgroundColor";

        /// <summary>
        /// Read as an Int32 with a default of 3; no range is enforced.
        /// </summary>
        private static readonly String MONITORING_FLOAT_PRECISION = "MonitoringFloatPrecision";

        private static readonly String MONITORING_STRING_LENGTH = "MonitoringStringLength";

        private static readonly String FLOW_CONTROL_FOREGROUND_COLOR = "FlowControlForegroundColor";

        private static readonly String FLOW_CONTROL_BACKGROUND_COLOR = "FlowControlBackgroundColor";

        /// <summary>
        /// Set by the Font setter when a different name is written. No member clears this flag or
        /// _bFontSizeChanged, so once set they stay true for the rest of the process.
        /// </summary>
        private static Boolean _bFontChanged = false;
        private static Boolean _bFontSizeChanged = false;

        /// <summary>
        /// Shared Color converter. The invariant string forms keep the stored text independent of
        /// the current culture when it is written and read back.
        /// </summary>
        private static readonly TypeConverter COLOR_CONVERTER = TypeDescriptor.GetConverter(typeof(Color));

        #region properties

        #region Font changed
        /// <summary>
        /// True when either Font or FontSize was set to a value that differed from the one read
        /// just before the write.
        /// </summary>
        public static Boolean FontChanged
        {
            get
            {
                return _bFontChanged || _bFontSizeChanged;
                
            }
        }

        #endregion
        #region Show icon for boxes
        public static Boolean ShowBoxIcon
        {
            get
            {
                // The && short-circuits, so the cast runs only when a Boolean is stored. A missing
                // value reads as false.
                return OptionKey.HasValue(SHOW_BOX_ICON, typeof(Boolean)) && (Boolean)OptionKey[SHOW_BOX_ICON];
            }
            set
            {
                OptionKey[SHOW_BOX_ICON] = value;
            }
        }
        #endregion
        #region Colors for line types
        /// <summary>
        /// returns stored colors for lines by type
        /// returns an empty collection in case there are no stored colors
        /// </summary>
        public static LDictionary<TypeClass, Color> LineColors
        {
            get
            {
                // Builds a new dictionary on each call, so changes to the returned object are not
                // saved until it is assigned back through the setter.
                if (OptionKey.HasValue(LINE_COLORS, typeof(ArrayList)))
                {
                    LDictionary<TypeClass, Color> listcolor = new LDictionary<TypeClass,Color>();
                    ArrayList arrayList = (ArrayList)OptionKey[LINE_COLORS];
                    foreach (Object storage in arrayList)
                    {
                        // Entries that are not LineColorStorage are skipped and do not cause an
                        // error.
                        if (storage is LineColorStorage)
                        {
                            listcolor[((LineColorStorage)storage).Type] = ((LineColorStorage)storage).Color;
                        }
                    }
                    return listcolor;
                }
                else
                {
                    //no entry in options
                    return new LDictionary<TypeClass, Color>();
                }
            }
            set
            {
                // Replaces the whole stored list with one LineColorStorage per pair. Any type
                // missing from the assigned dictionary is therefore dropped from storage.
                ArrayList arrayListStorage = new ArrayList();
                
                foreach (KeyValuePair<TypeClass, Color> pair in value)
                {
                    arrayListStorage.Add(new LineColorStorage(pair.Key, pair.Value));
                }
                OptionKey[LINE_COLORS] = arrayListStorage;
            }
        }

        #endregion
        #region Font
        /// <summary>
        /// the name of the used Font
        /// </summary>
        public static String Font
        {
            get
            {
                if (OptionKey.HasValue(FONT, typeof(String)))
                {
                    return ((String)OptionKey[FONT]);
                }
                else //use Generic SansSerif Font as default font
                {
                    // Fallback when no String is stored: the name of the generic sans-serif
                    // family.
                    return FontFamily.GenericSansSerif.Name;
                }
                
            }
            set
            {
                // Compares with the getter's result, which may be the default. Example: with
                // nothing stored, assigning the generic sans-serif name writes it but leaves
                // _bFontChanged false.
                if (Font != value)
                {
                    _bFontChanged = true;
                }
                OptionKey[FONT] = value;
            }
        }
        /// <summary>
        /// the size of the used Font
        /// </summary>
        public static Single FontSize
        {
            get
            {
                if (OptionKey.HasValue(FONT_SIZE, typeof(Single)))
                {
                    return ((Single)OptionKey[FONT_SIZE]);
                }
                else
                {
                    // Default size when no Single is stored.
                    return 8.25f;
                }

            }
            set
            {
                // Exact float comparison. Assigning 8.25 while nothing is stored writes the value
                // but does not set _bFontSizeChanged.
                if (FontSize != value)
                {
                    _bFontSizeChanged = true;
                }
            
                OptionKey[FONT_SIZE] = value;
            }
        }
        #endregion
        #region print fit method
        public static Int32 PrintFitMethod
        {
            get
            {
                if (OptionKey.HasValue(PRINT_FIT_METHOD, typeof(Int32)))
                {
                    // Only the upper bound is checked. A stored 2 reads as 0, while 1, 0 and any
                    // negative value are returned unchanged.
                    return (Int32)OptionKey[PRINT_FIT_METHOD] <= 1 ? ((Int32)OptionKey[PRINT_FIT_METHOD]) : 0;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The same bound applies on write. Assigning 5 stores 0, and assigning 1 stores 1.
                OptionKey[PRINT_FIT_METHOD] = value > 1 ? 0 : value;
            }
        }
        #endregion
        #region Print scale
        /// <summary>
        /// the scale on that to print (zoom factor)
        /// 1 - no scaling
        /// less than 1 - smaller
        /// bigger than 1 - bigger
        /// </summary>
        public static Single PrintScale
        {
            get
            {
                if (OptionKey.HasValue(PRINT_SCALE, typeof(Single)))
                {
                    // Returned without a range check, so zero or negative stored scales reach the
                    // caller as they are.
                    return (Single)OptionKey[PRINT_SCALE];
                }
                else //use 1 as default scale
                {
                    return 1f;
                }

            }
            set
            {
                OptionKey[PRINT_SCALE] = value;
            }
        }
        #endregion
        #region advise advanced routing
        /// <summary>
        /// reads and writes the value
        /// </summary>
        public static Boolean AdviseAdvancedRouting
        {
            get
            {
                // Uses the UserProject root, so this flag is kept per project, unlike the
                // User-root options. It defaults to true when nothing is stored.
                if (UserProjectOptionKey.HasValue(ADVISE_ADVANCEDROUTING, typeof(Boolean)))
                    return (Boolean)UserProjectOptionKey[ADVISE_ADVANCEDROUTING];

                return true;
            }
            set
            {
                UserProjectOptionKey[ADVISE_ADVANCEDROUTING] = value;
            }
        }
        #endregion
        #region online prepare value fetching
        /// <summary>
        /// reads and writes the value
        /// that indicates whether values should be prepared online
        /// </summary>
        public static Boolean PrepareValuesOnline
        {
            get
            {
                // Defaults to false when no Boolean is stored.
                if (OptionKey.HasValue(PREPARE_VALUES_ONLINE, typeof(Boolean)))
                    return (Boolean)OptionKey[PREPARE_VALUES_ONLINE];

                return false;
            }
            set
            {
                OptionKey[PREPARE_VALUES_ONLINE] = value;
            }
        }
        #endregion
        #region display grid
        /// <summary>
        /// reads and writes the value
        /// </summary>
        public static Boolean DisplayGrid
        {
            get
            {
                if (OptionKey.HasValue(DISPLAY_GRID, typeof(Boolean)))
                    return (Boolean)OptionKey[DISPLAY_GRID];

                return false;
            }
            set
            {
                OptionKey[DISPLAY_GRID] = value;
            }
        }
        #endregion
        #region autoconnect option
        public static Int32 AutoConnect
        {
            get
            {
                // Defaults to AUTOCONNECT_FIRSTTIME when no Int32 is stored.
                if (OptionKey.HasValue(AUTO_CONNECT, typeof(Int32)))
                    return (Int32)OptionKey[AUTO_CONNECT];
                //default
                return AUTOCONNECT_FIRSTTIME;
            }
            set
            {
                OptionKey[AUTO_CONNECT] = value;
            }
        }
        #endregion
        #region page default width
        /// <summary>
        /// Defaults to 72 when nothing is stored. Neither getter nor setter checks the range.
        /// </summary>
        public static Int32 DefaultPageWidth
        {
            get
            {
                if (OptionKey.HasValue(DEFAULT_PAGE_WIDTH, typeof(Int32)))
                    return (Int32)OptionKey[DEFAULT_PAGE_WIDTH];
                //default value
                return 72;
            }
            set
            {
                OptionKey[DEFAULT_PAGE_WIDTH] = value;
            }
        }
        #endregion
        #region default height
        /// <summary>
        /// Defaults to 96 when nothing is stored, with no range check.
        /// </summary>
        public static Int32 DefaultPageHeight
        {
            get
            {
                if (OptionKey.HasValue(DEFAULT_PAGE_HEIGHT, typeof(Int32)))
                    return (Int32)OptionKey[DEFAULT_PAGE_HEIGHT];

                //default value
                return 96;
            }
            set
            {
                OptionKey[DEFAULT_PAGE_HEIGHT] = value;
            }
        }
        #endregion
        #region default margin width
        /// <summary>
        /// Defaults to 12 when nothing is stored, with no range check.
        /// </summary>
        public static Int32 DefaultMarginWidth
        {
            get
            {
                if (OptionKey.HasValue(DEFAULT_MARGIN_WIDTH, typeof(Int32)))
                    return (Int32)OptionKey[DEFAULT_MARGIN_WIDTH];
                //default value
                return 12;
            }
            set
            {
                OptionKey[DEFAULT_MARGIN_WIDTH] = value;
            }
        }
        #endregion

        #region IEC Text Editor

        #region flow control foreground color
        public static Color FlowControlForegroundColor
        {
            get
            {
                // Turns the stored invariant string back into a Color. Defaults to black when no
                // string is stored.
                if (IECTextEditOptionKey.HasValue(FLOW_CONTROL_FOREGROUND_COLOR, typeof(String)))
                    return (Color)(COLOR_CONVERTER.ConvertFromInvariantString((String)IECTextEditOptionKey[FLOW_CONTROL_FOREGROUND_COLOR]));
                return Color.Black;
            }
            set
            {
                // Writes the invariant string form so that the getter's String type check and
                // conversion can read it back.
                IECTextEditOptionKey[FLOW_CONTROL_FOREGROUND_COLOR] = COLOR_CONVERTER.ConvertToInvariantString(value);
            }
        }
        #endregion

        #region flow control background color
        public static Color FlowControlBackgroundColor
        {
            get
            {
                if (IECTextEditOptionKey.HasValue(FLOW_CONTROL_BACKGROUND_COLOR, typeof(String)))
                    return (Color)(COLOR_CONVERTER.ConvertFromInvariantString((String)IECTextEditOptionKey[FLOW_CONTROL_BACKGROUND_COLOR]));
                // Default background for flow control when no string is stored.
                return Color.PaleGreen;
            }
            set
            {
                IECTextEditOptionKey[FLOW_CONTROL_BACKGROUND_COLOR] = COLOR_CONVERTER.ConvertToInvariantString(value);
            }
        }
        #endregion

        #region monitoring foreground color
        public static Color MonitoringForegroundColor
        {
            get
            {
                if (IECTextEditOptionKey.HasValue(MONITORING_FOREGROUND_COLOR, typeof(String)))
                    return (Color)( COLOR_CONVERTER.ConvertFromInvariantString((String)IECTextEditOptionKey[MONITORING_FOREGROUND_COLOR]));
                return Color.Black;
            }
            set
            {
                IECTextEditOptionKey[MONITORING_FOREGROUND_COLOR] = COLOR_CONVERTER.ConvertToInvariantString(value);
            }
        }
        #endregion

        #region monitoring background color
        public static Color MonitoringBackgroundColor
        {
            get
            {
                if (IECTextEditOptionKey.HasValue(MONITORING_BACKGROUND_COLOR, typeof(String)))
                    return (Color)( COLOR_CONVERTER.ConvertFromInvariantString( (String)IECTextEditOptionKey[MONITORING_BACKGROUND_COLOR]));
                // Default background for monitoring when no string is stored.
                return Color.PeachPuff;
            }
            set
            {
                IECTextEditOptionKey[MONITORING_BACKGROUND_COLOR] = COLOR_CONVERTER.ConvertToInvariantString(value);
            }
        }
        #endregion

        #region monitoring precision of float
        public static Int32 MonitoringFloatPrecision
        {
            get
            {
                if (IECTextEditOptionKey.HasValue(MONITORING_FLOAT_PRECISION, typeof(Int32)))
                    return (Int32)IECTextEditOptionKey[MONITORING_FLOAT_PRECISION];
                // Default precision when no Int32 is stored.
                return 3;
            }
            set
            {
                IECTextEditOptionKey[MONITORING_FLOAT_PRECISION] = value;
            }
        }
        #endregion

        #region monitoring string length
        public static Int32 MonitoringStringLength
        {
            get
            {
                if (IECTextEditOptionKey.HasValue(MONITORING_STRING_LENGTH, typeof(Int32)))
                    return (Int32)IECTextEditOptionKey[MONITORING_STRING_LENGTH];
                // Default length when no Int32 is stored; no range is enforced.
                return 10;
            }
            set
            {
                IECTextEditOptionKey[MONITORING_STRING_LENGTH] = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Obtained again through CreateSubKey on every access. Each getter above asks for it
        /// twice, once for HasValue and once for the indexer. Unlike the other keys it is public.
        /// </summary>
        public static IOptionKey OptionKey
        {
			get
			{
				return SystemInstances.OptionStorage.GetRootKey( OptionRoot.User ).CreateSubKey( SUB_KEY );
			}
        }
        /// <summary>
        /// Same section name as OptionKey but under the UserProject root, so its values are
        /// separate from the User-root ones.
        /// </summary>
        private static IOptionKey UserProjectOptionKey
        {
            get
            {
                return SystemInstances.OptionStorage.GetRootKey( OptionRoot.UserProject ).CreateSubKey( SUB_KEY );
            }
        }

        private static IOptionKey IECTextEditOptionKey
        {
            get
            {
                // User root section for the IEC text editor settings, obtained again on each
                // access.
                return SystemInstances.OptionStorage.GetRootKey( OptionRoot.User ).CreateSubKey( IEC_TEXTEDIT_SUB_KEY );
            }
        }
        
        
        #endregion
    }
}
