/*
 * Presents a read-only view of a CFC implementation object limited to a given item list. Item
 * lookup and enumeration use only that reduced list, held in a nested list class whose mutating
 * members throw NotSupportedException. Execution order, position text, content strings, snippets,
 * routing paths and the owner are forwarded to the wrapped original. Cloning clones the original,
 * then rebuilds the reduced items from the clone with a builder visitor, reusing the stored page
 * id and page flag.
 */
using System;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.CFCEditor
{  
	[StorageVersion("3.5.0.0")]
	[TypeGuid("{775B6A5D-F4A8-4E98-A804-EF6488660DF8}")]
	internal class ReducedCFCImplementationObject : GenericObject2, ICFCRoutingImplementationObject, ILanguageModelSnippetProvider
	{
		/// <summary>
		/// Target of every forwarded member; only the internal constructor sets it, and the
		/// parameterless constructor leaves it null.
		/// </summary>
		private ICFCImplementationObject _implObjOriginal;
		
		private CFCItemList _reducedItemList = null;

		/// <summary>
		/// Kept, along with the page flag below, only so Clone can hand both to a new builder.
		/// </summary>
		private long _selectedPageId;

		private bool _includesPage;

		internal ReducedCFCImplementationObject(ICFCImplementationObject implObjOriginal, LList<ICFCItem> reducedItemList, long selectedPageId, bool includesPage)
		{
			if (implObjOriginal == null) {
				throw new ArgumentNullException("implObjOriginal");
			}
			if (reducedItemList == null) {
				throw new ArgumentNullException("reducedItemList");
			}
			this._implObjOriginal = implObjOriginal;
			// The list keeps a reference to the caller's LList rather than a copy, so later
			// changes to that list show through this view.
			this._reducedItemList = new CFCItemList(this, reducedItemList);
			this._selectedPageId = selectedPageId;
			this._includesPage = includesPage;
		}

		public ReducedCFCImplementationObject()
		{
		}

		public ICFCItemList Items
		{
			get { return _reducedItemList; }
		}

		/// <summary>
		/// Linear scan of the reduced items only, so an item that exists in the original but was
		/// left out of the reduction yields null.
		/// </summary>
		public ICFCItem Find(long id)
		{
			foreach (ICFCItem item in _reducedItemList) {
				if (item.Id == id) {
					return item;
				}
			}
			return null;
		}

		public int GetExecutionOrder(ICFCItem item)
		{
			// Order numbers come from the original, so they follow the full diagram rather than
			// positions in the reduced list.
			return _implObjOriginal.GetExecutionOrder(item);
		}

		public void Accept(ICFCItemVisitor visitor)
		{
			if (visitor == null) {
				throw new ArgumentNullException("visitor");
			}
			// The cast selects the implementation-object overload of Visit, so visitors treat this
			// view as a whole implementation object.
			visitor.Visit((ICFCImplementationObject)this);
		}

		public event CFCItemEventHandler ItemAdded;

		public event CFCItemEventHandler ItemRemoved;

		public event CFCItemChangedEventHandler ItemChanged;

		public IObject OwnerObject
		{
			get { return _implObjOriginal.OwnerObject; }
			// The owner is fixed by the original and cannot be reassigned through the view.
			set { throw new NotSupportedException(); }
		}
		
		[StorageVersion("3.5.0.0")]
		[TypeGuid("{64F091E1-5E34-45BC-8008-BACB4225254B}")]
		private class CFCItemList : GenericObject2, ICFCItemList
		{
			private object _owner = null;
		
			private LList<ICFCItem> _items = null;

			public CFCItemList()
			{
			}

			internal CFCItemList(object owner, LList<ICFCItem> items)
			{
				if (items == null) {
					throw new ArgumentNullException("items");
				}
				this._owner = owner;
				this._items = items;
			}
			
			public object Owner
			{
				get { return _owner; }
				set { throw new NotSupportedException(); }
			}

			public int Count
			{
				get { return _items.Count; }
			}

			public bool Contains(ICFCItem item)
			{
				return _items.Contains(item);
			}

			public bool Contains(long id)
			{
				return IndexOf(id) >= 0;
			}

			public int IndexOf(ICFCItem item)
			{
				if (item == null) {
					throw new ArgumentNullException("item");
				}
				return IndexOf(item.Id);
			}

			/// <summary>
			/// Returns the first index whose item has this id, or -1; Contains(long) and
			/// IndexOf(ICFCItem) both rely on it.
			/// </summary>
			public int IndexOf(long id)
			{
				for (int i = 0; i < _items.Count; i++) {
					if (_items[i].Id == id) {
						return i;
					}
				}
				return -1;
			}

			public ICFCItem this[int index]
			{
				get { return _items[index]; }
				set { throw new NotSupportedException(); }
			}

			public int Add(ICFCItem item)
			{
				throw new NotSupportedException();
			}

			public void Insert(int nIndex, ICFCItem item)
			{
				throw new NotSupportedException();
			}

			public void Remove(ICFCItem item)
			{
				throw new NotSupportedException();
			}

			public void Remove(long nId)
			{
				throw new NotSupportedException();
			}

			public void RemoveAt(int nIndex)
			{
				throw new NotSupportedException();
			}

			public void Clear()
			{
				throw new NotSupportedException();
			}

			public void CopyTo(Array array, int index)
			{
				((System.Collections.ICollection)_items).CopyTo(array, index);
			}

			public event CFCItemEventHandler ItemAdded;

			public event CFCItemEventHandler ItemRemoved;

			public System.Collections.IEnumerator GetEnumerator()
			{
				foreach (ICFCItem item in _items) {
					yield return item;
				}
			}
		}

		public string GetPositionText(long position)
		{
			return _implObjOriginal.GetPositionText(position);
		}

		public string GetContentString(ref long position, ref int length, bool word)
		{
			return _implObjOriginal.GetContentString(ref position, ref length, word);
		}

		public override object Clone()
		{
			// The original is cloned first so that the builder collects items belonging to the
			// clone, not to this object's original.
			ICFCImplementationObject clonedImplObjOriginal = (ICFCImplementationObject)((ICloneable)_implObjOriginal).Clone();
			ReducedCFCImplementationObjectBuilder builder = new ReducedCFCImplementationObjectBuilder(_selectedPageId, _includesPage);
			clonedImplObjOriginal.Accept(builder);
			return new ReducedCFCImplementationObject(clonedImplObjOriginal, builder.Items, _selectedPageId, _includesPage);
		}

		public string GetDeclarationSnippet()
		{
			return ((ILanguageModelSnippetProvider)_implObjOriginal).GetDeclarationSnippet();
		}

		public string GetImplementationSnippet()
		{
			return ((ILanguageModelSnippetProvider)_implObjOriginal).GetImplementationSnippet();
		}

		public ICFCConnectionPathTable RoutingPaths {
			get { return ((ICFCRoutingImplementationObject)_implObjOriginal).RoutingPaths; }
			// Writes through to the original, so routing set on the view changes the original's
			// routing paths.
			set { ((ICFCRoutingImplementationObject)_implObjOriginal).RoutingPaths = value; }
		}

	}
}
