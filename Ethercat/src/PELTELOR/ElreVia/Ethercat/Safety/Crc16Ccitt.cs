namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>CRC-16-CCITT (polynomial 0x1021, most significant bit first) from a start value.</summary>
    public class Crc16Ccitt
    {
        private const ushort Polynomial = 0x1021;
        private readonly ushort _usInitialValue;

        public Crc16Ccitt(ushort usInitialValue)
        {
            _usInitialValue = usInitialValue;
        }

        /// <summary>The CRC of the first usLength bytes, high byte first.</summary>
        public byte[] ComputeChecksumBytes(byte[] byData, ushort usLength)
        {
            ushort crc = _usInitialValue;
            for (int i = 0; i < usLength; i++)
            {
                crc ^= (ushort)(byData[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ Polynomial) : (ushort)(crc << 1);
            }
            return new byte[] { (byte)(crc >> 8), (byte)(crc & 0xFF) };
        }
    }
}
