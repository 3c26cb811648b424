/*
 * Named short codes from 0 to 17 naming trace operations: packet lifecycle and state calls from 1
 * to 11, record add, remove and configuration calls from 12 to 15, and configuration load and
 * store at 16 and 17.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{

public class TraceMethod{
public const short None=0;
public const short PacketCreate=1;
public const short PacketOpen=2;
public const short PacketClose=3;
public const short PacketDelete=4;
public const short PacketStart=5;
public const short PacketStop=6;
public const short PacketRestart=7;
public const short PacketReset=8;
public const short PacketRead=9;
public const short PacketComplete=10;
public const short PacketGetState=11;
public const short RecordAdd=12;
public const short RecordRemove=13;
public const short RecordGetConfig=14;
public const short RecordSetConfig=15;
public const short ConfigLoad=16;
public const short ConfigStore=17;
}




}
