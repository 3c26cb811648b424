namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// A logical device of a description file, kept once for each id and revision. The converter
    /// reads no logical devices from the files yet, so none is made.
    /// </summary>
    internal class ETCLogicalDevice
    {
        public string stDeviceId;

        public string sProductRevisionNo;

        public string GetDeviceIdString() => stDeviceId;
    }
}
