// Stand-in for the IDE platform: "Help > About" tells the product name (OEM setting "ProductName")
// and the program's version.
using System;
using System.Reflection;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{9A4F2D61-E3B8-4C07-8A5D-1F6E9B2C7D38}")]
    public class AboutCommand : MenuCommand
    {
        public override Guid Category => new Guid("{5E3A7C21-9B84-4D16-A0F2-3C6B8D1E4A97}");

        public override string[] BatchCommand => new[] { "help", "about" };

        public override string Name => "About";

        public override string Description => "Shows the product and its version";

        public override void ExecuteBatch(string[] arguments)
        {
            IOEMCustomization oem = ((IEngine3)SystemInstances.Engine).OEMCustomization;
            string stProduct = oem.HasValue(null, "ProductName") ? oem.GetStringValue(null, "ProductName") : "ElreVia";
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(AboutCommand).Assembly;
            SystemInstances.MessageService.Information(stProduct + " " + program.GetName().Version);
        }
    }
}
