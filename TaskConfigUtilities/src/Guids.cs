/*
 * Defines three fixed GUIDs as shared read-only fields for this assembly, parsed from their braced
 * strings once when the class initializes.
 */
using System;

namespace PELTELOR.ElreVia.TaskConfigUtilities
{
    internal static class Guids
    {
        internal static readonly Guid ObjectManagerUtilities = new Guid("{41892AE0-6612-4007-9931-DD544013765F}");
        /// <summary>
        /// Lowercase hex digits here parse the same as uppercase, so letter case never affects
        /// equality with other Guid values.
        /// </summary>
        internal static readonly Guid TaskObject = new Guid("{98A2708A-9B18-4f31-82ED-A1465B24FA2D}");
        internal static readonly Guid TaskConfigObject = new Guid("{AE1DE277-A207-4a28-9EFB-456C06BD52F3}");
    }
}
