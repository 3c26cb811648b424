/*
 * Long single-bit flags at bits 16 through 24, plus zero.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Idq
  {
    public const long gt = 0;
    public const long Idr = 65536;
    public const long Ids = 131072;
    public const long Idt = 262144;
    public const long Idu = 524288;
    public const long Idv = 1048576;
    public const long Idw = 2097152;
    public const long Idx = 4194304;
    public const long Idy = 8388608;
    /// <summary>
    /// This mask equals the OR of the eight flags above it: 65536 + … + 8388608 = 16711680
    /// (0xFF0000).
    /// </summary>
    public const long Idz = 16711680;
    public const long Iea = 16777216;
  }
}
