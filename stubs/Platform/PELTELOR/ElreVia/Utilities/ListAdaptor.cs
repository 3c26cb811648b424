// Stand-in for the IDE platform: a typed list view over an untyped list (an ArrayList of a stored
// object); reads and writes go to the list underneath.
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class ListAdaptor<T> : IList<T>
    {
        private readonly IList _list;

        public ListAdaptor(IList list)
        {
            _list = list ?? throw new ArgumentNullException(nameof(list));
        }

        public T this[int index]
        {
            get { return (T)_list[index]; }
            set { _list[index] = value; }
        }

        public int Count => _list.Count;

        public bool IsReadOnly => _list.IsReadOnly;

        public void Add(T item) => _list.Add(item);

        public void Clear() => _list.Clear();

        public bool Contains(T item) => _list.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => _list.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator()
        {
            foreach (object o in _list)
                yield return (T)o;
        }

        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();

        public int IndexOf(T item) => _list.IndexOf(item);

        public void Insert(int index, T item) => _list.Insert(index, item);

        public bool Remove(T item)
        {
            int index = _list.IndexOf(item);
            if (index < 0)
                return false;
            _list.RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index) => _list.RemoveAt(index);
    }
}
