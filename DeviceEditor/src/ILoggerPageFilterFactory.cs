using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Gives a connector's log page its filter (a plug-in class with a [TypeGuid]); null: the connector
    /// shows no log page.
    /// </summary>
    public interface ILoggerPageFilterFactory
    {
        ILoggerPageFilter CreateLoggerPageFilter(IConnector connector);
    }
}
