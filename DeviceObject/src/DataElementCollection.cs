/*
 * Wraps the fixed array of a structured parameter's components. Elements can be looked up by
 * position or by identifier, and the wrapper implements ICollection over the array.
 */
using System;
using System.Collections;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The components of a structured parameter, by index or identifier.</summary>
    internal class DataElementCollection : IDataElementCollection
    {
        private readonly IDataElement[] _elements;

        internal DataElementCollection(IDataElement[] elements)
        {
            // The array is kept as given, not copied.
            _elements = elements;
        }

        public IDataElement this[int nIndex] => _elements[nIndex];

        /// <summary>
        /// Returns the first element with that identifier, or null when none matches, which
        /// Contains relies on.
        /// </summary>
        public IDataElement this[string stIdentifier] => _elements.FirstOrDefault(e => e.Identifier == stIdentifier);

        public bool Contains(string stIdentifier) => this[stIdentifier] != null;

        public int Count => _elements.Length;

        public bool IsSynchronized => false;

        public object SyncRoot => _elements;

        public void CopyTo(Array array, int index) => _elements.CopyTo(array, index);

        public IEnumerator GetEnumerator() => _elements.GetEnumerator();
    }
}
