namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>
    /// Told of the progress and the problems of a PLCopenXML import.
    /// </summary>
    public interface IImportReporter
    {
    }
}
