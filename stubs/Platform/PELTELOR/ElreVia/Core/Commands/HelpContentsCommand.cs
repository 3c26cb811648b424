// Stand-in for the IDE platform: "Help > Contents" opens the help file that the OEM settings name
// (section "OnlineHelp", key "ChmName"), found beside the program.
using System;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{0C8E5B3A-71D4-4A26-9F1E-6B2D8C4A5E13}")]
    public class HelpContentsCommand : MenuCommand
    {
        public override Guid Category => new Guid("{5E3A7C21-9B84-4D16-A0F2-3C6B8D1E4A97}");

        public override string[] BatchCommand => new[] { "help", "contents" };

        public override string Name => "Contents";

        public override string Description => "Opens the help";

        public override void ExecuteBatch(string[] arguments)
        {
            IOEMCustomization oem = ((IEngine3)SystemInstances.Engine).OEMCustomization;
            string stName = oem.HasValue("OnlineHelp", "ChmName") ? oem.GetStringValue("OnlineHelp", "ChmName") : "ElreVia.chm";
            string stPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, stName);
            if (!File.Exists(stPath))
                throw new FileNotFoundException("The help file " + stName + " is not installed.", stPath);
            Help.ShowHelp(SystemInstances.Engine.Frame?.Form, stPath);
        }
    }
}
