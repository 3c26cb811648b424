// Stand-in for the IDE platform: "Help > About" tells the product name (OEM setting "ProductName")
// and the program's version.
using System;
using System.Drawing;
using System.Reflection;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{9A4F2D61-E3B8-4C07-8A5D-1F6E9B2C7D38}")]
    public class AboutCommand : IStandardCommand
    {
        public Guid Category => new Guid("{5E3A7C21-9B84-4D16-A0F2-3C6B8D1E4A97}");

        public string[] BatchCommand => new[] { "help", "about" };

        public string Name => "About";

        public string Description => "Shows the product and its version";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            IOEMCustomization oem = ((IEngine3)SystemInstances.Engine).OEMCustomization;
            string stProduct = oem.HasValue(null, "ProductName") ? oem.GetStringValue(null, "ProductName") : "ElreVia";
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(AboutCommand).Assembly;
            SystemInstances.MessageService.Information(stProduct + " " + program.GetName().Version);
        }
    }
}
