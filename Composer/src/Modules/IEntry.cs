namespace PELTELOR.ElreVia.Composer
{
    /// <summary>An entry of a module declaration: a section (ISec) or a definition (IDef).</summary>
    public interface IEntry
    {
    }
}
