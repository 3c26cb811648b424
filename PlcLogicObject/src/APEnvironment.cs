/*
 * Gives the PLC logic the platform's object manager and a way to make an application object for a
 * device.
 */
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.PlcLogicObject
{
    /// <summary>The platform services that the PLC logic uses.</summary>
    internal static class APEnvironment
    {
        internal static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        /// <summary>
        /// Each call builds a new application object.
        /// </summary>
        internal static IApplicationObject CreateDeviceApplicationObject()
        {
            return new ApplicationObject.ApplicationObject();
        }
    }
}
