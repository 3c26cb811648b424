
/*
 * Groups three short constants, valued 0 through 2, naming the smooth B-spline modes; instances
 * hold no state.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
  public class Smc_smoothbspline_mode
  {
    public Smc_smoothbspline_mode()
    {
    }

    public const short SMC_SMOOTHBSPLINE_UNIFORM = 0;
    public const short SMC_SMOOTHBSPLINE_CHORDLENGTH = 1;
    public const short SMC_SMOOTHBSPLINE_CENTRIPETAL = 2;
  }
}
