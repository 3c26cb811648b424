namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The header of a module declaration as written: MODULE NAME IMPLEMENTED_BY FB.</summary>
    public class DeclSyn
    {
        public LPos Pos { get; set; }

        public IModule ModuleName { get; set; }

        public string ImplementedBy { get; set; }
    }
}
