/*
 * Feeds lines to the example program's loop through a StringReader and checks its output, the
 * count of failed lines it returns, and the errors gathered by the installed Messages collector.
 * One test mixes a valid rename with a missing object and an unknown call. The other lists objects
 * and parses the type GUID printed for each device.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ElreVia.Tests.Scripting
{
    /// <summary>The loop of examples/ScriptExample on a device of the primary project.</summary>
    public class ScriptExampleTests
    {
        [Fact]
        public void CallsRenameAnObjectAndReportAMissingObjectAndAnUnknownCall()
        {
            // A real device is added first so that the rename line names an existing object;
            // format "B" writes the GUID in braces.
            Guid device = Devices.Devices.Add("\"Demo IO Module\"").MetaObject.ObjectGuid;
            Devices.Devices.Messages messages = Devices.Devices.Messages.Install();
            var output = new StringWriter();
            // Three lines: a rename that works, a remove whose argument is not a GUID, and an
            // unknown call; Run returns 2 because the last two lines fail.
            int nFailed = global::ScriptExample.Program.Run(new StringReader("rename " + device.ToString("B") + " \"Example Inputs\"\nremove NoSuchObject\nfrobnicate x\n"), output);
            Assert.Equal(2, nFailed);
            Assert.Equal("renamed to Example Inputs", output.ToString().Trim());
            // The remove argument is reported as Guid.Empty rather than as written, and the
            // unknown call is echoed in full.
            Assert.Equal(new[] { "The project holds no object 00000000-0000-0000-0000-000000000000.", "Unknown call: frobnicate x" }, messages.Errors);
        }

        [Fact]
        public void ObjectsGivesTwoDevicesTheOneTypeOfTheDeviceObject()
        {
            // Two separate devices made from one description, which must share a single type.
            Guid[] devices = { Devices.Devices.Add("\"Demo Controller\"").MetaObject.ObjectGuid, Devices.Devices.Add("\"Demo Controller\"").MetaObject.ObjectGuid };
            var output = new StringWriter();
            global::ScriptExample.Program.Run(new StringReader("objects\n"), output);
            // For each device, the pattern finds the line "{guid}  type X" with two spaces and
            // parses X; if a line is missing, the group is empty and Guid.Parse throws, which
            // fails the test.
            Guid[] types = devices.Select(d => Guid.Parse(Regex.Match(output.ToString(), d.ToString("B") + "  type (\\S+)").Groups[1].Value)).ToArray();
            // A non-empty first type rules out two equally empty matches passing the equality
            // check.
            Assert.NotEqual(Guid.Empty, types[0]);
            Assert.Equal(types[0], types[1]);
        }
    }
}
