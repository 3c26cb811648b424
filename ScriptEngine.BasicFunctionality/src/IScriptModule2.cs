using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Extends <see cref="IScriptModule" /> to get access to generator specific data
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModule2 : IScriptModule
    {
        /// <summary>
        /// Describes the devices, IOs, instance references and device parameters that generators
        /// create for this module.
        /// </summary>
        IScriptModuleDeviceGeneratorData device_generator_data { get; }

        /// <summary>
        /// Gets info about module alarms
        /// </summary>
        IScriptModuleAlarmGeneratorData alarm_generator_data { get; }
    }
}
