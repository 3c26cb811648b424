/*
 * Groups a module's generator output into four lists: generated devices, IOs, instance references
 * and device parameters. Every entry type, like this container, can be compared for equality.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Info about device creation
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleDeviceGeneratorData : IEquatable<IScriptModuleDeviceGeneratorData>
    {
        IList<IScriptModuleGeneratedDevice> generated_devices { get; }

        IList<IScriptModuleGeneratedIO> generated_ios { get; }

        IList<IScriptModuleGeneratedInstRef> generated_inst_refs { get; }

        IList<IScriptModuleGeneratedDeviceParameter> generated_device_parameters { get; }
    }
}
