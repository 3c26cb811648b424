namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What IDataStore.Link and Unlink take. No caller reads a member of it.
    /// </summary>
    public interface IDataLink
    {
    }
}
