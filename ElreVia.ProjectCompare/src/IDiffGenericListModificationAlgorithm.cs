namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Pairs the entries of two lists of a compare (no plug-in serves one yet).</summary>
    public interface IDiffGenericListModificationAlgorithm
    {
    }
}
