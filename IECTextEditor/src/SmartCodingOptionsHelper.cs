using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>The user's "smart coding" options of the text editor.</summary>
    internal static class SmartCodingOptionsHelper
    {
        private const string SUB_KEY = "{C5D71A3E-8B42-4F9D-A6E0-1B2C3D4E5F60}";
        private const string ENABLE_PRECOMPILE_CHECK = "EnablePreCompileCheck";

        /// <summary>Whether the editor marks the messages of the precompile check (on unless the user turned it off).</summary>
        internal static bool EnablePreCompileCheck
        {
            get
            {
                IOptionKey key = APEnvironment.OptionStorage?.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY);
                return key == null || !key.HasValue(ENABLE_PRECOMPILE_CHECK, typeof(bool)) || (bool)key[ENABLE_PRECOMPILE_CHECK];
            }
        }
    }
}
