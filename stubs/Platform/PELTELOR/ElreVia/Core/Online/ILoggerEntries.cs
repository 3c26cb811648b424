// Stand-in for the IDE platform: an entry of a controller's logger.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface ILoggerEntries
    {
        /// <summary>The id of the runtime component that wrote the entry.</summary>
        uint CmpID { get; }

        uint ErrorID { get; }

        string Info { get; }

        /// <summary>The id of the entry's text in the component's text list.</summary>
        uint InfoID { get; }

        /// <summary>The entry's number in its logger, rising.</summary>
        uint EntryHandle { get; }

        /// <summary>When the entry was written (UTC).</summary>
        DateTime TimeStamp { get; }

        TimeFormat TimeFormat { get; }

        /// <summary>The time stamp in ticks of the time format, for the relative formats.</summary>
        ulong TimestampTick { get; }

        LogSeverity GetSeverity();
    }
}
