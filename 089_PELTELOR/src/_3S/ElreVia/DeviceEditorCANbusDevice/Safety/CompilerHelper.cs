namespace _3S.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using _3S.ElreVia.DeviceObject;

    /// <summary>
    /// Holds no members.
    /// </summary>
    public class CompilerHelper
    {
    }
}
