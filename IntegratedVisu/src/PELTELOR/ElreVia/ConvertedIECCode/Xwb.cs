/*
 * Three short constants 0, 1 and 2; Sfw is 1 here but 15 in Sfn.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xwb
  {
    public const short gt = 0;
    public const short Sfw = 1;
    public const short cda = 2;
  }
}
