using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Helper class for fdt options
    /// </summary>
    abstract class FdtOptionHelper
    {
        /// <summary>
        /// Option key for application options (userprofile)
        /// </summary>
        internal static readonly string FDT_KEY = "{C1C52F1C-FD9D-40cd-8E62-D1512B6171C7}";

        private static readonly string VERBOSE_MODE = "VerboseMode";

        /// <summary>
        /// Gets a Boolean indicating whether verbose messages are enabled
        /// </summary>
        internal static bool VerboseMode
        {
            // False when the option is missing or not stored as bool, so verbose output is off by
            // default.
            get { return OptionKeyUser.HasValue(VERBOSE_MODE, typeof (bool)) && ((bool) OptionKeyUser[VERBOSE_MODE]); }
        }

        /// <summary>
        /// Gets the option key.
        /// </summary>
        /// <value>The option key.</value>
        private static PELTELOR.ElreVia.Core.Options.IOptionKey OptionKeyUser
        {
            // CreateSubKey runs on every read, so the user subkey exists after the first query
            // even if nothing was ever written.
            get { return PELTELOR.ElreVia.Core.SystemInstances.OptionStorage.GetRootKey(PELTELOR.ElreVia.Core.Options.OptionRoot.User).CreateSubKey(FDT_KEY); }
        }
    }
}
