/*
 * Defines three short constants, 0 to 2, naming the direction modes ModeNone, ModeLinear and
 * ModeRadial.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class DirectionModes
  {
    public const short ModeNone = (short)(0);

    public const short ModeLinear = (short)(1);

    public const short ModeRadial = (short)(2);
  }
}
