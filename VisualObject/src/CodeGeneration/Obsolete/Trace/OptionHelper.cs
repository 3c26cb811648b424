/*
 * Stores one boolean option, UnicodeStrings, under a fixed subkey of the local-machine option
 * root; reading yields false unless a boolean value is stored there.
 */
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Obsolete.Trace
{
    internal static class OptionHelper
    {
        private const string UNICODE_STRINGS = "UnicodeStrings";

        /// <summary>
        /// Fetches the root key and calls CreateSubKey on every access; no key object is kept
        /// between calls.
        /// </summary>
        private static IOptionKey OptionKey
        {
            get { return SystemInstances.OptionStorage.GetRootKey( 
                OptionRoot.HKLocalMachine ).CreateSubKey(SUB_KEY);}
        }

        static internal bool UnicodeStrings
        {
            get
            {
				bool stBool = false;
                if ( OptionKey.HasValue( UNICODE_STRINGS, typeof( bool ) ) )
                    stBool = (bool)OptionKey[ UNICODE_STRINGS ];
                return stBool;
            }
            set
            {
                OptionKey[ UNICODE_STRINGS ] = value;
            }
        }

        private const string SUB_KEY = "{246001F4-279D-43AC-B241-948EB31120E1}";
    }
}
