namespace PELTELOR.ElreVia.DeviceEditorProfibus.Data
{
    /// <summary>The I/O items of a DP module as its configuration identifier tells: how many inputs and outputs (bytes or words).</summary>
    public class ModuleConfig
    {
        public int inputCount;
        public int outputCount;
    }
}
