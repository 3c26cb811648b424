namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// An extra column that a bus plug-in adds to a found device in the scan's list: its index and
    /// title, the value's IEC type code and the value, and the factory that made it.
    /// </summary>
    public class DeviceScanAdditionalParameters
    {
        public int nColumnIndex;

        public string stColumnName;

        public ushort wType;

        public string stValue;

        public IDeviceScannerFactory factory;
    }
}
