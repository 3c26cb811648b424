/*
 * Four short constants 0 to 3, identical to the members of Wfl.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Oiw
  {
    public const short Oix = 0;
    public const short Oiy = 1;
    public const short Oiz = 2;
    public const short Oja = 3;
  }
}
