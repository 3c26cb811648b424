// Stand-in for the IDE platform: the CRC-32 checksum of the compression library (the standard
// reflected CRC-32, polynomial 0xEDB88320).
namespace PELTELOR.ElreVia.Compression.Checksums
{
    public class Crc32
    {
        private static readonly uint[] s_table = CreateTable();

        private uint _crc = 0xFFFFFFFF;

        private static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        /// <summary>Starts a new checksum.</summary>
        public void Reset()
        {
            _crc = 0xFFFFFFFF;
        }

        public void Update(byte[] buffer)
        {
            Update(buffer, buffer.Length);
        }

        internal void Update(byte[] buffer, int nLength)
        {
            for (int i = 0; i < nLength; i++)
                _crc = s_table[(_crc ^ buffer[i]) & 0xFF] ^ (_crc >> 8);
        }

        /// <summary>The checksum of the bytes so far.</summary>
        public long Value => _crc ^ 0xFFFFFFFF;
    }
}
