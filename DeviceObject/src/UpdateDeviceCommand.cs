/*
 * Runs as the batch command "device update", with the device's path first and the description's
 * identification after it. It finds both, lets the device manager veto the update, and asks each
 * registered parameter-update factory whether it matches each connector. It brackets
 * DeviceObject.Update with the matching factories' start and end calls, and the merge and add
 * callbacks consult only the factories of the parameter set in question. The changed object is
 * then stored, the update announced and a message logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// "device update DEVICE NAME" (or "... TYPE ID VERSION") updates a device of the project to an
    /// installed description, keeping its parameters: the device-update factories
    /// (IUpdateDeviceParametersFactory) of each connector are told before and after, and decide
    /// whether a parameter keeps its value and whether a new one is added.
    /// </summary>
    [TypeGuid("{3F6A1C2E-8B4D-4E7A-9C15-6D2E0B7F4A93}")]
    public class UpdateDeviceCommand : ICommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "device", "update" };

        public string Name => "Update device";

        public string Description => "Updates a device to another installed description, keeping its parameters.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => false;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public void ExecuteBatch(string[] arguments)
        {
            // Needs the device path and at least one argument for the description; everything
            // after the first argument goes to FindDescription.
            if (arguments.Length < 2)
                throw new ArgumentException("Give the device and the description to update it to.");
            // A description that is found but is not a DeviceDescription becomes null here and is
            // rejected together with the device check below.
            DeviceDescription description = DeviceObjectFactory.FindDescription(arguments.Skip(1).ToArray()) as DeviceDescription;
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // The object is fetched for modification from the primary project and written back by
            // SetObject at the end.
            IMetaObject meta = SystemInstances.ObjectMgr.GetObjectToModify(nProject, ObjectPaths.Find(arguments[0]));
            DeviceObject device = meta.Object as DeviceObject;
            if (device == null || description == null)
                throw new ArgumentException("'" + arguments[0] + "' is no device that can be updated.");
            // Taken before Update so that the events and the message can show both the old and the
            // new identification.
            IDeviceIdentification old = device.DeviceIdentification;
            DeviceManager deviceMgr = ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceManager).FullName) as DeviceManager;
            // A non-null exception means a listener cancelled the update; it is thrown before
            // anything changes. Without a device manager the update goes on.
            Exception cancelled = deviceMgr?.RaiseDeviceUpdating(nProject, meta.ObjectGuid, old);
            if (cancelled != null)
                throw cancelled;
            ComponentManager cm = ComponentManager.Singleton;
            // Every factory type registered with the component manager is instantiated anew for
            // this run.
            List<IUpdateDeviceParametersFactory> factories = cm.GetTypeGuids(typeof(IUpdateDeviceParametersFactory)).Select(g => cm.CreateInstance<IUpdateDeviceParametersFactory>(g)).ToList();
            Dictionary<IParameterSet, List<IUpdateDeviceParametersFactory>> bySet = new Dictionary<IParameterSet, List<IUpdateDeviceParametersFactory>>();
            foreach (IConnector connector in device.Connectors)
            {
                // Keyed by host parameter set; if two connectors share a set, the later
                // connector's list replaces the earlier one.
                bySet[connector.HostParameterSet] = factories.Where(f => f.GetMatch(device, connector)).ToList();
                foreach (IUpdateDeviceParametersFactory factory in bySet[connector.HostParameterSet])
                    factory.StartUpdateParameters(device, connector);
            }
            // A set with no entry gets an empty list, so All over it is true: with no factory,
            // writable old values are kept and new parameters are added.
            Func<IParameterSet, List<IUpdateDeviceParametersFactory>> of = set => bySet.ContainsKey(set) ? bySet[set] : new List<IUpdateDeviceParametersFactory>();
            // A callback is true only if every matching factory agrees; All stops at the first
            // refusal, so later factories are not asked for that parameter.
            device.Update(description,
                (set, oldParameter, newParameter) => of(set).All(f => f.MergeParameter(set, oldParameter, newParameter)),
                (set, newParameter) => of(set).All(f => f.AddParameter(set, newParameter)));
            // End calls go to the factories found for each connector's host parameter set, looked
            // up again after the update.
            foreach (IConnector connector in device.Connectors)
            {
                foreach (IUpdateDeviceParametersFactory factory in bySet[connector.HostParameterSet])
                    factory.EndUpdateParameters(device, connector);
            }
            // Stores the modified object back before the device-updated event is raised with the
            // new and old identifications.
            SystemInstances.ObjectMgr.SetObject(meta, true, null);
            (ComponentManager.Singleton.GetSystemInstance(typeof(IDeviceManager).FullName) as DeviceManager)?.OnDeviceUpdated(new DeviceEventArgs2(nProject, meta.ObjectGuid, device.DeviceIdentification, old));
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Updated '" + meta.Name + "' from " + old + " to " + device.DeviceIdentification + ".", Severity.Text));
        }
    }
}
