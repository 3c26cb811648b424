using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The type of a traced expression and an error text ("" when none; a null type is an error).</summary>
    public delegate Pair<IType, string> DetermineTypeT(string stExpression);

    /// <summary>The texts of the cursors' values of a signal, and their difference.</summary>
    internal delegate FCursorsDrawInfo GetCursorsDrawInfo(TraceSignal ts);
}
