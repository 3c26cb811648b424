/*
 * Checks how the device catalogue that adding a device draws from is filtered. A short-revision
 * duplicate of an EtherCAT slave is hidden, yet it stays reachable by its identification. Below a
 * logical device of a safety terminal, only safety devices are accepted. Both tests use the
 * in-process host and its shared repository.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>The EtherCAT plug-in's filter of the device catalogue, as "Add object" asks it.</summary>
    public class DeviceCatalogueTests
    {
        [Fact]
        public void ShortRevisionOfAPaddedSlaveIsHiddenFromTheCatalogue()
        {
            Host.Start();
            // Exactly one catalogue factory is registered, so the filtering seen below comes from
            // it alone.
            Assert.Single(ComponentManager.Singleton.GetTypeGuids(typeof(IDeviceCatalogueFactory)));
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            // Two descriptions share this slave's name in the repository.
            Assert.Equal(2, repository.GetAllDevices().Count(d => d.DeviceInfo.Name == "Demo EtherCAT Slave"));

            IDeviceDescription[] catalogue = DeviceObjectFactory.CatalogueDevices();
            // Of those two, only the one whose revision is written padded stays in the catalogue.
            Assert.Equal(new[] { "Revision=16#00010001" }, catalogue.Where(d => d.DeviceInfo.Name == "Demo EtherCAT Slave").Select(d => d.DeviceIdentification.Version));
            // Devices of other types are left to other factories and stay shown.
            Assert.Equal(repository.GetAllDevices().Length - 1, catalogue.Length);
            // A lookup by name alone searches the catalogue, so it finds only the padded revision.
            Assert.Equal("Revision=16#00010001", DeviceObjectFactory.FindDescription(new[] { "Demo EtherCAT Slave" }).DeviceIdentification.Version);
            // Named by its identification, the hidden description is still installed and can be added.
            Assert.NotNull(DeviceObjectFactory.FindDescription(new[] { "65", "0EA1 00040001", "Revision=16#10001" }));
        }
    
        [Fact]
        public void BelowALogicalDeviceOfASafetyTerminalTheCatalogueShowsOnlySafetyDevices()
        {
            // The controller serves as the contrast: under its logical device the same non-safety
            // module is allowed.
            foreach (string stDevice in new[] { "\"Demo Safety Logic Terminal\"", "\"Demo Controller\"" })
            {
                // Devices.Add puts both parents into the same primary project, so PathOf gives the
                // path each one actually got.
                string stPath = ObjectPaths.PathOf(ElreVia.Tests.Devices.Devices.Add(stDevice).MetaObject.ObjectGuid);
                Host.Batch("object addbelow " + stPath + " \"Logical device\"");
                string stLogical = stPath + "/LogicalDevice";

                // A safety device is accepted under either logical device.
                Host.Batch("object addbelow " + stLogical + " Device \"Demo FSoE Safety Input\"");
                // Under the terminal, the refusal reaches the caller as an ArgumentException whose
                // message names the device and its parent.
                if (stDevice.Contains("Terminal"))
                    Assert.Equal("A device 'Demo IO Module' may not go below 'LogicalDevice'.", Assert.Throws<ArgumentException>(() => Host.Batch("object addbelow " + stLogical + " Device \"Demo IO Module\"")).Message);
                else
                    Host.Batch("object addbelow " + stLogical + " Device \"Demo IO Module\"");
            }
        }
    }
}
