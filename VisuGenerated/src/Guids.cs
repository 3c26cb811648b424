/*
 * Holds fixed GUID identifiers as read-only statics; VisualMessageCategory has the same value as
 * the message category GUID used by ComponentManagerAccess.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated.PluginAccess;


namespace PELTELOR.ElreVia.VisuGenerated
{
    internal static class Guids
    {
        public static readonly Guid VisualMessageCategory = new Guid("{8287E7E9-1EBD-4310-B0F8-4E70247E8C0E}");

       public static readonly Guid VisuGeneratedOnlineVarRefCreateArgumentsFactory = new Guid("{1E9011EE-880F-4362-81A5-3A06F7AF69B4}");

    }
}
