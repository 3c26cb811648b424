namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The value that IDataWriter.Write takes. It stood nowhere; no caller reads a member of it.
    /// </summary>
    public interface IDataValue
    {
    }
}
