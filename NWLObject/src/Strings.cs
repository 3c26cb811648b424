/*
 * Gives the network language's message and label texts by name, each property reading the resource
 * entry whose key is its own name through the engine's resource manager.
 */
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>The strings of the network language (Strings.resources).</summary>
    internal static class Strings
    {
        /// <summary>
        /// Every property calls this on each read and nothing is cached, so each access performs a
        /// fresh lookup keyed by the Strings type and the entry name.
        /// </summary>
        private static string Get(string stName) => SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), stName);

        /// <summary>
        /// nameof makes the property name the resource key, so renaming a property also changes
        /// which entry it reads; the resource entry has to be renamed along with it.
        /// </summary>
        public static string NWLErrJumpTargetNotSpecified => Get(nameof(NWLErrJumpTargetNotSpecified));
        public static string NWLErrTooComplexExpression => Get(nameof(NWLErrTooComplexExpression));
        public static string NWLILErrAccuMustBeLoaded => Get(nameof(NWLILErrAccuMustBeLoaded));
        public static string NWLILErrClosingBraceMissing => Get(nameof(NWLILErrClosingBraceMissing));
        public static string NWLILErrClosingBracketOnlyAfterCall => Get(nameof(NWLILErrClosingBracketOnlyAfterCall));
        public static string NWLILErrParamsOnlyInCall => Get(nameof(NWLILErrParamsOnlyInCall));
        public static string NWLILWarnNoEffect => Get(nameof(NWLILWarnNoEffect));
        public static string NWLShortCircuitingOperatorNotSupported => Get(nameof(NWLShortCircuitingOperatorNotSupported));
        public static string NWLOperand => Get(nameof(NWLOperand));
        public static string NWLFunctionBlock => Get(nameof(NWLFunctionBlock));
        public static string NWLOperator => Get(nameof(NWLOperator));
        public static string NWLFunction => Get(nameof(NWLFunction));
        public static string NWLProgram => Get(nameof(NWLProgram));
        public static string NWLAction => Get(nameof(NWLAction));
        public static string NWLMethod => Get(nameof(NWLMethod));
        public static string NWLBox => Get(nameof(NWLBox));
        public static string NWLEnEnoAssignment => Get(nameof(NWLEnEnoAssignment));
        public static string NWLAssignment => Get(nameof(NWLAssignment));
        public static string NWLBranch => Get(nameof(NWLBranch));
        public static string NWLStatement => Get(nameof(NWLStatement));
        public static string NWLWarnSemanticsChange => Get(nameof(NWLWarnSemanticsChange));
        public static string NWLErrInconsistencyDetected => Get(nameof(NWLErrInconsistencyDetected));
        public static string RepairCommand_Name => Get(nameof(RepairCommand_Name));
        /// <summary>
        /// These keys must match the resource entries character for character, including the digit
        /// markers and any trailing underscore as in the next name, because nameof passes the
        /// property name unchanged.
        /// </summary>
        public static string ExportVisitor_CalculateRefLocalId_The_type_0_of_the_input_is_not_supported => Get(nameof(ExportVisitor_CalculateRefLocalId_The_type_0_of_the_input_is_not_supported));
        public static string ExportVisitor_CalculateRefLocalId_InputParameter_0_not_found_ => Get(nameof(ExportVisitor_CalculateRefLocalId_InputParameter_0_not_found_));
        public static string The_type_0_is_not_supported => Get(nameof(The_type_0_is_not_supported));
        public static string ExportVisitor_GenerateFBDBlock_The_localId_for_the_element_0_callType_1_instance_2_was_not_generated => Get(nameof(ExportVisitor_GenerateFBDBlock_The_localId_for_the_element_0_callType_1_instance_2_was_not_generated));
        /// <summary>
        /// A new string needs both a property here and an entry of the same name in the resources;
        /// the property alone compiles but still looks up that name at run time.
        /// </summary>
        public static string NWLWarnStatementEmptyNoEffect => Get(nameof(NWLWarnStatementEmptyNoEffect));
    }
}
