namespace PELTELOR.ElreVia.DeviceEditorProfibus.Data
{
    /// <summary>
    /// The parameters of a DP module: its configuration identifier (as the GSD gives it) and its
    /// I/O channels, one parameter per input or output item, numbered on from Input.Id and Output.Id.
    /// </summary>
    public static class ModuleParams
    {
        public static readonly ParamDescription CfgIdentifier = new ParamDescription(1, "CfgIdentifier", "BYTE");
        public static readonly ParamDescription Input = new ParamDescription(1000, "Input", "BYTE");
        public static readonly ParamDescription Output = new ParamDescription(2000, "Output", "BYTE");
    }
}
