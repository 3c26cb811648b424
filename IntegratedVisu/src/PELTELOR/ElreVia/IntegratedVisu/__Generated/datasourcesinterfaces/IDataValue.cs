namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The value that IDataWriter.Write takes. No caller reads a member of it.
    /// </summary>
    public interface IDataValue
    {
    }
}
