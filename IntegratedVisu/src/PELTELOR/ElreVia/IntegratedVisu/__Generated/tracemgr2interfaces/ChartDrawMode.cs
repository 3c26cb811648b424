/*
 * Named short codes for chart drawing: none, background or foreground.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class ChartDrawMode{
public const short None=0;
public const short DrawBackground=1;
public const short DrawForeground=2;
}




}
