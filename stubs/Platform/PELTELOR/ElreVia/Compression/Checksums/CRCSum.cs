// Stand-in for the IDE platform: the CRC-32 sum that is updated in pieces and finished with a last
// one.
namespace PELTELOR.ElreVia.Compression.Checksums
{
    public class CRCSum
    {
        private readonly Crc32 _crc = new Crc32();

        /// <summary>Adds the first nLength bytes of the buffer.</summary>
        public void CRC32Update(byte[] buffer, int nLength)
        {
            _crc.Update(buffer, nLength);
        }

        /// <summary>Adds the last bytes and gives the sum.</summary>
        public uint CRC32Finish(byte[] buffer, int nLength)
        {
            _crc.Update(buffer, nLength);
            return (uint)_crc.Value;
        }
    }
}
