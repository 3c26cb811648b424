using System;
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The attributes of a device by name, in any case (the description's dictionary keeps its
    /// names in lower case); an attribute that it lacks reads null.</summary>
    internal class DeviceAttributesCollection : IDeviceAttributesCollection
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string stAttributeName]
        {
            get { return _attributes.TryGetValue(stAttributeName, out string stValue) ? stValue : null; }
            set { _attributes[stAttributeName] = value; }
        }

        public int Count => _attributes.Count;

        public bool IsSynchronized => false;

        public object SyncRoot => _attributes;

        public void CopyTo(Array array, int index) => ((ICollection)_attributes).CopyTo(array, index);

        public IEnumerator GetEnumerator() => _attributes.GetEnumerator();
    }
}
