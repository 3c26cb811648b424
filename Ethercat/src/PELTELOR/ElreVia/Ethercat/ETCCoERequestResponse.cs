namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// An SDO request to a slave and its reply: the object (index and sub-index), the whole data
    /// and the part of it that one service carries (at most 255 bytes at uiPacketOffset).
    /// </summary>
    public class ETCCoERequestResponse
    {
        public enum ETCCoESDOCommands : byte
        {
            SDOREAD = 1,
            SDOWRITE = 2,
            SDOREADRESPONSE = 3,
            SDOWRITERESPONSE = 4,
            SDOERROR = 5
        }

        public ETCCoESDOCommands bySDOCommand;
        public ushort uiIndex;
        public byte bySubIndex;
        public ushort uiCompleteDataSize;
        public ushort uiPacketOffset;
        public byte byPacketSize;
        public byte[] byData;
    }
}
