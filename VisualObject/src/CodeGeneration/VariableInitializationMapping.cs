namespace PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition
{
    /// <summary>The members of a table's cells that are not initialised in the generated code.</summary>
    internal static class VariableInitializationMapping
    {
        /// <summary>Parts of member paths; the row header's check in LanguageModelUtils follows this list.</summary>
        public static readonly string[] OMITTABLE_VARIABLES = { "m_pInputHandler" };
    }
}

namespace PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition
{
    /// <summary>The input action code of a table's cells, collected for the table's columns.</summary>
    internal class ColumnInputActions
    {
        private readonly System.Collections.Generic.List<ColumnInputAction> _actions = new System.Collections.Generic.List<ColumnInputAction>();

        public void AddColumnInputAction(ColumnInputAction action)
        {
            _actions.Add(action);
        }
    }

    /// <summary>The code of one input action of a cell, in the inputs block's method of its event.</summary>
    internal class ColumnInputAction
    {
        public ColumnInputAction(string stMethod, string stCode, VisualElem.IVisualElem cell, string[] expressions)
        {
            Method = stMethod;
            Code = stCode;
            Cell = cell;
            Expressions = expressions;
        }

        public string Method { get; }

        public string Code { get; }

        public VisualElem.IVisualElem Cell { get; }

        public string[] Expressions { get; }
    }
}
