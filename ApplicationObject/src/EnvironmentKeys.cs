namespace PELTELOR.ElreVia.ApplicationObject
{
    /// <summary>
    /// Sections and keys of the values by which a device or an OEM customises the online behaviour.
    /// </summary>
    public static class EnvironmentKeys
    {
        /// <summary>The section of the online manager's values.</summary>
        public const string OnlineManager = "OnlineManager";

        /// <summary>The text shown instead of the standard one when the controller cannot be reached.</summary>
        public const string ValNotConnectedExceptionText = "NotConnectedExceptionText";
    }
}
