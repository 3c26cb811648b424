/*
 * Defines the script contract for device objects as a chain of interfaces, from a marker that
 * carries only is_device, through the base device contract, to two extensions. The base contract
 * covers enabling and disabling, updating the device, plugging, adding or inserting child objects,
 * unplugging, simulation mode and the gateway and address pair. IScriptDeviceObject2 adds module
 * identification. IScriptDeviceObject3 adds the allowed interface names at an index, the device
 * parameters and the connectors. Each level inherits the one before it, so an object offering
 * IScriptDeviceObject3 also offers every earlier member.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceObject : IScriptDeviceObjectMarker
    {
        IDeviceId get_device_identification();

        void enable();

        void disable();

        Boolean is_enabled();

        /// <summary>
        /// update, plug, add and insert each come as a pair of overloads. One takes an IDeviceId,
        /// the other takes the type as an int plus id and version strings, and both accept an
        /// optional module string.
        /// </summary>
        [return:Name("skipped_update_notifications")]
        void update([Named("device")]IDeviceId device, [Named("module"), Optional]String module);

        [return: Name("skipped_update_notifications")]
        void update([Named("type")]int type, [Named("id")]string id, [Named("version")]String version, [Named("module"), Optional]String module);

        [return: Name("plugged_object")]
        void plug([Named("name")]String name, [Named("device")]IDeviceId device, [Named("module"), Optional]String module);

        [return: Name("plugged_object")]
        void plug([Named("name")]String name, [Named("type")]int type, [Named("id")]String id, [Named("version")]String version, [Named("module"), Optional]String module);

        [return: Name("added_object")]
        void add([Named("name")]string name, [Named("device")]IDeviceId device, [Named("module"), Optional]string module);

        [return: Name("added_object")]
        void add([Named("name")]string name, [Named("type")]int type, [Named("id")]string id, [Named("version")]string version, [Named("module"), Optional]string module);

        [return: Name("inserted_object")]
        void insert([Named("name")]string name, [Named("index")]int index, [Named("device")]IDeviceId device, [Named("module"), Optional]string module);

        [return: Name("inserted_object")]
        void insert([Named("name")]string name, [Named("index")]int index, [Named("type")]int type, [Named("id")]string id, [Named("version")]string version, [Named("module"), Optional]string module);

        void unplug();

        Boolean get_simulation_mode();
        [return: Name("newStatus")]
        void set_simulation_mode(Boolean simulation);

        Guid get_gateway();
        string get_address();

        /// <summary>
        /// The gateway can be set either as a Guid or as a string, while get_gateway returns only
        /// the Guid form.
        /// </summary>
        void set_gateway_and_address([Name("gateway")]Guid gateway, [Name("address")]string address);
        void set_gateway_and_address([Name("gateway")]string stGateway,[Name("address")]string address);
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceObject2 : IScriptDeviceObject
    {
        String get_module_identification();
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceObject3 : IScriptDeviceObject2
    {
        IList<String> allowed_interfaces_at([Named("index")]int index);

        IScriptDeviceParameterSet device_parameters { get; }

        IScriptDeviceConnectorSet connectors { get; }
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptDeviceObjectMarker
    {
        bool is_device { get; }
    }
}
