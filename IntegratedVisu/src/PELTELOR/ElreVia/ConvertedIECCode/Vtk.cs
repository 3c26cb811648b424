/*
 * Short constants 0 to 5 plus 255; the alarmmanager namespace declares a separate Vtk with
 * identical values.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Vtk
  {
    public const short Vtl = 255;
    public const short Sfc = 0;
    public const short jxv = 2;
    public const short Vtm = 3;
    public const short Vtn = 4;
    public const short Vto = 5;
    public const short Vtp = 1;
  }
}
