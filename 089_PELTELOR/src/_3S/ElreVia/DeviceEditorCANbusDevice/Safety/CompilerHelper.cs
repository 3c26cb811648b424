namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using PELTELOR.ElreVia.DeviceObject;

    /// <summary>
    /// Holds no members.
    /// </summary>
    public class CompilerHelper
    {
    }
}
