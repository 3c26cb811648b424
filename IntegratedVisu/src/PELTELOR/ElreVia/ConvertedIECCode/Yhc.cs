/*
 * Two short constants, 0 and 1; Fpv gives these names the values 23 and 24.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Yhc
  {
    public const short Fqr = 0;
    public const short Fqs = 1;
  }
}
