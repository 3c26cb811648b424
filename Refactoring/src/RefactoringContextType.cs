namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>What the user points at for a refactoring.</summary>
    public enum RefactoringContextType
    {
        Undetermined,
        /// <summary>An object (a POU) in the project tree, or its name in its declaration.</summary>
        ProjectNode,
        /// <summary>A global variable list (the object whose name qualifies its variables).</summary>
        GlobalVar,
        /// <summary>A variable in a declaration editor.</summary>
        VarDecInVarDecEditor,
        /// <summary>A property in a declaration editor.</summary>
        PropertyDecInPropertyDecEditor,
        /// <summary>Nothing that can be refactored.</summary>
        None,
        /// <summary>The declaration that an object (a cam) makes in the language model.</summary>
        Declaration,
    }
}
