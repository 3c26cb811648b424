// Stand-in for the IDE platform: the device repository's DTM catalogue update (batch "device installdtms",
// menu Tools): each plug-in's DTM catalogue manager (the [TypeGuid] IDtmCatalogManager classes) reads its
// catalogue and installs descriptions of the DTMs' device types; the descriptions installed are reported.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceRepository
{
    [TypeGuid("{5E8B2F14-7C3A-4D69-A1E0-9B6F3C2D8E57}")]
    public class InstallDtmsCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "device", "installdtms" };

        public string Name => "Install DTM devices";

        public string Description => "Installs the device types of the DTM catalogue in the device repository.";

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
            if (arguments.Length != 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceRepository).FullName);
            int nInstalled = 0;
            DescriptionEventHandler installed = (sender, e) =>
            {
                nInstalled++;
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Installed '" + repository.GetDevice(e.DeviceIdentification).DeviceInfo.Name + "' (" + e.DeviceIdentification + ").", Severity.Text));
            };
            repository.DescriptionInstalled += installed;
            try
            {
                ComponentManager cm = ComponentManager.Singleton;
                foreach (Guid guid in cm.GetTypeGuids(typeof(IDtmCatalogManager)))
                    cm.CreateInstance<IDtmCatalogManager>(guid).InstallDtmsToDeviceRepository();
            }
            finally
            {
                repository.DescriptionInstalled -= installed;
            }
            if (nInstalled == 0)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("No DTM device was installed.", Severity.Warning));
        }
    }
}
