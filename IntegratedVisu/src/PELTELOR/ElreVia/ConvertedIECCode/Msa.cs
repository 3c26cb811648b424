/*
 * Three short constants 0, 1 and 2, with keh at 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Msa
  {
    public const short Msb = 0;
    public const short keh = 1;
    public const short Msc = 2;
  }
}
