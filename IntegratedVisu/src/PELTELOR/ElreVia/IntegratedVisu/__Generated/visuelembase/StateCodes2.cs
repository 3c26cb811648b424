/*
 * Three short state codes, Unset 0, Pending 1 and Ready 2, held as constants for callers to
 * compare against.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class StateCodes2
  {
    // exposed fields:
      public const short Unset = ((short)0);
    
      public const short Pending = ((short)1);
    
      public const short Ready = ((short)2);
  }
}
