/*
 * Short codes for a trace's state: 0 is disabled, 1 is enabled.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TraceState{
public const short Disabled=0;
public const short Enabled=1;
}




}
