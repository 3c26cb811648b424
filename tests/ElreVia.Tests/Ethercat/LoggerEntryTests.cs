/*
 * Checks the logger-entry handler that the component manager finds. For entries of component 4101
 * it appends explanations of the emergency and SDO abort codes found in Info, and returns true.
 * Entries of other components return false and stay unchanged. Entry is a minimal settable
 * ILoggerEntries2 whose severity is always Error.
 */
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>The EtherCAT plug-in's handler of logger entries, as the component manager finds it.</summary>
    public class LoggerEntryTests
    {
        /// <summary>
        /// The tests set only CmpID and Info; the other members keep their defaults.
        /// </summary>
        private class Entry : ILoggerEntries2
        {
            public uint CmpID { get; set; }
            public uint ErrorID { get; set; }
            public string Info { get; set; }
            public uint InfoID { get; set; }
            public uint EntryHandle { get; set; }
            public System.DateTime TimeStamp { get; set; }
            public TimeFormat TimeFormat { get; set; }
            public ulong TimestampTick { get; set; }
            public LogSeverity GetSeverity() => LogSeverity.Error;
        }

        /// <summary>
        /// Host.Start runs first so plug-ins are registered. The assert requires exactly one
        /// handler type, so the instance created is unambiguous.
        /// </summary>
        private static ILoggerEntriesHandler Handler()
        {
            Host.Start();
            Assert.Single(ComponentManager.Singleton.GetTypeGuids(typeof(ILoggerEntriesHandler)));
            return ComponentManager.Singleton.CreateInstance<ILoggerEntriesHandler>(ComponentManager.Singleton.GetTypeGuids(typeof(ILoggerEntriesHandler)).Single());
        }

        [Fact]
        public void EmergencyAndSdoAbortCodesAreExplained()
        {
            ILoggerEntriesHandler handler = Handler();
            // 4101 is the component the handler answers to; the explanation of 16#3100 is appended
            // to Info on a new line.
            Entry emergency = new Entry { CmpID = 4101, Info = "Slave 1: Emergency from device, code: 16#3100 register: 0" };
            Assert.True(handler.HandleLoggerEntry(emergency));
            Assert.EndsWith("\nError code: 16#3100 = Mains voltage – generic", emergency.Info);

            // With both codes present, the emergency code 0 is explained first and the abort code
            // 16#06020000 after it, each on its own line.
            Entry both = new Entry { CmpID = 4101, Info = "SDO write error result: 16#06020000 Emergency from device code: 0" };
            Assert.True(handler.HandleLoggerEntry(both));
            Assert.EndsWith("Error reset or no error\nAbort code: 16#06020000 = Object does not exist in the object dictionary", both.Info);
        }

        [Fact]
        public void OtherComponentsAndUnknownCodesAreLeftAsTheyAre()
        {
            ILoggerEntriesHandler handler = Handler();
            Entry other = new Entry { CmpID = 4100, Info = "Emergency from device code: 16#3100" };
            // Another component id gives false, and Info stays as it was.
            Assert.False(handler.HandleLoggerEntry(other));
            Assert.Equal("Emergency from device code: 16#3100", other.Info);

            Entry unknown = new Entry { CmpID = 4101, Info = "Emergency from device code: 16#2110" };
            // An unknown code is still reported handled (true), but nothing is appended.
            Assert.True(handler.HandleLoggerEntry(unknown));
            Assert.Equal("Emergency from device code: 16#2110", unknown.Info);

            // A code that is no literal counts as 0.
            Entry broken = new Entry { CmpID = 4101, Info = "Emergency from device code: x12" };
            // x12 is read as code 0, so the text for 0 is appended.
            Assert.True(handler.HandleLoggerEntry(broken));
            Assert.EndsWith("= Error reset or no error", broken.Info);
        }
    }
}
