using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The parameters of a device or of a connector's host, in the order they were added.
    /// </summary>
    internal class ParameterSet : IParameterSet
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        internal ParameterSet(DeviceObject device, int nConnectorId)
        {
            Device = device;
            ConnectorId = nConnectorId;
        }

        internal DeviceObject Device { get; }

        internal int ConnectorId { get; }

        public IParameter GetParameter(long lParameterId)
        {
            return _parameters.FirstOrDefault(p => p.Id == lParameterId);
        }

        public bool Contains(long lParameterId)
        {
            return GetParameter(lParameterId) != null;
        }

        public IParameter AddParameter(long lParameterId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType)
        {
            if (Contains(lParameterId))
                throw new ArgumentException("The parameter id " + lParameterId + " is in use.");
            Parameter parameter = new Parameter(this, lParameterId, stName, onlineAccess, offlineAccess, channelType, stType);
            _parameters.Add(parameter);
            return parameter;
        }

        public void RemoveParameter(long lParameterId)
        {
            _parameters.RemoveAll(p => p.Id == lParameterId);
        }

        public int Count => _parameters.Count;

        public bool IsSynchronized => false;

        public object SyncRoot => _parameters;

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_parameters).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }
    }
}
