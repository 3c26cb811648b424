namespace PELTELOR.ElreVia.VisualObject.CodeGenerationTableDefinition
{
    /// <summary>The members of a table's cells that are not initialised in the generated code.</summary>
    internal static class VariableInitializationMapping
    {
        /// <summary>Parts of member paths; the row header's check in LanguageModelUtils follows this list.</summary>
        public static readonly string[] OMITTABLE_VARIABLES = { "m_pInputHandler" };
    }
}
