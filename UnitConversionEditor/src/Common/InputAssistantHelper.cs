namespace PELTELOR.ElreVia.UnitConversionEditor.Common
{
    /// <summary>
    /// The kinds of input assistance that the expression fields of the conversion types ask for.
    /// </summary>
    internal static class InputAssistantHelper
    {
        /// <summary>Constants and variables that give a numeric limit, factor or offset.</summary>
        internal const string NumericLimitExpressionInputAssistant = "NumericLimitExpression";

        /// <summary>Completion of the same identifiers while typing.</summary>
        internal const string NumericLimitExpressionIntelliSense = "NumericLimitExpression";
    }
}
