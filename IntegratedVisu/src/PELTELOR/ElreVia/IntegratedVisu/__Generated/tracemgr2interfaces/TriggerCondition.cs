/*
 * Short codes 0 to 5 for the comparison a trigger applies, from equal through greater-or-equal.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TriggerCondition{
public const short Equal=0;
public const short NotEqual=1;
public const short Less=2;
public const short LessOrEqual=3;
public const short Greater=4;
public const short GreaterOrEqual=5;
}




}
