/*
 * Six short constants take the values 0 through 5 with no gaps or repeats.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ele
  {
    public const short Elf = 0;
    public const short Elg = 1;
    public const short Elh = 2;
    public const short Eli = 3;
    public const short Elj = 4;
    public const short Elk = 5;
  }
}
