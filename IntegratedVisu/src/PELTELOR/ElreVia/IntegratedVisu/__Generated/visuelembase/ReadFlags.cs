/*
 * Bit flags as powers of two that combine with bitwise OR; for example, Read | Write gives 3,
 * while None is 0 with no bit set.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class ReadFlags
  {
    // exposed fields:
      public const int None = ((int)0);
    
      public const int Read = ((int)1);
    
      public const int Write = ((int)2);
    
      public const int Create = ((int)4);
    
      public const int Delete = ((int)8);
  }
}
