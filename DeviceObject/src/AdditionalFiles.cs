using System;
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The files that a device description brings along, by their keys (any case); a key that the
    /// description does not name gives null.
    /// </summary>
    public class AdditionalFiles : IEnumerable<IRepositoryFileReference>
    {
        private readonly Dictionary<string, IRepositoryFileReference> _files = new Dictionary<string, IRepositoryFileReference>(StringComparer.OrdinalIgnoreCase);

        internal void Add(IRepositoryFileReference file) => _files[file.Key] = file;

        public IRepositoryFileReference this[string stKey]
        {
            get
            {
                IRepositoryFileReference file;
                return stKey != null && _files.TryGetValue(stKey, out file) ? file : null;
            }
        }

        public IEnumerator<IRepositoryFileReference> GetEnumerator() => _files.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
