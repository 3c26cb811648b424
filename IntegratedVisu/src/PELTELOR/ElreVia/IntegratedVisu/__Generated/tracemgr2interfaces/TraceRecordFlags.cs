/*
 * Long bit flags for a trace record; each value is its own bit, so flags combine with bitwise OR,
 * for example Enabled with Running gives 5.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TraceRecordFlags{
public const long None=0;
public const long Enabled=1;
public const long Triggered=2;
public const long Running=4;
public const long Overflow=16;
public const long Error=32;
}




}
