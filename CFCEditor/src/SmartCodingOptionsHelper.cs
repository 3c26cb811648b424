/*
 * Boolean smart-coding switches kept in one User-root section under SUB_KEY. Each property reads
 * its stored value, or returns a default when none of Boolean type exists, and writes the value
 * back on set. All of them default to true except EnableCoolIntelliSense, which defaults to false.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal abstract class SmartCodingOptionsHelper
    {
        #region smart coding options page 1

        private static readonly String ENABLE_AUTODECLARE    = "EnableAutoDeclare";
        private static readonly String ENABLE_INTELLISENSE   = "EnableIntelliSense";
        private static readonly String ENABLE_COOLINTELLISENSE = "EnableCoolIntelliSense";
        private static readonly String ENABLE_AUTOFORMAT     = "EnableAutoFormat";

        //global key of the plugin
        private static readonly String SUB_KEY = "{24F0D403-55B9-41af-A07F-8C46BDAEEF8E}";

        /// <summary>
        /// The stored value name is ENABLE_PRECOMCHECK, declared at the end of the region. Static
        /// field initializers run before any property body, so the order of declaration does not
        /// matter.
        /// </summary>
        public static Boolean EnablePreCompileCheck
        {
            get
            {
                // The negated HasValue short-circuits. With no Boolean stored the result is true,
                // and the cast is reached only when a Boolean exists.
                return !OptionKey.HasValue(ENABLE_PRECOMCHECK, typeof(Boolean)) || (Boolean)OptionKey[ENABLE_PRECOMCHECK];
            }
            set
            {
                OptionKey[ENABLE_PRECOMCHECK] = value;
            }
        }
        public static Boolean EnableFBAutoName
        {
            get
            {
                return !OptionKey.HasValue(ENABLE_FBAUTONAME, typeof(Boolean)) || (Boolean)OptionKey[ENABLE_FBAUTONAME];
            }
            set
            {
                OptionKey[ENABLE_FBAUTONAME] = value;
            }
        }
        public static Boolean EnableAutoDeclare
        {
            get
            {
                return !OptionKey.HasValue(ENABLE_AUTODECLARE, typeof(Boolean)) || (Boolean)OptionKey[ENABLE_AUTODECLARE];
            }
            set
            {
                OptionKey[ENABLE_AUTODECLARE] = value;
            }
        }

        public static Boolean EnableIntelliSense
        {
            get
            {
                return !OptionKey.HasValue(ENABLE_INTELLISENSE, typeof(Boolean)) || (Boolean)OptionKey[ENABLE_INTELLISENSE];
            }
            set
            {
                OptionKey[ENABLE_INTELLISENSE] = value;
            }
        }

        public static Boolean EnableCoolIntelliSense
        {
            get
            {
                // Uses the opposite pattern with &&, so a missing value reads as false.
                return OptionKey.HasValue(ENABLE_COOLINTELLISENSE, typeof(Boolean)) && (Boolean)OptionKey[ENABLE_COOLINTELLISENSE];
            }
            set
            {
                OptionKey[ENABLE_COOLINTELLISENSE] = value;
            }
        }

        public static Boolean EnableAutoFormat
        {
            get
            {
                return !OptionKey.HasValue(ENABLE_AUTOFORMAT, typeof(Boolean)) || (Boolean)OptionKey[ENABLE_AUTOFORMAT];
            }
            set
            {
                OptionKey[ENABLE_AUTOFORMAT] = value;
            }
        }

        /// <summary>
        /// Stored as "EnableFBAutoNames". The property reads and writes only under this string, so
        /// changing it would orphan values saved earlier.
        /// </summary>
        private static readonly String ENABLE_FBAUTONAME = "EnableFBAutoNames";

        private static readonly String ENABLE_PRECOMCHECK = "EnablePrecomCheck";

        #endregion

        /// <summary>
        /// Obtained again through CreateSubKey each time, so every getter above asks for the key
        /// twice.
        /// </summary>
        private static IOptionKey OptionKey
        {
            get
            {
                return SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey( SUB_KEY );
            }
        }
    }
}
