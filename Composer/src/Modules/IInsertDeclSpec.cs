namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Sections that an extension inserts into the declarations of other extensions.</summary>
    public interface IInsertDeclSpec
    {
    }
}
