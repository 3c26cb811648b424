namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What IDataStore.Link and Unlink take. It stood nowhere; no caller reads a member of it.
    /// </summary>
    public interface IDataLink
    {
    }
}
