using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Event parameter class for IParameterSet3 events with parameter and connector id.
    /// </summary>
    public class ParameterEventArgs : EventArgs
    {
        /// <summary>
        /// Base data for parameter events. The connector id tells which connector of the device
        /// owns the parameter, since several connectors can hold parameters.
        /// </summary>
        public ParameterEventArgs(int idConnector, IParameter parameter)
        {
            _parameter = parameter;
            _idConnector = idConnector;
        }

        /// <summary>The parameter.</summary>
        public virtual IParameter Parameter
        {
            // Virtual so that derived event types can substitute the parameter they report.
            get { return _parameter; }
        }

        /// <summary>The connector id.</summary>
        public virtual int ConnectorId
        {
            get { return _idConnector; }
        }

        private IParameter _parameter;
        private int _idConnector;
    }
}
