using System;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Class OnlineOptionsHelper, for the Online Options page of the CFC Editor.
    /// </summary>
    internal abstract class OnlineOptionsHelper
    {
        #region display mode option
        /// <summary>
        /// Code for displaying binary monitoring values.
        /// </summary>
        public const Int32 DISPLAYMODE_BINARY = 0;
        /// <summary>
        /// Code for displaying decimal monitoring values.
        /// </summary>
        public const Int32 DISPLAYMODE_DECIMAL = 1;
        /// <summary>
        /// Code for displaying hexadecimal monitoring values.
        /// </summary>
        public const Int32 DISPLAYMODE_HEXADECIMAL = 2;

        /// <summary>
        /// Option name of the display mode option.
        /// </summary>
        public static readonly String DISPLAY_MODE = "DisplayMode";
        /// <summary>
        /// Returns the option value of the display mode.
        /// </summary>
        public static Int32 DisplayMode
        {
            get
            {
                // Stored per user and project; with nothing stored the display is decimal.
                if (OptionKey.HasValue(DISPLAY_MODE, typeof(Int32)))
                    return (Int32)OptionKey[DISPLAY_MODE];
                //default
                return DISPLAYMODE_DECIMAL;
            }
            set
            {
                OptionKey[DISPLAY_MODE] = value;
            }
        }
        #endregion


        /// <summary>
        /// The key, i.e. the ini file section, for the options of the Online Page.
        /// </summary>
        public static readonly String SUB_KEY = "{EFD5A0D8-B437-41b2-87B6-1D745A74AD55}";
        /// <summary>
        /// Returns the option key of the section for the display mode option.
        /// </summary>
        private static IOptionKey OptionKey
        {
            get
            {
                // The user project root, so each project keeps its own display mode.
                return SystemInstances.OptionStorage.GetRootKey(OptionRoot.UserProject).CreateSubKey(SUB_KEY);
            }
        }
    }
}
