/*
 * Four short constants with the consecutive values 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Qcq
  {
    public const short bhh = 0;
    public const short Qcr = 1;
    public const short Qcs = 2;
    public const short Qct = 3;
  }
}
