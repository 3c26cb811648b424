/*
 * Checks the EDS/DCF reader against the Drive text from EdsFiles, which is either saved to a
 * temporary file or passed as a stream. It also checks the INI classes the reader is built on.
 * Each test builds a fresh reader and checks values the reader derives: object counts, baud rates
 * from the BaudRate_ flags, COB-ID formulas, limits, the split of a mapping entry and DCF
 * commissioning values. The refusal test edits the same text with string replacements, so that
 * each file fails for one reason only.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.EdsFiles;
using PELTELOR.ElreVia.IniFiles;
using Xunit;

namespace ElreVia.Tests.CANopen
{
    /// <summary>The EDS/DCF reader (003) on files written for the tests, and the INI file it reads with.</summary>
    public class CanEdsFileTests
    {
        [Fact]
        public void ReadsTheDeviceItsObjectsAndCapabilities()
        {
            var eds = new CanEdsFile(EdsFiles.Save("drive.eds", EdsFiles.Drive));
            Assert.True(eds.IsCANopenEDS);
            // ProductName is " Test Drive " with spaces in the text, so the expected value shows
            // that the reader trims it.
            Assert.Equal("Test Drive", eds.GetProductName());
            Assert.Equal("Test Vendor", eds.GetVendorName());
            Assert.True(eds.GetVendorNumber(out uint uiVendor));
            Assert.Equal(0x1ABu, uiVendor);
            // Each count comes from the SupportedObjects key of its own section (3, 8 and 1). The
            // supported count is their sum: 3 + 8 + 1 = 12.
            Assert.Equal(new[] { 3, 8, 1, 12 }, new[] { eds.nMandatoryObjects, eds.nOptionalObjects, eds.nManufacturerObjects, eds.nSupportedObjects });
            // Only the BaudRate_ keys set to 1 appear, in file order; BaudRate_1000=0 is left out.
            Assert.Equal(new object[] { 125000, 250000, 500000 }, eds.GetSupportedBaudrates().Cast<object>());
            // Sub-index -1 addresses the object itself, as for [2000], which has no sub sections.
            Assert.Equal("Speed", eds.GetParameterName(0x2000, -1));
            Assert.Equal(AccessType.ACCESS_RWW, eds.GetAccessType(0x2000, -1));
            Assert.Equal(AccessType.ACCESS_RO, eds.GetAccessType(0x1018, 0));
            Assert.Equal(CanTypeclass.TYPE_INT, eds.GetDataType(0x2000, -1));
            // [1018] has only sub0 and sub1 sections, so sub-index 2 is absent.
            Assert.True(eds.HasObject(0x1018, 1));
            Assert.False(eds.HasObject(0x1018, 2));

            Assert.Equal(2u, eds.GetNrOfRXPDO());
            Assert.True(eds.HasRXPDOs() && eds.HasTXPDOs());
            Assert.True(eds.HasTXPDOMapping());
            // The default 0x20000010 of 0x1A00 sub 1 splits into index 0x2000 (top 16 bits),
            // sub-index 0 (next 8 bits) and length 0x10 = 16 bits (low 8 bits).
            Assert.True(eds.GetDefaultMapping(0x1A00, 1, out uint uiIndex, out uint uiSub, out uint uiLength));
            Assert.Equal(new uint[] { 0x2000, 0, 16 }, new[] { uiIndex, uiSub, uiLength });
            // The text has the SYNC, EMCY and heartbeat producer objects 0x1005, 0x1014 and
            // 0x1017, and no node guarding objects.
            Assert.True(eds.SupportsSync());
            Assert.True(eds.SupportsEmergency());
            Assert.True(eds.SupportsHeartbeatProducing());
            Assert.False(eds.SupportsNodeguarding());
            Assert.True(eds.IsSimpleBootUpSlave());
            Assert.Equal(8, eds.GetGranularity());
            // The mask limits the comparison to these four flags, and Nodeguarding_Supported must
            // be clear.
            Assert.Equal(EnumSupportedFunctions.Sync_Supported | EnumSupportedFunctions.EMCY_Supported | EnumSupportedFunctions.HeartbeatProducing_Supported,
                eds.SupportedFunctions & (EnumSupportedFunctions.Sync_Supported | EnumSupportedFunctions.EMCY_Supported | EnumSupportedFunctions.HeartbeatProducing_Supported | EnumSupportedFunctions.Nodeguarding_Supported));
        }

        [Fact]
        public void CobIdFormulasAndLimitsAreEvaluated()
        {
            var eds = new CanEdsFile(EdsFiles.Save("drive.eds", EdsFiles.Drive));
            // The default of 0x1800 sub 1 is "$NODEID+0x180"; with node 5 it gives 0x180 + 5 =
            // 0x185.
            Assert.Equal(0x185u, eds.CalcCobID(eds.GetDefaultValue(0x1800, 1), 5));
            // Without a node argument, $NODEID counts as 0 here.
            Assert.Equal(0x180u, eds.CalcCobID("$NODEID+0x180"));
            // Subtraction and a trailing ";" comment are accepted: 0x180 - 1 = 0x17F.
            Assert.Equal(0x17Fu, eds.CalcCobID("0x180-1 ; comment"));
            Assert.Equal(0x20Au, eds.CalcCobID("$NODEID + 0x200", 10));
            Assert.Equal(-100, eds.GetLowLimit(0x2000, -1));
            // HighLimit=0x64 is read in its base: hex 64 is 100.
            Assert.Equal(100, eds.GetHighLimit(0x2000, -1));
            // [1017] has no LowLimit key, and the reader gives -1 for it.
            Assert.Equal(-1, eds.GetLowLimit(0x1017, -1));
            Assert.Equal(0x00020192u, eds.GetDeviceType());
        }

        [Fact]
        public void ABrokenFileIsRefused()
        {
            // A broken section header.
            string stBroken = EdsFiles.Drive.Replace("[DeviceInfo]", "[DeviceInfo");
            // A header without "]" fails with a FormatException naming the line.
            Assert.Contains("no INI entry: [DeviceInfo", Assert.Throws<FormatException>(() => new CanEdsFile(EdsFiles.Save("broken.eds", stBroken))).Message);
            // No [DeviceInfo] section: no CANopen device description.
            string stNoDeviceInfo = EdsFiles.Drive.Replace("[DeviceInfo]", "[Device]");
            // Assert.Throws requires exactly Exception, not a subclass of it.
            var ex = Assert.Throws<Exception>(() => new CanEdsFile(EdsFiles.Save("nodeviceinfo.eds", stNoDeviceInfo)));
            Assert.Contains("no CANopen device description", ex.Message);
            // Fewer than two mandatory objects.
            string stFewObjects = EdsFiles.Drive.Replace("[MandatoryObjects]\r\nSupportedObjects=3", "[MandatoryObjects]\r\nSupportedObjects=1")
                .Replace("[MandatoryObjects]\nSupportedObjects=3", "[MandatoryObjects]\nSupportedObjects=1");
            ex = Assert.Throws<Exception>(() => new CanEdsFile(EdsFiles.Save("few.eds", stFewObjects)));
            Assert.Contains("too few mandatory objects", ex.Message);
            // Another extension is neither EDS nor DCF.
            Assert.Throws<Exception>(() => new CanEdsFile(EdsFiles.Save("drive.txt", EdsFiles.Drive)));
        }

        [Fact]
        public void ADcfFromAStreamGivesItsCommissioning()
        {
            // Appending a commissioning section and a ParameterValue makes the text a DCF;
            // NodeID=0x12 is 18.
            string stDcf = EdsFiles.Drive + "\n[DeviceComissioning]\nNodeID=0x12\nNodeName=Axis1\nBaudrate=500\n\n[1800sub1]\nParameterValue=0x192\n";
            // With a stream, the name is passed separately, and its ".dcf" extension makes the
            // reader treat the text as a DCF.
            var dcf = new CanEdsFile(new MemoryStream(Encoding.UTF8.GetBytes(stDcf)), "axis.dcf");
            Assert.True(dcf.IsCANopenDCF);
            Assert.Equal(0x12, dcf.DCFGetNodeId());
            Assert.Equal("Axis1", dcf.DCFGetNodeName());
            Assert.Equal(500, dcf.DCFGetBaudrate());
        }

        [Fact]
        public void IniFileReadsNumbersInTheirBaseAndWritesItsSections()
        {
            var ini = new IniFile();
            // The comment line is skipped. [a] merges into [A] because section names ignore case,
            // which is why only one section is expected.
            ini.Load(new StringReader("; comment\n[A]\nHex=0x1F\nOct=017\nDec=-12\nBad=0x1G\nBig=0x80000001\n[a]\nFlag=1\n"));
            Assert.Single(ini.Sections);
            var helper = new IniFileHelper(ini);
            // Key lookup also ignores case ("hex" finds Hex); 0x1F is 31.
            Assert.Equal(31, helper.ReadInt("a", "hex", 0));
            // A leading 0 means octal: 017 is 15.
            Assert.Equal(15, helper.ReadInt("A", "Oct", 0));
            Assert.Equal(-12, helper.ReadInt("A", "Dec", 0));
            // 0x1G is not valid hex, so the default 7 comes back.
            Assert.Equal(7, helper.ReadInt("A", "Bad", 7));
            // 0x80000001 is above int.MaxValue and wraps to a negative int instead of failing.
            Assert.Equal(unchecked((int)0x80000001), helper.ReadInt("A", "Big", 0));
            // A negative value read as unsigned gives the default 5 rather than a wrapped number.
            Assert.Equal(5u, helper.ReadUInt("A", "Dec", 5));
            Assert.True(helper.ReadBool("A", "Flag", false));
            Assert.Equal("x", helper.ReadString("B", "Missing", "x"));

            var written = new IniFile();
            written.AddEntry("FileInfo", "FileName", "out.eds");
            written.AddEntry("DeviceInfo", "ProductName", "Slave");
            written.AddEntry("FileInfo", "EDSVersion", "4.0");
            var text = new StringWriter();
            written.Write(text);
            // Sections are written in the order of their first AddEntry, and keys in insertion
            // order, so EDSVersion follows FileName; a blank line ends each section. Replacing
            // "\r\n" makes the check independent of the writer's newline.
            Assert.Equal("[FileInfo]\nFileName=out.eds\nEDSVersion=4.0\n\n[DeviceInfo]\nProductName=Slave\n\n", text.ToString().Replace("\r\n", "\n"));
        }
    }
}
