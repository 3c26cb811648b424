using System;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    // The values that elements of kinds the tree does not hold (trace, XY chart, client objects,
    // tables) keep in their members, with the members that the rename of their variables reaches.

    /// <summary>A member value: a variable shown through a unit conversion.</summary>
    public interface IVariableWithConversion
    {
        string Variable { get; set; }

        string Conversion { get; set; }
    }

    /// <summary>A member value: a constant that an expression may replace.</summary>
    public interface IConstantWithOptionalExpression
    {
        string Expression { get; set; }
    }

    /// <summary>A member value: a font size given by an expression.</summary>
    public interface IFontSizeObject
    {
        string Expression { get; set; }
    }

    /// <summary>The member value of a trace element: its trace configuration.</summary>
    public interface ITraceMgrPacketContainer
    {
        ITraceMgrPacket Packet { get; }
    }

    public interface ITraceMgrPacket
    {
        string TriggerVariable { get; set; }

        string Condition { get; set; }

        ITraceMgrVariable[] Variables { get; }

        ITraceMgrAppearance Appearance { get; }
    }

    public interface ITraceMgrAppearance
    {
        object Diagram { get; }
    }

    public interface ITraceMgrVariable
    {
        string VariableName { get; set; }
    }

    public interface ITraceMgrVariable3 : ITraceMgrVariable
    {
        string VisibilityVariableName { get; set; }
    }

    public interface IDiagramSettings5
    {
        ITrendVariableDisplayInfo[] VariableSettings { get; }
    }

    public interface ITrendVariableDisplayInfo
    {
        string VariableName { get; set; }

        string VisibilityValue { get; set; }
    }

    /// <summary>The field of a trace configuration that a source position of its generated code names.</summary>
    public enum EEditorPosition
    {
        Invalid, TriggerVariable, Condition, DiagVariable, Visibility, YMin, YMax
    }

    public interface IEditorPositionCalculator
    {
        /// <summary>The field of the position; for a variable's field also the variable's index.</summary>
        EEditorPosition DetermineEditorPosition(EEditorPosition position, out int iVariableIndex);
    }

    /// <summary>The member value of an XY chart element: its configuration.</summary>
    public interface IXYChartPropertiesPacketContainer
    {
        IXYChartPropertiesPacket Packet { get; }
    }

    public interface IXYChartPropertiesPacket
    {
        string VariableUpdate { get; set; }

        string AutoUpdEnaVariable { get; set; }

        string VariableElement { get; set; }

        string MainCursorPosVariable { get; set; }

        IXYChartPropertiesAxis[] Axes { get; }

        IXYChartPropertiesCurve[] Curves { get; }
    }

    public interface IXYChartPropertiesAxis
    {
        string VariableAxis { get; set; }
    }

    public interface IXYChartPropertiesAxis2 : IXYChartPropertiesAxis
    {
        string MinValueVar { get; set; }

        string MaxValueVar { get; set; }
    }

    public interface IXYChartPropertiesCurve
    {
        string CurveVariable { get; set; }

        string ValueVariable { get; set; }

        string DataXVariable { get; set; }

        string DataXVariablePath { get; set; }

        string DataYVariable { get; set; }

        string DataYVariablePath { get; set; }

        string DataXVariableElement { get; set; }

        string DataYVariableElement { get; set; }
    }

    public interface IXYChartPropertiesCurve2 : IXYChartPropertiesCurve
    {
        /// <summary>Flags of the index values; 8: a value that names no variable.</summary>
        int DataIxMinValueAttrib { get; }

        string DataIxMinValue { get; set; }

        int DataIxMaxValueAttrib { get; }

        string DataIxMaxValue { get; set; }
    }

    /// <summary>The field of an XY chart configuration that a source position of its generated code names.</summary>
    public enum EXYCodeGenPosition
    {
        Invalid, UpdateVariable, AutoUpdateEna, XYVariable, CursorPos, AxisVariable, AxisRangeMinVariable, AxisRangeMaxVariable,
        CurveVariable, CurveArrayVariableY, CurveArrayVariableX, CurveArrayVariableY_Y, CurveArrayVariableElementIndexX,
        CurveArrayVariableElementIndexY, CurveArrayVariableMinIndex, CurveArrayVariableMaxIndex
    }

    public interface IXYChartConfigurator
    {
        /// <summary>The field of the position; for an axis' or a curve's field also its number (from 1).</summary>
        EXYCodeGenPosition DetermineEditorPosition(ushort usPosition, out int iNumber);
    }

    /// <summary>An element that the client shows with a configuration of its own (animation, foreground).</summary>
    public interface IVisualClientObject : IVisualElem
    {
        object ClientObjectConfiguration { get; }
    }

    public interface IVisualClientObject2 : IVisualClientObject
    {
        new object ClientObjectConfiguration { get; set; }
    }

    public interface IClientObjectConfiguration2
    {
        string AnimationDuration { get; set; }

        string BringToForeground { get; set; }
    }

    /// <summary>The field of a client object's configuration that a source position names.</summary>
    public enum AdditionalElementPositionFlag
    {
        AdditionalElementPositionInvalid = 0,
        AdditionalElementPositionAnimationDuration = 1,
        AdditionalElementPositionBringToForeground = 2
    }

    /// <summary>The columns of a table element (shared: each use initialises it with its element first).</summary>
    public interface ITableComplexElementDelegate3
    {
        void Initialize(IVisualElem table);

        int GetColumnCount();
    }
}

namespace PELTELOR.ElreVia.VisualObject.Refactoring
{
    using System.Collections.Generic;

    /// <summary>Finds nodes in an element's description tree.</summary>
    internal static class TypeNodeTreeUtilities
    {
        /// <summary>The structured node of the table's column (the top nodes' children with the attribute "Column", in order), or null.</summary>
        internal static IStructuredTypeNode GetColumnNode(int iColumn, IVisualElem table)
        {
            List<IStructuredTypeNode> columns = new List<IStructuredTypeNode>();
            foreach (ITypeNode node in table.DescriptionTree.TypeNodes)
                Collect(node, columns);
            return iColumn < columns.Count ? columns[iColumn] : null;
        }

        private static void Collect(ITypeNode node, List<IStructuredTypeNode> columns)
        {
            if (node is IStructuredTypeNode && node.HasAttribute("Column"))
                columns.Add((IStructuredTypeNode)node);
            for (int i = 0; i < node.ChildCount; i++)
                Collect(node.GetChild(i), columns);
        }

        /// <summary>The first node at or below the node that has the attribute, or null.</summary>
        internal static ITypeNode FindNodeByAttribute(ITypeNode node, string stAttribute)
        {
            if (node.HasAttribute(stAttribute))
                return node;
            for (int i = 0; i < node.ChildCount; i++)
            {
                ITypeNode found = FindNodeByAttribute(node.GetChild(i), stAttribute);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
