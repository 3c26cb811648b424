/*
 * Three short constants 0, 1 and 2; Qir is 2 here but 1 in Qiq.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Uri
  {
    public const short Urj = 0;
    public const short iq = 1;
    public const short Qir = 2;
  }
}
