/*
 * Checks three things about the device repository. The simulation and target settings code must
 * reach it as one shared instance. A description installed twice must draw a warning in console
 * mode. A command run by its type GUID through the script driver's wrapper must throw its error
 * rather than report it. The repository tests start the host in-process, while the duplicate test
 * runs a separate console process against a copied file that it deletes afterwards. ExecuteCommand
 * reaches the wrapper only through reflection, so every call goes through Invoke and its exception
 * wrapping.
 */
using System;
using System.Linq;
using System.Reflection;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Devices
{
    /// <summary>The device repository as 127 and 130 reach it, and 039's command wrapper.</summary>
    public class DeviceRepositoryAndScriptTests
    {
        [Fact]
        public void SimulationReachesTheInstalledDescriptions()
        {
            Host.Start();
            IDeviceRepository repository = PELTELOR.ElreVia.Simulation.Common.DeviceRepository;
            // The expected names are sorted with duplicates kept, so two descriptions that share a
            // name show up twice. Adding or removing any installed description breaks this list.
            Assert.Equal(new[] { "CANbus", "CANopen Manager", "Demo ASi Master", "Demo ASi Slave", "Demo CAN Controller", "Demo CANopen Device", "Demo CANopen Drive", "Demo CANopen IO", "Demo CANopen Safety Device", "Demo Controller", "Demo DP Master", "Demo DP Module 4DI", "Demo DP Module 4DI", "Demo DP Slave", "Demo DP Slave", "Demo EtherCAT Master", "Demo EtherCAT Slave", "Demo EtherCAT Slave", "Demo EtherNet/IP Adapter", "Demo EtherNet/IP Remote IO", "Demo EtherNet/IP Remote IO", "Demo EtherNet/IP Scanner", "Demo FSoE Safety Input", "Demo IO Module", "Demo J1939 ECU", "Demo Modbus Serial Slave", "Demo Modbus Serial Slave", "Demo Motion Controller", "Demo PROFINET Controller", "Demo PROFINET Device", "Demo Safety Logic Terminal", "Demo Sercos III Drive", "Demo Sercos III Master", "Stand-in DTM device" }, repository.GetAllDevices().Select(d => d.DeviceInfo.Name));
            // A lookup succeeds when the type, identifier and version are given exactly as
            // installed.
            Assert.Equal("IO-8DI8DO", repository.GetDevice(repository.CreateDeviceIdentification(101, "0EA1 2001", "2.1.0.0")).DeviceInfo.OrderNumber);
            // The same type and identifier with another version yields null, so GetDevice does not
            // fall back to a nearby version.
            Assert.Null(repository.GetDevice(repository.CreateDeviceIdentification(101, "0EA1 2001", "2.0.0.0")));
        }

        [Fact]
        public void TwiceInstalledDescriptionIsReportedWhenTheRepositoryIsFirstUsed()
        {
            // The copy goes into the installed Devices folder itself, so the console process
            // started below loads it alongside the original.
            string copy = System.IO.Path.Combine(Launcher.BinFolder, "Devices", "zzDemoControllerCopy.xml");
            System.IO.File.Copy(System.IO.Path.Combine(Launcher.BinFolder, "Devices", "DemoController.xml"), copy);
            try
            {
                // The device is still added by name, so the duplicate is reported as a warning and
                // does not stop the run.
                var run = Launcher.Run("--noUI --profile=ElreVia", "project new Plant\nobject add Device \"Demo Controller\"\n");
                Assert.Contains("Added 'Device'.", run.Out);
                // The warning names the copy, not the original file, so the copy is the one
                // counted as the second install.
                Assert.Contains("Batch: Warning: zzDemoControllerCopy.xml: the device 4096 0EA1 1001 1.0.0.0 is installed already.", run.Err);
            }
            finally
            {
                // Deleting in finally keeps the duplicate away from later tests that share the bin
                // folder, even when an assertion fails.
                System.IO.File.Delete(copy);
            }
        }

        [Fact]
        public void TargetSettingsKeepsTheSameRepository()
        {
            Host.Start();
            // The property is static and non-public, so only reflection reaches it.
            PropertyInfo property = Type.GetType("PELTELOR.ElreVia.TargetSettings.Common, PELTELOR.ElreVia.TargetSettings")
                .GetProperty("DeviceRepository", BindingFlags.Static | BindingFlags.NonPublic);
            object first = property.GetValue(null);
            // The first read already returns the simulation's instance and a second read returns
            // it again, so the property holds no repository of its own.
            Assert.Same(PELTELOR.ElreVia.Simulation.Common.DeviceRepository, first);
            Assert.Same(first, property.GetValue(null));
        }

        /// <summary>
        /// Passes the GUID from the command type's TypeGuidAttribute, with the arguments as one
        /// string array.
        /// </summary>
        private static void ExecuteCommand(Type command, params string[] arguments)
        {
            MethodInfo execute = Type.GetType("PELTELOR.ElreVia.ScriptDriverDeviceObject.CommandWrapper, PELTELOR.ElreVia.ScriptDriverDeviceObject")
                .GetMethod("ExecuteCommand", BindingFlags.Static | BindingFlags.Public);
            try
            {
                execute.Invoke(null, new object[] { TypeGuidAttribute.FromType(command).Guid, arguments });
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping the reflection wrapper lets callers assert on the exception the
                // command itself threw.
                throw e.InnerException;
            }
        }

        [Fact]
        public void CommandRunByGuidThrowsItsErrorInsteadOfReportingIt()
        {
            // The recording service replaces the engine's message service, so an error that the
            // command reported instead of throwing would land in Errors.
            Devices.Messages messages = Devices.Messages.Install();
            ExecuteCommand(typeof(NewProjectCommand), "Scripted");
            Assert.Contains(SystemInstances.Engine.Projects.Projects, p => p.Name == "Scripted");
            // Throws<Exception> demands the exact type Exception. Here it wraps the
            // ArgumentException from the factory lookup.
            Exception e = Assert.Throws<Exception>(() => ExecuteCommand(typeof(AddObjectCommand), "NoSuchFactory"));
            Assert.Equal("An exception was raised: No object factory is named 'NoSuchFactory'.", e.Message);
            Assert.IsType<ArgumentException>(e.InnerException);
            // Nothing was shown as a message box, so the error reached the caller only as the
            // exception.
            Assert.Empty(messages.Errors);
        }
    }
}
