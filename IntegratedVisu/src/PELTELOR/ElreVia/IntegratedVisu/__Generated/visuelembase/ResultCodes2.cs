/*
 * Holds the short result codes used by the frame and visualization managers: zero for success,
 * negatives for failures, and -11 for a registration that was turned down. The constructor sets
 * every value, and __Init leaves them unchanged.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  //Constants implementation of 'ResultCodes2'
  public class ResultCodes2
  {
    public short LimitCode;
    public short DefaultCount;
    public short Success;
    public short NotFound;
    public short Duplicate;
    public short Busy;
    public short EmptyName;
    public short IndexOutOfRange;
    public short NullClient;
    public short NotRegistered;
    public ResultCodes2(IGlobalContext GlobalContext)
{
      LimitCode = 400;
      DefaultCount = 20;
      Success = 0;
      // The same -1 is what GetVisuCountByName and GetClientVisuIndex return for a missing frame.
      NotFound = -1;
      Duplicate = -2;
      Busy = -3;
      EmptyName = -4;
      IndexOutOfRange = -5;
      NullClient = -6;
      NotRegistered = -11;
}
    public void __Init(IGlobalContext GlobalContext)
{
      __GlobalContext p = (__GlobalContext)GlobalContext;
}
  }

}
