using _3S.ElreVia._PlotLib;
using _3S.ElreVia.Core;
using _3S.ElreVia.Core.LanguageModel;
using _3S.ElreVia.Core.Objects;
using _3S.ElreVia.Core.Session;
using _3S.ElreVia.VisualElem;
using _3S.ElreVia.VisualElem.VisualElements;
using _3S.ElreVia.VisualObject.CodeGeneration;
using _3S.ElreVia.Controls;

namespace _3S.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Names of ST variables used in generated code. Several must match the declarations in
    /// GenerateInitFbDeclaration, and "subDivX"/"subDivY" are prefixes of subDivX0, subDivX1 and so
    /// on.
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
