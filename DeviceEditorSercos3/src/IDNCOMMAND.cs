namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>What a startup parameter does with its IDN: write the value, read and compare it, or execute the procedure command.</summary>
    public enum IDNCOMMAND
    {
        Write,
        Read,
        Execute
    }
}
