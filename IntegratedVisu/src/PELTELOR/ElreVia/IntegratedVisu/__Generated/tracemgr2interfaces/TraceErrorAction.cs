/*
 * Named short codes from 0 to 10 for what to do after a trace error, ranging from ignoring or
 * retrying to stopping, resetting or reloading configuration.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TraceErrorAction{
public const short None=0;
public const short Ignore=1;
public const short Retry=2;
public const short Abort=3;
public const short StopTrace=4;
public const short RestartTrace=5;
public const short ResetTrace=6;
public const short ShowMessage=7;
public const short LogMessage=8;
public const short CloseDialog=9;
public const short ReloadConfig=10;
}




}
