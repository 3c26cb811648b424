/*
 * Three short constants 0, 1 and 2; keh is 0 here but 1 in Msa.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mgl
  {
    public const short keh = 0;
    public const short Mgm = 1;
    public const short Mgn = 2;
  }
}
