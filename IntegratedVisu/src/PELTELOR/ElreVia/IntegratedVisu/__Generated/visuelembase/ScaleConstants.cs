/*
 * Holds one long constant, DefaultStep, equal to 1, for callers that need a default step value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class ScaleConstants
  {
    // exposed fields:
      public const long DefaultStep = ((long)1);
  }
}
