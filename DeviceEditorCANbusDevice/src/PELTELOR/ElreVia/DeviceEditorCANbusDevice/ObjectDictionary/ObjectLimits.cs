using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// The value range of an object: its low and high limit as the EDS file writes them
    /// ("0x1", "254"); an empty text stands for no limit.
    /// </summary>
    public class ObjectLimits : ICloneable
    {
        public ObjectLimits(string stLowLimit, string stHighLimit)
        {
            LowLimit = stLowLimit ?? string.Empty;
            HighLimit = stHighLimit ?? string.Empty;
        }

        public string LowLimit { get; set; }

        public string HighLimit { get; set; }

        public object Clone()
        {
            return new ObjectLimits(LowLimit, HighLimit);
        }
    }
}
