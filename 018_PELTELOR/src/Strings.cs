using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>The strings of the network language (Strings.resources).</summary>
    internal static class Strings
    {
        private static string Get(string stName) => SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), stName);

        public static string NWLErrJumpTargetNotSpecified => Get(nameof(NWLErrJumpTargetNotSpecified));
        public static string NWLErrTooComplexExpression => Get(nameof(NWLErrTooComplexExpression));
        public static string NWLILErrAccuMustBeLoaded => Get(nameof(NWLILErrAccuMustBeLoaded));
        public static string NWLILErrClosingBraceMissing => Get(nameof(NWLILErrClosingBraceMissing));
        public static string NWLILErrClosingBracketOnlyAfterCall => Get(nameof(NWLILErrClosingBracketOnlyAfterCall));
        public static string NWLILErrParamsOnlyInCall => Get(nameof(NWLILErrParamsOnlyInCall));
        public static string NWLILWarnNoEffect => Get(nameof(NWLILWarnNoEffect));
        public static string NWLShortCircuitingOperatorNotSupported => Get(nameof(NWLShortCircuitingOperatorNotSupported));
        public static string NWLWarnStatementEmptyNoEffect => Get(nameof(NWLWarnStatementEmptyNoEffect));
    }
}
