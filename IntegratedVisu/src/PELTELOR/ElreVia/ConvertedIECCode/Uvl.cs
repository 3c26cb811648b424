/*
 * Three short constants with the consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Uvl
  {
    public const short ha = 0;
    public const short gz = 1;
    public const short Uvm = 2;
  }
}
