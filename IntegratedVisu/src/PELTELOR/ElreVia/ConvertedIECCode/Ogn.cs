/*
 * Short constants 0 and 1; Imh is 1 here, but 8192 in Imc.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ogn
  {
    public const short Ogo = 0;
    public const short Imh = 1;
  }
}
