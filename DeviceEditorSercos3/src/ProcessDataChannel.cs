using System;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>One direction of the process data of a function group entry: channel width in bits, number of channels, type.</summary>
    public class ProcessDataChannel
    {
        public EIDN EIDN;
        public UInt16 uiChannelWidth;
        public UInt16 uiChannelNbr;
        public int ByteSize;
        public bool IsSigned;
        public string stDataType = string.Empty;
        public bool bConfigurableAsCC;
    }
}
