using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A trace object as the visualisation's trace element reads it.</summary>
    public interface ITraceObject5 : IObject
    {
    }

    /// <summary>A record of a trace: its name, its variables, the samples the controller keeps.</summary>
    public interface ITraceRecord
    {
        string stRecordName { get; }

        List<TraceVariable> VariableList { get; }

        uint uiBufferEntries { get; }
    }

    /// <summary>A traced variable with its display: shown, and the warnings above and below its limits.</summary>
    public interface ITraceVariable2 : ITraceVariable
    {
        bool bVisible { get; }

        bool bActivateMaxWarning { get; }

        bool bActivateMinWarning { get; }
    }

    /// <summary>The plot of a trace record: its look, its axis systems and one graph a shown variable.</summary>
    public interface IPlotLib
    {
        bool GetBindAllXAxis();
        Color GetBackColor();
        Color GetBackColorOnSelection();
        bool GetVisibleEx();
        string GetAppearanceName();
        IAxisSystemInterface[] GetAxis();
        IGraphInterface[] GetGraph();
    }

    public interface IAxisSystemInterface
    {
        IAxisSystemConfigClass GetProperties();
    }

    /// <summary>An axis system: its ranges (frontiers, boxed floats), place, pen, descriptions and subdivisions.</summary>
    public interface IAxisSystemConfigClass
    {
        object GetXFrontiers();
        object GetYFrontiers();
        int GetForceFrontiers();
        Point GetPosition();
        Point GetDirection();
        Pen GetPen();
        int GetPaintArrow();
        int GetArrowSize();
        string GetDescriptionXText();
        int GetDescriptionXStyle();
        int GetDescriptionYStyle();
        ISubDivisionConfigClass[] GetPsubX();
        ISubDivisionConfigClass[] GetPsubY();
    }

    /// <summary>The ticks of an axis: every Division units, with labels and a grid.</summary>
    public interface ISubDivisionConfigClass
    {
        float GetDistance();
        float GetDivision();
        int GetSize();
        int GetLabelAlignmentType();
        int GetTypeOfLabel();
        bool GetGrid();
        Point GetDirection();
        Pen GetPen();
        Pen GetGridPen();
        Font GetLabelFont();
        Pen GetLabelColor();
    }

    public interface IGraphInterface
    {
        IGraphTypeConfigClass GetProperties();
    }

    /// <summary>A graph: its pen, its warning limits (boxed floats) and the pen beyond them.</summary>
    public interface IGraphTypeConfigClass
    {
        int GetNType();
        string GetTypeName();
        int GetLabeled();
        Pen GetPen();
        Pen GetMaximumWarningPen();
        object GetMaximumWarning();
        object GetMinimumWarning();
    }
}
