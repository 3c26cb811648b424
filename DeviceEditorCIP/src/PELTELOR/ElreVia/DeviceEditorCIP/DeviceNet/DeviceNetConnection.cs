using System;

namespace PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet
{
    /// <summary>
    /// An I/O connection of a DeviceNet device ("PollInfo", "StrobeInfo", "COSInfo", "CyclicInfo"
    /// of the IO_Info section): the compatible inputs and the default input and output entries.
    /// </summary>
    public class DeviceNetConnection
    {
        /// <summary>
        /// The connection kinds; the values are the bits of the EDS compatibility masks.
        /// </summary>
        [Flags]
        public enum ConnectionType : ushort
        {
            NONE = 0,
            POLLED = 0x1,
            STROBED = 0x2,
            COS = 0x4,
            CYCLIC = 0x8
        }

        public ConnectionType Type;

        /// <summary>
        /// The input connections (bits of the IO_Info section's inputs) that this connection may use.
        /// </summary>
        public ushort uiCompatibleInputs;

        public DeviceNetIOEntry InputObject;

        public DeviceNetIOEntry OutputObject;

        /// <summary>
        /// Reads "mask, default input, default output"; false when the mask is no number. The
        /// defaults are looked up among the section's entries read before (0 means none).
        /// </summary>
        public bool ParseConnectionLine(string stLine, CIPEDSFile.IOInfoSection ioInfo)
        {
            string[] items = CIPHelper.SplitLine(stLine);
            uint uiValue;
            if (items.Length < 1 || !DeviceNetIOEntry.TryParseNumber(items[0], out uiValue))
                return false;
            uiCompatibleInputs = (ushort)uiValue;
            if (items.Length > 1 && DeviceNetIOEntry.TryParseNumber(items[1], out uiValue) && uiValue != 0)
                InputObject = ioInfo.GetInputByKey(uiValue);
            if (items.Length > 2 && DeviceNetIOEntry.TryParseNumber(items[2], out uiValue) && uiValue != 0)
                OutputObject = ioInfo.GetOutputByKey(uiValue);
            return true;
        }

        public override string ToString()
        {
            return Type.ToString();
        }
    }
}
