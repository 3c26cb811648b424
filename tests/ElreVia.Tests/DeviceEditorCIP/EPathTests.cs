/*
 * Tests the CIP path type: parsing and printing a path as hex bytes, appending logical segments,
 * comparing paths, and "[ParamN]" placeholders that an EDS connection path resolves from the
 * parameter's default or keeps in place. Two small private classes build a path from a string, or
 * read the path of a named connection from a parsed EDS.
 */
using PELTELOR.ElreVia.DeviceEditorCIP;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>CIP paths as the CIP device editor builds and reads them.</summary>
    public class EPathTests
    {
        [Fact]
        public void BuildsAPathFromSegmentsAndReadsItsObjectsBack()
        {
            EPath path = new EPath();
            Assert.True(path.SetEPath("20 04 24 66 2C 64 2C 65", true));
            Assert.Equal("20 04 24 66 2C 64 2C 65", path.ToString());

            EPath built = new EPath();
            Assert.True(built.AppendLogicalSegment(EPath.LogicalSegmentType.CLASS, 4));
            Assert.True(built.AppendLogicalSegment(EPath.LogicalSegmentType.INSTANCE, 0x64));
            Assert.True(built.AppendLogicalSegment(EPath.LogicalSegmentType.ATTRIBUTE, 3));
            // Class 4, instance 0x64 and attribute 3 each fit in a byte, so each segment is two
            // bytes: 20 04, 24 64, 30 03.
            Assert.Equal("20 04 24 64 30 03", built.ToString());
            // A path parsed from the same bytes is equal to the built one, so Equals compares
            // content; the other path differs in its instance and adds a segment.
            Assert.Equal(built, new EPathOf("20 04 24 64 30 03").Path);
            Assert.NotEqual(built, path);
        }

        [Fact]
        public void APlaceholderTakesTheValueOfTheParameterThatItNames()
        {
            // Adds a connection whose path has "[Param3]" in place of the instance byte.
            CIPEDSFile eds = EdsTests.Read(EdsTests.Adapter.Replace("[Connection Manager]", "[Connection Manager]\r\nConnection9 = 0x04010002, 0x44640405, Param1, 4, Assem100, Param1, 2, Assem101, , , , , \"By parameter\", \"\", \"20 04 24 [Param3] 2C 64\";"));
            EthernetIPConnectionOf byParameter = new EthernetIPConnectionOf(eds, "By parameter");
            // Param3 (USINT, default 1) stands in for the instance.
            Assert.Equal("20 04 24 01 2C 64", byParameter.Path);
        }

        [Fact]
        public void APlaceholderInThePadOfAPaddedWordSegmentKeepsItsSegment()
        {
            // a connection's path read back padded from its placeholder form, as a parameter edit does
            EPath path = new EPath();
            Assert.True(path.SetEPath("20 04 25 [Param3] 2C 64", false));
            Assert.Equal("20 04 25 [Param3] 2C 64", path.ToString());
        }

        [Fact]
        public void AParameterWithoutAPathIsReachedThroughItsInstanceOfTheParameterObject()
        {
            CIPEDSFile eds = EdsTests.Read(EdsTests.Adapter.Replace("[Assembly]", "Param300 = 0, , , 0x0000, 0xC6, 1, \"Level\", \"\", \"\", 0, 2, 1, , , , , , , , ;\r\n\r\n[Assembly]"));
            Assert.Equal("20 0F 24 03 30 01", eds.GetParam("Param3").LinkPath.ToString());
            // 3 fits the one-byte 24 segment; 300 is 0x012C, written low byte first as 2C 01 after
            // the 25 segment.
            Assert.Equal("20 0F 25 2C 01 30 01", eds.GetParam("Param300").LinkPath.ToString());
        }

        private class EPathOf
        {
            /// <summary>
            /// The result of SetEPath isn't checked here; tests that care call SetEPath themselves.
            /// </summary>
            public EPathOf(string st) { Path = new EPath(); Path.SetEPath(st, true); }
            public EPath Path { get; }
        }

        private class EthernetIPConnectionOf
        {
            public EthernetIPConnectionOf(CIPEDSFile eds, string stName)
            {
                // Find returns null when no connection has that name, and reading ConnectionPath
                // then throws.
                Path = eds.ConnectionManager.Connections.Find(c => c.stConnectionName == stName).ConnectionPath.ToString();
            }
            public string Path { get; }
        }
    }
}
