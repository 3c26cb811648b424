/*
 * Four short constants take the consecutive values 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Lsh
  {
    public const short Lsi = 0;
    public const short Lsj = 1;
    public const short Lsk = 2;
    public const short Lsl = 3;
  }
}
