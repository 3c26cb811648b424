using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// This is a helper class (not specific to refactoring) which allows instantiating all implementations of an
    /// extension point in an enumerator like foreach by just specifying the extension point.
    /// </summary>
    /// <typeparam name="T">Extension point to enumerate implementations for.</typeparam>
    internal class ImplementationCollection<T> : IEnumerable<T>
    {
        private List<T> _collection;

        private IEnumerable<T> Collection
        {
            get
            {
                InitializeCollection();
                return _collection;
            }
        }

        /// <summary>
        /// Instances are created once, on first enumeration, and every later enumeration reuses
        /// them. Plug-ins registered afterwards are never picked up.
        /// </summary>
        private void InitializeCollection()
        {
            if (_collection == null)
            {
                var guids = ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(T).FullName, null);

                _collection = new List<T>();
                foreach (var guid in guids)
                {
                    object instance = ComponentManager.Singleton.InstanceFactory.CreateInstance(guid, null);
                    // A registered type that does not implement T throws InvalidCastException here
                    // and aborts the whole enumeration.
                    _collection.Add((T)instance);
                }
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Collection.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Collection.GetEnumerator();
        }
    }
}
