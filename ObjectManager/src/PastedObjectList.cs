using System;
using System.Collections;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ObjectManager
{
	/// <summary>
	/// Liste die PastedObjekte Derivate enthaelt.<br/>
	/// Offnet die Schnittstelle der integrierten ArrayList öffentlich
	/// und fügt eine Indexerzugriff auf PastedObjekte hinzu.
	/// </summary>
	class PastedObjectList : IList<PastedObject>
	{
        /// <summary>
        /// Konstruktor - erzeugt eine neue leere Liste
        /// </summary>
        public PastedObjectList() 
        {
            _inner = new ArrayList();
        }

        /// <summary>
        /// Konstruktor - erzeugt eine neue Liste auf Basis der enthaltenen ArrayList
        /// </summary>
        public PastedObjectList(ArrayList inner) 
        {
            if (inner == null)
                throw new ArgumentNullException("inner");
            // The given ArrayList is kept, not copied, so changes through either reference show up
            // in both, and untyped items added to it end up in this list too.
            _inner = inner;
        }

        #region IList Member

        /// <summary>
        /// Bestimmt den Index des angegeben Elements
        /// </summary>
        /// <param name="item">Element nach dem gesucht wird</param>
        /// <returns>Index des gesuchten Elementes</returns>
        public int IndexOf(PastedObject item)
		{
			// Returns -1 if the item is absent.
			return _inner.IndexOf(item);
		}

        /// <summary>
        /// Fügt das angegeben Element an bestimmter Stelle der Liste ein
        /// </summary>
        /// <param name="index">Index an der das Element eingefügt wird</param>
        /// <param name="item">Element das eingefügt wird</param>
        public void Insert(int index, PastedObject item)
		{
			_inner.Insert(index, item);
		}

        /// <summary>
        /// Entfernt das Element an dem angegebenen Index
        /// </summary>
        /// <param name="index">Index das zu entfernenden Elementes</param>
        public void RemoveAt(int index)
		{
			_inner.RemoveAt(index);
		}

        /// <summary>
        /// Element an dem angegeben Index
        /// </summary>
        /// <param name="index">Index des Elementes</param>
        /// <returns>Element</returns>
        public PastedObject this[int index]
		{
			// The cast throws InvalidCastException if an item is not a PastedObject, which can
			// happen through Inner or the constructor. A null item returns null.
			get { return (PastedObject)_inner[index]; }
			set { _inner[index] = value; }
		}
        #endregion

        #region ICollection Member
        /// <summary>
        /// Fügt der Liste ein weiteres Element hinzu
        /// </summary>
        /// <param name="item">Hinzuzufügendes Element</param>
        public void Add(PastedObject item)
		{
			_inner.Add(item);
		}

        /// <summary>
        /// Entfernt alle Elemente aus der Liste
        /// </summary>
        public void Clear()
		{
			_inner.Clear();
		}

        /// <summary>
        /// Prueft, ob das angegebene Element in der Liste enthalten ist
        /// </summary>
        /// <param name="item">Zu prüfendes Element</param>
        /// <returns>True - wenn das Element enthalten ist<br/>
        /// false - wenn das Element nicht enthalten ist</returns>
		public bool Contains(PastedObject item)
		{
			return _inner.Contains(item);
		}

        /// <summary>
        /// Kopiert die Listenelemente in das angegeben Array<br/>
        /// ab Position "arrayIndex" in der Liste
        /// </summary>
        /// <param name="array">Dietinationsarray in das die Elemente kopiert werden</param>
        /// <param name="arrayIndex">Index im Destinationsarray ab dem die Elemente kopiert werden</param>
        public void CopyTo(PastedObject[] array, int arrayIndex)
		{
			// Copying fails if the array is too short or if an item is not a PastedObject.
			_inner.CopyTo(array, arrayIndex);
		}

        /// <summary>
        /// Anzahl der Elemente, die in der Liste enthalten sind.
        /// </summary>
        public int Count
		{
			get { return _inner.Count; }
		}

        /// <summary>
        /// Bestimmt ob die Liste schreibgeschützt ist.<br/>
        /// </summary>
        public bool IsReadOnly
		{
			get { return false; }
		}

        /// <summary>
        /// Entfernt das angegebene Element aus der Liste
        /// </summary>
        /// <param name="item">zu entfernenden Element</param>
        /// <returns>True - wenn das Element entfernt wurde<br/>
        ///false - wenn das angegebene Element nicht in der Liste enthalten ist</returns>
		public bool Remove(PastedObject item)
		{
			// ArrayList.Remove reports nothing, so Contains supplies the result. Only the first
			// item equal to it is removed.
			if(_inner.Contains(item))
			{
				_inner.Remove(item);
				return true;
			}
			return false;
		}
        #endregion

        #region IEnumerable Member

        /// <summary>
        /// Liefert ein Enumerator für die Liste
        /// </summary>
		public IEnumerator<PastedObject> GetEnumerator() 
		{
			// The typed loop casts each item as it is reached. A foreign item throws at that
			// point, after earlier items have already been yielded.
			foreach(PastedObject o in _inner) 
			{
				yield return o;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() 
		{
			// This enumerator returns items uncast, so foreign items pass without an exception.
			return _inner.GetEnumerator();
		}

        #endregion
        /// <summary>
        /// Bietet Zugriff auf die interne ArrayList
        /// </summary>
        public ArrayList Inner {
			// Items added here bypass the PastedObject type.
			get { return _inner; }
		}

		private ArrayList _inner;
	}
}
