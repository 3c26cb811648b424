/*
 * Exports a local EtherNet/IP adapter's EDS file through the batch commands and reads the result
 * back with the EDS reader. The result is checked both as a plain file and as a device description
 * installed into the repository. The failing cases check which exception an export throws for a
 * device that is not an adapter and for a folder that does not exist.
 */
using System;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The EDS export of a local EtherNet/IP adapter ("enip eds export DEVICE FILE"), read back with the EDS reader.</summary>
    public class AdapterEdsExportTests
    {
        [Fact]
        public void TheExportedEdsHoldsTheAdaptersAssembliesFilledFromItsModuleAssembliesAndItsConnections()
        {
            DeviceObject adapter = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Adapter\"");
            string stAdapter = ObjectPaths.PathOf(adapter.MetaObject.ObjectGuid);
            // A GUID name keeps runs apart; the finally block deletes the file.
            string stFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eds");
            try
            {
                Host.Batch("enip eds export " + stAdapter + " " + stFile);

                CIPEDSFile eds = new CIPEDSFile(stFile);
                Assert.Equal("Demo EtherNet/IP Adapter", eds.Device.ProductName);
                // Sorted so the test does not depend on the order of the Assemblies dictionary.
                Assert.Equal(new[] { "Assem100", "Assem150" }, eds.Assemblies.Values.Select(a => a.AssemblyKey).OrderBy(k => k));
                CIPAssembly inputs = eds.GetAssembly("Assem100");
                Assert.Equal(3, inputs.Size);
                Assert.Equal(new[] { "Status", "Actual value" }, inputs.AssemblyParameters.Select(p => p.stParameterName));
                Assert.Equal(new[] { "Exclusive Owner", "Input Only" }, eds.ConnectionManager.Connections.Select(c => c.stConnectionName));
                // Same instance: the reader links the connection to the parsed assembly object
                // itself.
                Assert.Same(inputs, eds.ConnectionManager.Connections[0].ProducingAssembly);
            }
            finally
            {
                File.Delete(stFile);
            }
            string stController = ObjectPaths.PathOf(ElreVia.Tests.Devices.Devices.Add("\"Demo Controller\"").MetaObject.ObjectGuid);
            // A controller is not an adapter, so the export throws ArgumentException. The earlier
            // file was already deleted, so the check below shows that nothing was written.
            Assert.Throws<ArgumentException>(() => Host.Batch("enip eds export " + stController + " " + stFile));
            Assert.False(File.Exists(stFile));
        }

        [Fact]
        public void AnExportIntoAFolderThatDoesNotExistFails()
        {
            DeviceObject adapter = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Adapter\"");
            // The GUID folder is never created, so the export has nowhere to write the file.
            string stFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Adapter.eds");
            Assert.Throws<InvalidOperationException>(() => Host.Batch("enip eds export " + ObjectPaths.PathOf(adapter.MetaObject.ObjectGuid) + " " + stFile));
        }
    
        [Fact]
        public void TheInstalledExportIsARemoteAdapterThatAScannerReadsTheAdaptersConnectionsFrom()
        {
            DeviceObject adapter = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Adapter\"");
            IDeviceRepository repository = (IDeviceRepository)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceRepository).FullName);
            // Snapshot taken before the install, so the new descriptions can be found, and
            // uninstalled, by difference.
            IDeviceDescription[] before = repository.GetAllDevices();
            try
            {
                Host.Batch("enip eds install " + ObjectPaths.PathOf(adapter.MetaObject.ObjectGuid));

                // The install adds exactly one description.
                Assert.Equal("101 0EA1 3001 1.0.0.0", repository.GetAllDevices().Except(before).Single().DeviceIdentification.ToString());
                string stScanner = ObjectPaths.PathOf(ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Scanner\"").MetaObject.ObjectGuid);
                // Adds the installed description below the scanner, using the identification
                // checked above.
                Host.Batch("object addbelow " + stScanner + " Device 101 \"0EA1 3001\" 1.0.0.0");
                IDeviceObject remote = (IDeviceObject)PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetObjectToRead(adapter.MetaObject.ProjectHandle, ObjectPaths.Find(stScanner + "/Device")).Object;
                // This is the scanner's view of the remote adapter; its EDS is reached through the
                // device's first connector.
                CIPEDSFile eds = new PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP.EthernetIPDevice(remote.Connectors[0]).EDSFile;
                Assert.Equal(new[] { "Exclusive Owner", "Input Only" }, eds.ConnectionManager.Connections.Select(c => c.stConnectionName));
                Assert.Equal(new[] { "Status", "Actual value" }, eds.ConnectionManager.Connections[0].ProducingAssembly.AssemblyParameters.Select(p => p.stParameterName));
            }
            finally
            {
                // Only descriptions added since the snapshot are removed, and this also runs when
                // an assertion fails midway.
                Host.Uninstall(repository, repository.GetAllDevices().Except(before).ToArray());
            }
        }
    }
}
