/*
 * Defines long bit masks whose values are powers of two matching the bit number in their names,
 * such as FlagBit4 = 16, plus FlagNone = 0. Masks combine with bitwise OR; for example, FlagBit0 |
 * FlagBit2 gives 5.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

#pragma warning disable 219
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
  using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  
  
  public class TraceFlagConstants
  {
    #region Global variables
    public const long FlagNone = (long)0;
    
    public const long FlagBit0 = (long)1;
    
    public const long FlagBit1 = (long)2;
    
    public const long FlagBit2 = (long)4;
    
    public const long FlagBit4 = (long)16;
    
    public const long FlagBit5 = (long)32;
    
    public const long FlagBit6 = (long)64;
    #endregion
  }
}
