/*
 * Holds the EDS text shared by the CANopen tests and saves test files into one folder under the
 * temporary path. Tests save the Drive text, or edited copies of it, under names whose extension
 * decides how the reader treats them, and pass the returned path on. Saving under a name already
 * used overwrites that file, so a test always reads the text it last wrote.
 */
using System.IO;

namespace ElreVia.Tests.CANopen
{
    /// <summary>EDS files written for the tests, saved to a temporary folder.</summary>
    internal static class EdsFiles
    {
        /// <summary>A drive with two RX and one TX PDO, SYNC, EMCY, heartbeat and three baud rates.</summary>
        public const string Drive = @"[FileInfo]
FileName=drive.eds
FileVersion=3
FileRevision=2
EDSVersion=4.0

[DeviceInfo]
VendorName=Test Vendor
VendorNumber=0x000001AB
ProductName= Test Drive 
ProductNumber=0x1234
RevisionNumber=0x00010002
BaudRate_125=1
BaudRate_250=1
BaudRate_500=1
BaudRate_1000=0
SimpleBootUpSlave=1
Granularity=8
NrOfRXPDO=2
NrOfTXPDO=1

[MandatoryObjects]
SupportedObjects=3
1=0x1000
2=0x1001
3=0x1018

[OptionalObjects]
SupportedObjects=8
1=0x1005
2=0x1006
3=0x1014
4=0x1017
5=0x1400
6=0x1401
7=0x1800
8=0x1A00

[ManufacturerObjects]
SupportedObjects=1
1=0x2000

[1000]
ParameterName=Device Type
ObjectType=0x7
DataType=0x0007
AccessType=ro
DefaultValue=0x00020192
PDOMapping=0

[1001]
ParameterName=Error Register
ObjectType=0x7
DataType=0x0005
AccessType=ro
DefaultValue=0
PDOMapping=0

[1005]
ParameterName=COB-ID SYNC
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=0x80

[1006]
ParameterName=Communication Cycle Period
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=1000

[1014]
ParameterName=COB-ID EMCY
ObjectType=0x7
DataType=0x0007
AccessType=ro
DefaultValue=$NODEID+0x80

[1017]
ParameterName=Producer Heartbeat Time
ObjectType=0x7
DataType=0x0006
AccessType=rw
DefaultValue=100

[1018]
ParameterName=Identity
ObjectType=0x9
SubNumber=2

[1018sub0]
ParameterName=Number of entries
ObjectType=0x7
DataType=0x0005
AccessType=ro
DefaultValue=1

[1018sub1]
ParameterName=Vendor ID
ObjectType=0x7
DataType=0x0007
AccessType=ro
DefaultValue=0x1AB

[1400]
ParameterName=RPDO1 communication
ObjectType=0x9
SubNumber=2

[1400sub0]
ParameterName=Highest sub-index
ObjectType=0x7
DataType=0x0005
AccessType=ro
DefaultValue=2

[1400sub1]
ParameterName=COB-ID
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=$NODEID+0x200

[1401]
ParameterName=RPDO2 communication
ObjectType=0x9
SubNumber=2

[1401sub0]
ParameterName=Highest sub-index
ObjectType=0x7
DataType=0x0005
AccessType=ro
DefaultValue=2

[1401sub1]
ParameterName=COB-ID
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=0x80000300

[1800]
ParameterName=TPDO1 communication
ObjectType=0x9
SubNumber=2

[1800sub0]
ParameterName=Highest sub-index
ObjectType=0x7
DataType=0x0005
AccessType=ro
DefaultValue=2

[1800sub1]
ParameterName=COB-ID
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=$NODEID+0x180

[1A00]
ParameterName=TPDO1 mapping
ObjectType=0x9
SubNumber=2

[1A00sub0]
ParameterName=Number of mapped objects
ObjectType=0x7
DataType=0x0005
AccessType=rw
DefaultValue=1

[1A00sub1]
ParameterName=Mapping 1
ObjectType=0x7
DataType=0x0007
AccessType=rw
DefaultValue=0x20000010

[2000]
ParameterName=Speed
ObjectType=0x7
DataType=0x0003
AccessType=rww
LowLimit=-100
HighLimit=0x64
DefaultValue=0
PDOMapping=1
";

        /// <summary>
        /// Returns the full path of the saved file; the name is used as given, extension included.
        /// </summary>
        public static string Save(string stName, string stText)
        {
            // All tests and runs share this folder, and the files stay in it after the run.
            string stFolder = Path.Combine(Path.GetTempPath(), "ElreViaEds");
            // CreateDirectory does nothing when the folder exists, so every call can make it.
            Directory.CreateDirectory(stFolder);
            string stPath = Path.Combine(stFolder, stName);
            // WriteAllText replaces any earlier file of that name and writes UTF-8 without a byte
            // order mark. The Drive text keeps the line breaks of the source file, which is why
            // tests replace both "\r\n" and "\n" forms.
            File.WriteAllText(stPath, stText);
            return stPath;
        }
    }
}
