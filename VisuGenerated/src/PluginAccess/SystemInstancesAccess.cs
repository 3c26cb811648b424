/*
 * Exposes SystemInstances.MessageStorage through an internal, non-instantiable class, forwarding
 * each read to the shared system instance.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.VisuGenerated.PluginAccess
{
    internal sealed class SystemInstancesAccess
    {
        private SystemInstancesAccess() { }

        internal static IMessageStorage MessageStorage
        {
            get { return SystemInstances.MessageStorage; }
        }
    }
}
