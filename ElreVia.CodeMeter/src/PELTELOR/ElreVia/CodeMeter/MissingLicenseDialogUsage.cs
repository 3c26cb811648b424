namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// Indicates where the missing license dialog was invoked from  current use: StartUp / Runtime Licensing
    /// </summary>
    public enum MissingLicenseDialogUsage
    {
        /// <summary>
        /// Implicitly 0, so an unassigned value of this type reads StartUp.
        /// </summary>
        StartUp,
        Runtime
    }
}
