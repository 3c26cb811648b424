/*
 * Defines two Int16 constants, Request as 0 and Response as 1, in a class with only an empty
 * constructor and no state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  using System;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu;
  using __External_2 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using __External_3 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
  using __External_5 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

  public class CounterType
  {
    /// <summary>
    /// Being const, these values are compiled into any code that reads them.
    /// </summary>
    public const System.Int16 Request = ((System.Int16)(0));
    public const System.Int16 Response = ((System.Int16)(1));
    public CounterType()
    {
    }
  }
}
