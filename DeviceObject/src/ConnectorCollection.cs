/*
 * Keeps a device's connectors in the order they were added. CreateDevice adds them in the order of
 * the description file. The collection supports lookup by position or by connector id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The connectors of a device in the order of its description.
    /// </summary>
    internal class ConnectorCollection : IConnectorCollection2
    {
        /// <summary>
        /// Add appends without checking the id, so duplicates are kept and GetById returns
        /// whichever one ConnectorSearch finds.
        /// </summary>
        private readonly List<Connector> _connectors = new List<Connector>();

        internal void Add(Connector connector)
        {
            _connectors.Add(connector);
        }

        public IConnector this[int nIndex] => _connectors[nIndex];

        public IConnector GetById(int nConnectorId)
        {
            // ContainsConnectorId relies on a failed search returning null.
            return ConnectorSearch.Find(this, ConnectorSearch.CheckID(nConnectorId));
        }

        public bool ContainsConnectorId(int nConnectorId)
        {
            return GetById(nConnectorId) != null;
        }

        public int Count => _connectors.Count;

        public bool IsSynchronized => false;

        /// <summary>
        /// The list itself serves as SyncRoot, and IsSynchronized is false, so callers lock on it.
        /// </summary>
        public object SyncRoot => _connectors;

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_connectors).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return _connectors.GetEnumerator();
        }
    }
}
