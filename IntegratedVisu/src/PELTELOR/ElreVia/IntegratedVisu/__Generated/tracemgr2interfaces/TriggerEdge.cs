/*
 * Short codes for which signal edge fires a trigger: positive, negative or both.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TriggerEdge{
public const short Positive=0;
public const short Negative=1;
public const short Both=2;
}




}
