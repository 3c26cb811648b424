namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>The section (VAR, VAR_INPUT, ..., VAR_GLOBAL) that a declaration goes into.</summary>
    public enum VarDeclarationScope
    {
        Local,
        Input,
        Output,
        InOut,
        Temp,
        Static,
        Global,
        GlobalVariables = Global,
    }
}
