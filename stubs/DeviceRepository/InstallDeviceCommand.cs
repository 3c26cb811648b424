// Stand-in for the IDE platform: the device repository's "Install" (batch "device install FILE",
// menu Tools): the converters of the plug-ins (the [TypeGuid] IDeviceDescriptionConverter classes,
// then those that an IDeviceDescriptionConverterFactory makes) are asked in turn to read the file, and the
// descriptions of the first that reads any from it are installed. It is the
// repository's dialog: the menu shows it where the feature settings enable that dialog
// (device-management/enable-repository-dialog; on without a feature settings manager).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceRepository
{
    [TypeGuid("{2F0A6C73-8B1D-4E5A-9C47-3D6E1B8F2A90}")]
    public class InstallDeviceCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "device", "install" };

        public string Name => "Install device...";

        public string Description => "Installs the device descriptions of a device file in the device repository.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu)
        {
            IFeatureSettingsManager features = ComponentManager.Singleton.GetSystemInstance(typeof(IFeatureSettingsManager).FullName) as IFeatureSettingsManager;
            return !bContextMenu && (features == null || features.GetFeatureSettingValue("device-management", "enable-repository-dialog", true));
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Device files (*.eds;*.dcf;*.xml)|*.eds;*.dcf;*.xml|All files (*.*)|*.*" })
            {
                return dialog.ShowDialog() == DialogResult.OK ? new[] { dialog.FileName } : new string[0];
            }
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length == 0)
                return;
            if (arguments.Length != 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
            string stFile = Path.GetFullPath(arguments[0]);
            if (!File.Exists(stFile))
                throw new ArgumentException("There is no file '" + arguments[0] + "'.");
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceRepository).FullName);
            ComponentManager cm = ComponentManager.Singleton;
            foreach (IDeviceDescriptionConverter converter in cm.GetTypeGuids(typeof(IDeviceDescriptionConverter)).Select(g => cm.CreateInstance<IDeviceDescriptionConverter>(g))
                .Concat(cm.GetTypeGuids(typeof(IDeviceDescriptionConverterFactory)).Select(g => cm.CreateInstance<IDeviceDescriptionConverterFactory>(g).Create())))
            {
                using (FileStream stream = File.OpenRead(stFile))
                {
                    if (!converter.Import(stream, stFile) || converter.DeviceDescriptionCount == 0)
                        continue;
                }
                for (int i = 0; i < converter.DeviceDescriptionCount; i++)
                {
                    MemoryStream description = new MemoryStream();
                    string stName = converter.GetDeviceDescription(i, description);
                    description.Position = 0;
                    IDeviceIdentification id = repository.ImportDevice(description, repository.Sources[0], stFile);
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new PELTELOR.ElreVia.Core.Messages.Message("Installed '" + stName + "' (" + id + ").", Severity.Text));
                }
                return;
            }
            throw new ArgumentException("No device description converter reads '" + arguments[0] + "'.");
        }
    }
}
