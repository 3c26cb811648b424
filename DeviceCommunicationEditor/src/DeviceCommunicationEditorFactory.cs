using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// Gives controller devices (the PLC categories) their communication editor, on their first
    /// connector, so that its pages stand once in the device editor; and a connector for which a
    /// plug-in's ILoggerPageFilterFactory gives a filter (a field bus master and its devices) a log
    /// page that shows the controller's entries that the filter lets through.
    /// </summary>
    [TypeGuid("{3C7A1E54-9B2D-4F80-A6C3-D1E8F25B7094}")]
    public class DeviceCommunicationEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            if (deviceObject.DeviceIdentification.Type >= DeviceCategoryIds.PLC && connector == deviceObject.Connectors.Cast<IConnector>().First())
                return 100;
            return LoggerFilter(connector) != null ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            if (deviceObject.DeviceIdentification.Type >= DeviceCategoryIds.PLC && connector == deviceObject.Connectors.Cast<IConnector>().First())
                return new DeviceCommunicationEditor();
            return new DeviceCommunicationEditor(LoggerFilter(connector));
        }

        private IConnector _filteredConnector;
        private ILoggerPageFilter _filter;

        /// <summary>The filter of the connector, asked of the filter factories once for the connector asked last (GetMatch, then Create).</summary>
        private ILoggerPageFilter LoggerFilter(IConnector connector)
        {
            if (connector == _filteredConnector)
                return _filter;
            ComponentManager cm = ComponentManager.Singleton;
            _filteredConnector = connector;
            return _filter = cm.GetTypeGuids(typeof(ILoggerPageFilterFactory)).Select(g => cm.CreateInstance<ILoggerPageFilterFactory>(g).CreateLoggerPageFilter(connector)).FirstOrDefault(f => f != null);
        }
    }
}
