namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>Told of the progress and the problems of a PLCopen XML export of a body.</summary>
    public interface IPLCopenXMLExportReporter
    {
    }
}
