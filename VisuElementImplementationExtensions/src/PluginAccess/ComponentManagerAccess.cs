using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisuElementImplementationExtensions.PluginAccess
{
    /// <summary>The plug-in services that this part creates through the component manager.</summary>
    internal static class ComponentManagerAccess
    {
        private static readonly Guid TRACE_COMPLEX_ELEMENT_CALL_DELEGATE = new Guid("{6C0E5B1D-93A4-4F7E-B2D8-4E1A7C3F9B26}");

        /// <summary>A new delegate on each read.</summary>
        internal static ITraceComplexElementCallDelegate TraceComplexElementCallDelegate =>
            (ITraceComplexElementCallDelegate)ComponentManager.Singleton.CreateInstance(TRACE_COMPLEX_ELEMENT_CALL_DELEGATE);
    }
}
