using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>Checks the expressions that a trace records against the application's language model.</summary>
    internal static class ConfH
    {
        /// <summary>The text of an editor's selection that was dragged here.</summary>
        internal static bool GetQualifiedExpressionFromSelectionData(IDataObject data, out string stExpression)
        {
            stExpression = data.GetData("AP_EditorSelectionData") as string;
            return !string.IsNullOrWhiteSpace(stExpression);
        }

        /// <summary>
        /// The type of POU.VARIABLE (a program's or a global variable list's variable) in the
        /// application of the trace; an error text when the application was not built, the POU or the
        /// variable is unknown.
        /// </summary>
        internal static Pair<IType, string> DetermineType(IMetaObject moTrace, string stExpression)
        {
            string[] astParts = (stExpression ?? string.Empty).Trim().Split('.');
            if (astParts.Length != 2)
                return new Pair<IType, string>(null, string.Format(Strings.Err_NoVariable_1, stExpression));
            ISignature[] signatures = APEnvironment.LanguageModelMgr.FindSignaturesByName(moTrace.ProjectHandle, moTrace.ObjectGuid, astParts[0].Trim());
            if (signatures.Length == 0)
                return new Pair<IType, string>(null, string.Format(Strings.Err_NoVariable_1, stExpression));
            IVariable variable = signatures[0][astParts[1].Trim()];
            if (variable == null)
                return new Pair<IType, string>(null, string.Format(Strings.Err_NoVariable_1, stExpression));
            return new Pair<IType, string>(variable.Type, string.Empty);
        }

        /// <summary>True when the expression is a variable of a type that the controller can record.</summary>
        internal static bool IsTraceVariable(IMetaObject moTrace, string stExpression, bool bTraceManagerUsed, out IType type, out string stNormalizedExpression)
        {
            Pair<IType, string> result = DetermineType(moTrace, stExpression);
            type = result.first;
            stNormalizedExpression = (stExpression ?? string.Empty).Trim();
            return type != null && Helper.IsTraceType(type.Class);
        }
    }
}
