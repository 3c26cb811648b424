/*
 * Eleven short constants take consecutive values from 0 through 10, each appearing once, so they
 * can index an 11-slot table.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Stm
  {
    public const short gt = 0;
    public const short Stn = 1;
    public const short Sto = 2;
    public const short Stp = 3;
    public const short Stq = 4;
    public const short Str = 5;
    public const short Sts = 6;
    public const short Stt = 7;
    public const short Stu = 8;
    public const short Stv = 9;
    public const short Stw = 10;
  }
}
