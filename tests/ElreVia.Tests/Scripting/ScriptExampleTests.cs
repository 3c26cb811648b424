using System;
using System.IO;
using Xunit;

namespace ElreVia.Tests.Scripting
{
    /// <summary>The loop of examples/ScriptExample on a device of the primary project.</summary>
    public class ScriptExampleTests
    {
        [Fact]
        public void CallsRenameAnObjectAndReportAMissingObjectAndAnUnknownCall()
        {
            Guid device = Devices.Devices.Add("\"Demo IO Module\"").MetaObject.ObjectGuid;
            Devices.Devices.Messages messages = Devices.Devices.Messages.Install();
            var output = new StringWriter();
            int nFailed = global::ScriptExample.Program.Run(new StringReader("rename " + device.ToString("B") + " \"Example Inputs\"\nremove NoSuchObject\nfrobnicate x\n"), output);
            Assert.Equal(2, nFailed);
            Assert.Equal("renamed to Example Inputs", output.ToString().Trim());
            Assert.Equal(new[] { "The project holds no object 00000000-0000-0000-0000-000000000000.", "Unknown call: frobnicate x" }, messages.Errors);
        }
    }
}
