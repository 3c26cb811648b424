// Stand-in for the platform's log entry of a controller, as the controller stand-in's LOG service
// gives it: handle, severity, time stamp (UTC ticks), component id, error id, text id, text.
using System;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    public class LoggerEntry : ILoggerEntries2
    {
        private readonly LogSeverity _severity;

        public LoggerEntry(string[] fields)
        {
            EntryHandle = uint.Parse(fields[0]);
            _severity = (LogSeverity)Enum.Parse(typeof(LogSeverity), fields[1], true);
            TimeStamp = new DateTime(long.Parse(fields[2]), DateTimeKind.Utc);
            CmpID = uint.Parse(fields[3]);
            ErrorID = uint.Parse(fields[4]);
            InfoID = uint.Parse(fields[5]);
            Info = fields[6];
        }

        public uint CmpID { get; }
        public uint ErrorID { get; }
        public string Info { get; set; }
        public uint InfoID { get; }
        public uint EntryHandle { get; }
        public DateTime TimeStamp { get; }
        public TimeFormat TimeFormat => TimeFormat.Normal;
        public ulong TimestampTick => (ulong)TimeStamp.Ticks;
        public LogSeverity GetSeverity() => _severity;
    }
}
