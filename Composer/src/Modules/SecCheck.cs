namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Checks a section of a module declaration; false (with messages in the arguments) when it is wrong.</summary>
    public delegate bool SecCheck(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull, ISec sec, ISec secFull);
}
