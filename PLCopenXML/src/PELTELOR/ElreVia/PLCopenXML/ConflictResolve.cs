namespace PELTELOR.ElreVia.PLCopenXML
{
    /// <summary>
    /// What an import does with an object that the project already holds.
    /// </summary>
    public enum ConflictResolve
    {
    }
}
