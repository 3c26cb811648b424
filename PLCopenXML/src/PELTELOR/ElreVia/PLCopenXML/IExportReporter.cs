namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>
    /// Told of the progress and the problems of a PLCopenXML export.
    /// </summary>
    public interface IExportReporter
    {
    }
}
