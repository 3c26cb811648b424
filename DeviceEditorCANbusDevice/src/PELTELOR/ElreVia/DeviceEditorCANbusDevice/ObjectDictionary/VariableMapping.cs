namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// The IEC variable that an object's I/O channel is mapped to, as read from the device's
    /// parameter: the variable, whether a new variable is created, and its default name.
    /// </summary>
    public class VariableMapping
    {
        public string stVariable;

        public bool bCreateVariable;

        public string stDefaultVariable;
    }
}
