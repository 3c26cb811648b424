namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>What InitialValue.Determine found for an access path.</summary>
    public enum InitialValueResult
    {
        /// <summary>The initial value was found.</summary>
        OK,
        /// <summary>A variable, member or array element of the path is not declared, or an index is out of its bounds.</summary>
        NotFound,
        /// <summary>The type of a variable of the path is named but declared nowhere.</summary>
        TypeFoundNotDeclared,
        /// <summary>The path is declared, but neither it nor anything around it gives it an initial value.</summary>
        NoInitialValue,
    }
}
