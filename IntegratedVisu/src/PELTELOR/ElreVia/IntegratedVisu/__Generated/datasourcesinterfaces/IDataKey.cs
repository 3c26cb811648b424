namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The key that IDataBinder.Process, IDataReader.Read and IDataWriter.Write take. No caller reads a member of it.
    /// </summary>
    public interface IDataKey
    {
    }
}
