/*
 * Constant names of members that generated code refers to. "axisSystem", "axisSystemConfig",
 * "arrLineGraph" and "arrGraphTypeConfig" match the variables declared in the trace function block
 * template. "subDivX" and "subDivY" match the start of the subDivX0/subDivY0 names declared there.
 */
using PELTELOR.ElreVia._PlotLib;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Session;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElem.VisualElements;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.Controls;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Abstract and made up only of constants, so it is never instantiated and is used only through
    /// its fields.
    /// </summary>
    public abstract class VariableNames
    {
        public const string PlotLib = "m_plotLib";
        public const string AxisSystem = "axisSystem";
        public const string AxisSystemConfig = "axisSystemConfig";
        public const string LineGraph   = "arrLineGraph";
        public const string GraphTypeConfig   = "arrGraphTypeConfig";
        public const string StaticPosition   = "m_StaticPosition";

        public const string SubDivisionVectorX   = "subDivX";
        public const string SubDivisionVectorY   = "subDivY";
    }
}
