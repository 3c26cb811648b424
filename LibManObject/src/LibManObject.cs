/*
 * Keeps a project's ordered list of library references (managed, unmanaged, converted and
 * placeholder items) together with a table of placeholder redirections, and turns that list into
 * the language model the compiler consumes. Adding, inserting and removing items keeps three
 * things in step: the list, the event subscriptions on each item, and the lazily built id-to-item
 * cache (`_idToItem`). Any change that can alter ids throws that cache away. Language models are
 * produced three ways: as an XML string, through a builder with placeholders left unresolved, or
 * through a builder with placeholders resolved against this object and the top-level pool library
 * manager. `MetaObject` must be assigned before any language model method is called, or those
 * methods throw `InvalidOperationException`. Recursive walks over dependencies stop early once
 * `_bDisposed` is set.
 */
namespace PELTELOR.ElreVia.LibManObject
{
	#region Using directives
	
	  using System;
	  using System.ComponentModel;
	  using System.Diagnostics;
	  using System.IO.Compression;
	  using System.Reflection;
	  using System.Xml;
	  using System.Collections;
	  using System.Collections.Generic;
	  using System.IO;
	  using System.Linq;
	  using PELTELOR.ElreVia.ApplicationObject;
	  using PELTELOR.ElreVia.Core;
	  using PELTELOR.ElreVia.Core.Components;
	  using PELTELOR.ElreVia.Core.Objects;
	  using PELTELOR.ElreVia.Core.LanguageModel;
	  using PELTELOR.ElreVia.PlcLogicObject;
	  using System.Text;
	  using PELTELOR.ElreVia.Utilities;
	  using System.Xml.Serialization;	  
	#endregion	
	
	[TypeGuid("{ADB5CB65-8E1D-4a00-B70A-375EA27582F3}")]
	[StorageVersion("3.3.0.0")]
	public partial class LibManObject : GenericObject2, ILibManObject9, ILibManObject8, ILibManObject7, ILibManObject6, ILibManObject5, ILibManObject4, ILibManObject3, ILibManObject2, ILibManObject, IArchivable, IGenericObject, IObject, ICloneable, IComparable, ILanguageModelProvider, IEnumerable, ILanguageModelProvider2, IPlaceholderRedirection, IDisposable, IHasLocalizedDisplayName, IMergeableObject, IObject2, IStructuredLanguageModelProvider, ILanguageModelProviderWithDependencies, IDeferrableLanguageModelProvider
	{
		#region ILibManObject.

		/// <summary>
		/// Only creates the item, with a fresh id from `Common.CreateItemId` and the library's
		/// display name as its name. The item is not put into `_items`; a caller must pass it to
		/// `Add` or `Insert` for it to be attached and announced.
		/// </summary>
		public ILibManItem CreateManagedLibManItem(IManagedLibrary managedLibrary)
		{
			return new ManagedLibManItem(Common.CreateItemId(), managedLibrary.DisplayName);
		}
		
		/// <summary>
		/// Creates an unmanaged item for a file path with a fresh id. Like every factory here, it
		/// leaves `_items` untouched.
		/// </summary>
		public ILibManItem CreateUnmanagedLibManItem(string stPath)
		{
			return new UnmanagedLibManItem(Common.CreateItemId(), stPath);
		}

		/// <summary>
		/// The converter factory guid is stored on the item together with the path. A new id is
		/// always allocated.
		/// </summary>
		public ILibManItem CreateConvertedLibManItem(string stPath, Guid projectConverterFactoryGuid)
		{
			return new ConvertedLibManItem(Common.CreateItemId(), stPath, projectConverterFactoryGuid);
		}

		/// <summary>
		/// `-1` is the only sentinel that allocates a new id; every other value, including `0` or
		/// other negatives, is used as given. For example, `nItemId = -1` yields
		/// `Common.CreateItemId()`, while `nItemId = 42` yields an item with id 42.
		/// </summary>
		public ILibManItem CreateManagedLibManItem(string stName, long nItemId)
		{
			if (nItemId == -1)
				nItemId = Common.CreateItemId();
			return new ManagedLibManItem(nItemId, stName);
		}
		
		/// <summary>
		/// Same `-1` rule as the managed overload. A caller reusing an existing id gets two items
		/// with that id; `Find` then returns the first one met during collection.
		/// </summary>
		public ILibManItem CreateUnmanagedLibManItem(string stPath, long nItemId)
		{
			if (nItemId == -1)
				nItemId = Common.CreateItemId();
			return new UnmanagedLibManItem(nItemId, stPath);
		}
		
		/// <summary>
		/// Same `-1` rule. The converter factory guid is passed through unchanged.
		/// </summary>
		public ILibManItem CreateConvertedLibManItem(string stPath, Guid projectConverterFactoryGuid, long nItemId)
		{
			if (nItemId == -1)
				nItemId = Common.CreateItemId();
			return new ConvertedLibManItem(nItemId, stPath, projectConverterFactoryGuid);
		}

		/// <summary>
		/// Same `-1` rule. The placeholder name and the default resolution string are stored as
		/// given; resolution happens later, when language models are built.
		/// </summary>
		public ILibManItem CreatePlaceholderLibManItem(string stPlaceholderName, string stDefaultResolution, long nItemId)
		{
		    if (nItemId == -1)
			  nItemId = Common.CreateItemId();
		    return new PlaceholderLibManItem(nItemId, stPlaceholderName, stDefaultResolution);
		}

		/// <summary>
		/// Top-level library references in user order, serialized under "Items" and deep-cloned on
		/// duplication. `Add` and `Insert` refuse a second item whose name matches an existing one
		/// case-insensitively. Dependencies of these items are never stored here; they are reached
		/// through the items themselves.
		/// </summary>
		[DefaultSerialization("Items")]
        [StorageVersion("3.3.0.0")]
		[DefaultDuplication(DuplicationMethod.CloneObject)]
		[StorageSaveAsNonGenericCollection]
		private readonly LList<ILibManItem> _items = new LList<ILibManItem>();
		[DefaultSerialization("PlaceholderRedirectionTable")]
        [StorageVersion("3.4.1.0")]
		[DefaultDuplication(DuplicationMethod.CloneObject)]
		[StorageSaveAsNonGenericCollection]
		private readonly LDictionary<string, string> _placeholderRedirectionTable = new LDictionary<string, string>();

		/// <summary>
		/// initializes new instance of <see cref="LibManObject"/>
		/// </summary>
		public LibManObject()
		{
		    // Keeps the language model current when libraries appear in or vanish from the global
		    // library manager. Both subscriptions are removed only in `Dispose`.
		    APEnvironment.ManagedLibraryMgr.Installed += ManagedLibraryMgrOnInstalled;
		    APEnvironment.ManagedLibraryMgr.Uninstalled += ManagedLibraryMgrOnUninstalled;
		}

	    private void ManagedLibraryMgrOnUninstalled(object sender, GlobalManagedLibraryEventArgs globalManagedLibraryEventArgs)
	    {
	        if (_metaObject != null && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
	        {
	            ((IEngine2)APEnvironment.Engine).UpdateLanguageModel(_metaObject.ProjectHandle, _metaObject.ObjectGuid);
	        }
	    }

	    private void ManagedLibraryMgrOnInstalled(object sender, GlobalManagedLibraryEventArgs globalManagedLibraryEventArgs)
	    {
	        if (_metaObject != null && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
	        {
	            ((IEngine2)APEnvironment.Engine).UpdateLanguageModel(_metaObject.ProjectHandle, _metaObject.ObjectGuid);
	        }
	    }

	    /// <summary>
	    /// `_bDisposed` is set only after `Clear` has run, so the recursive collectors still see
	    /// `false` during the removals. Only afterwards do they stop early.
	    /// </summary>
	    public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			_bDisposed = true;
		}
		
		/// <summary>
		/// `bDisposing` is ignored; the same unsubscribe-and-clear work runs either way.
		/// </summary>
		private void Dispose(bool bDisposing)
		{
		    APEnvironment.ManagedLibraryMgr.Installed -= ManagedLibraryMgrOnInstalled;
		    APEnvironment.ManagedLibraryMgr.Uninstalled -= ManagedLibraryMgrOnUninstalled;
            // Goes through `RemoveAt`, so every item is detached, announced through `ItemRemoved`
            // and released in turn.
            Clear();
		}

		/// <summary>
		/// gets number of children
		/// </summary>
		public int Count
		{
			// Counts top-level items only; dependencies reached through them are not included.
			get { return _items.Count; }
		}

		/// <summary>
		/// indexer
		/// </summary>
		public ILibManItem this[int nIndex]
		{
			// Indexes the top-level list only, in the order kept by `Add` and `Insert`.
			get { return _items[nIndex]; }
		}

		/// <summary>
		/// finds child for the given ID
		/// </summary>
		public ILibManItem Find(long nItemId)
		{
            // Unlike `IndexOf`, this searches the whole dependency tree, not just `_items`. The
            // cache is built on first use, or after any add, remove or content change has cleared
            // it.
            ILibraryResolutionContext ctx = CreateResolutionContext();
		    ILibManItem lmi;
		    //if idToitem is uninitialized, initialize it
		    if (_idToItem == null)
		    {
		        //build dictionary Id->LibManItem
                LDictionary<long, ILibManItem> dict = new LDictionary<long, ILibManItem>();
                // Walks `_items` and, for every item that loads, its dependencies recursively. Ids
                // already seen are skipped, so the first item met for an id wins.
                CollectAllItemsById(ctx, dict);
		        _idToItem = new LDictionary<long, ILibManItem>();
                foreach (ILibManItem libmanItem in dict.Values)
		        {
		            // Re-keys by each item's own `Id`; this matches the keys used during
		            // collection.
		            _idToItem[libmanItem.Id] = libmanItem;
		        }
                
		    }
		    // `TryGetValue` leaves `lmi` null when the id is absent, which sends control into the
		    // rebuild below.
		    _idToItem.TryGetValue(nItemId, out lmi);

            //search not successful, try it once more, and build _IdToItem from scratch this time
		    if (lmi == null)
		    {
		        // A miss always costs one full rebuild and a second lookup. The item may have come
		        // into reach since the cache was built, for example a dependency that only became
		        // loadable later. If the id is still absent, null is returned.
		        _idToItem = new LDictionary<long, ILibManItem>();
                LDictionary<long, ILibManItem> dict = new LDictionary<long, ILibManItem>();
		        CollectAllItemsById(ctx, dict);
                _idToItem = _idToItem ?? new LDictionary<long, ILibManItem>();
                foreach (ILibManItem libmanItem in dict.Values)
                {
                    _idToItem[libmanItem.Id] = libmanItem;
                }
                // This second lookup decides the result; there is no third attempt.
                _idToItem.TryGetValue(nItemId, out lmi);
		    }

		    return lmi;
		}

		/// <summary>
		/// checks, whether there is a child with the given ID
		/// </summary>
		public bool Contains(long nItemId)
		{
			// Goes through `Find`, so ids of dependencies count too. `Contains(ILibManItem)` and
			// the `IndexOf` overloads look only at the top-level list.
			return (Find(nItemId) != null);
		}

		/// <summary>
		/// checks, whether there is the given item
		/// </summary>
		public bool Contains(ILibManItem item)
		{
			// Reference or equality match against top-level items only; a dependency object is not
			// found here.
			return _items.Contains(item);
		}

		/// <summary>
		/// gets index of child item found by given ID
		/// </summary>
		public int IndexOf(long nItemId)
		{
			// Linear scan returning the first top-level match, or -1. Dependency ids are not
			// searched.
			for (int i = 0; i < _items.Count; ++i)
			{
				if (_items[i].Id == nItemId)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// gets index of child item found by given ID
		/// </summary>
		public int IndexOf(string stName)
		{
			for (int i = 0; i < _items.Count; ++i)
			{
                // Invariant, case-insensitive comparison, so "Standard" and "STANDARD" give the
                // same index. `Add` and `Insert` use this as their duplicate test.
                if (string.Equals(_items[i].Name, stName, StringComparison.InvariantCultureIgnoreCase))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// gets index of given child 
		/// </summary>
		public int IndexOf(ILibManItem item)
		{
			return _items.IndexOf(item);
		}

		/// <summary>
		/// add new child
		/// but only item name is not yet present!
		/// </summary>
		public int Add(ILibManItem item)
		{
			// A null item throws `ArgumentNullException`; the other outcomes follow from the name
			// check below.
			if (item == null)
				throw new ArgumentNullException("item");

			// When the name already exists, the existing index is returned and nothing else
			// happens: no attach and no event. For example, with items named [A, B], adding a new
			// item named "a" returns 0 and leaves the list as it was.
			int i = IndexOf(item.Name);
			if (i < 0)
			{
				i = _items.Count;
				_items.Add(item);
				// A new item can bring new ids, directly or through its dependencies, so the cache
				// must be rebuilt on the next `Find`.
				_idToItem = null;
				// `false` subscribes to the item's `Changed` and `ContentChanged`, and stamps the
				// root handle and guid when this object lives in the primary project.
				AttachItem(item, false);
				// Raised after the item is in the list and wired up, so handlers see it through
				// the indexer and `Count`.
				OnItemAdded(new LibManItemEventArgs(item));
			}
			return i;
		}

		/// <summary>
		/// inserts child
		/// only when item name is not yet present
		/// </summary>
		public void Insert(int nIndex, ILibManItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			// A duplicate name is ignored silently. Because the method returns nothing, a caller
			// cannot tell an insert from a skip except by checking `Count` or `IndexOf`.
			if (IndexOf(item.Name) < 0)
			{
				// `nIndex` is handed straight to the list; range checking is left to it.
				_items.Insert(nIndex, item);
				_idToItem = null;
				AttachItem(item, false);
				OnItemAdded(new LibManItemEventArgs(item));
			}
		}

		/// <summary>
		/// removes child
		/// </summary>
		public void Remove(long nItemId)
		{
			// Scans from the end and removes only the first match it meets, so the last item with
			// that id goes. Dependency ids are not considered, and an unknown id is a no-op.
			for (int i = _items.Count - 1; i >= 0; --i)
			{
				ILibManItem item = _items[i];
				if (item.Id == nItemId)
				{
					// Detach from events
					DetachItem(item);
                    // The item is detached before removal so its events no longer reach this
                    // object. The cache is cleared after removal.
                    _items.RemoveAt(i);
                    _idToItem = null;
                    OnItemRemoved(new LibManItemEventArgs(item));
                    // `Release` comes after `ItemRemoved`, so handlers can still read the item
                    // while it is being announced.
                    item.Release();
					break;
				}
			}
		}

		/// <summary>
		/// removes child
		/// </summary>
		public void Remove(ILibManItem item)
		{
            // A null item throws before any change is made.
            if (item == null)
                throw new ArgumentNullException("item");

            // detach from events
            DetachItem(item);

            // The result of `Remove` is not checked. The cache reset, `ItemRemoved` and `Release`
            // below run whether or not the item was in the list.
            _items.Remove(item);
            _idToItem = null;
            // Same order as the id overload: event first, then `Release`.
            OnItemRemoved(new LibManItemEventArgs(item));
            item.Release();
		}

		/// <summary>
		/// removes child at the given index
		/// </summary>
		public void RemoveAt(int nIndex)
		{
            // The item is read before removal so it can be detached, announced and released
            // afterwards.
            ILibManItem item = _items[nIndex];

            // detach from events
            DetachItem(item);

            _items.RemoveAt(nIndex);
			_idToItem = null;
            OnItemRemoved(new LibManItemEventArgs(item));
            item.Release();
		}

		/// <summary>
		/// removes all children
		/// </summary>
		public void Clear()
		{
            // `Count` is re-read on each pass and index 0 is always removed. With three items
            // there are three `ItemRemoved` events, in list order.
            while (Count > 0)
                RemoveAt(0); // sends remove messages
		}

		/// <summary>
		/// Returns <see cref="Array"/> of all the library items of this <see cref="ILibManObject"/> and of the library items
		/// of the libraries it accesses.
		/// </summary>
		/// <param name="bRecurse">If true all accessed libraries are also iterated</param>
        public ILibManItem[] GetAllLibraries(bool bRecurse)
        {
            // With recursion, the full tree is flattened into a dictionary whose keys are display
            // names, "placeholder = resolution" strings, paths or names. Items sharing a key
            // collapse to the first one met, and the result follows dictionary order rather than
            // list order.
            if (bRecurse)
            {
                ILibraryResolutionContext contextRes = CreateResolutionContext();
                LDictionary<string, ILibManItem> dict = new LDictionary<string, ILibManItem>();
                CollectAllItems(contextRes, dict);
                // Keys are dropped; only the items are returned.
                return dict.Values.ToArray();
            }
            else
            {
                // Returns a fresh array of the top-level items, so changing the array does not
                // change `_items`.
                return _items.ToArray();
            }
		}

		/// <summary>
		/// called after deserialization
		/// </summary>
		public override void AfterDeserialize()
		{
			// Deserialized items have no handlers wired to this object, so each one is attached
			// again. Without this, `ItemChanged` and `ItemContentChanged` would stay silent, and
			// the cache would not be cleared on content changes.
			base.AfterDeserialize();

			// attach to new items
			foreach (ILibManItem item in _items)
			{
				AttachItem(item, false);
			}
		}

		/// <summary>
		/// called after cloning
		/// </summary>
		public override void AfterClone()
		{
			// Clones hold new item instances, so the same rewiring as after deserialization is
			// needed.
			base.AfterClone();

			// attach to new items
			foreach (ILibManItem item in _items)
			{
				AttachItem(item, false);
			}
		}

		/// <summary>
		/// Any `ILibManObject` gets a new `LibManObjectMerger`; other objects get null.
		/// </summary>
		public IObjectMerger CreateMerger(IObject obj)
		{
			if (obj is ILibManObject)
				return new PELTELOR.ElreVia.LibManObject.LibManObjectMerger();
			return null;
		}

		#endregion
		
		#region Events
		
		/// <summary>
		/// The weak multicast is invoked with an argument array of sender and args. Nothing is
		/// raised when no handler is registered.
		/// </summary>
		protected virtual void OnItemAdded(LibManItemEventArgs e)
		{
			if (_ehItemAdded != null)
				_ehItemAdded.Invoke(new object[] { this, e });
		}

		protected virtual void OnItemRemoved(LibManItemEventArgs e)
		{
			if (_ehItemRemoved != null)
				_ehItemRemoved.Invoke(new object[] { this, e });
		}

		protected virtual void OnItemChanged(LibManItemEventArgs e)
		{
			if (_ehItemChanged != null)
				_ehItemChanged.Invoke(new object[] { this, e });
		}

		protected virtual void OnItemContentChanged(LibManItemEventArgs e)
		{
			if (_ehItemContentChanged != null)
				_ehItemContentChanged.Invoke(new object[] { this, e });
		}
		
		/// <summary>
		/// Backing store for `ItemAdded`. `CombineUnique` keeps a handler only once, however often
		/// it is added.
		/// </summary>
		private WeakMulticastDelegate _ehItemAdded;
		/// <summary>
		/// occurs when a new child is attached
		/// </summary>
		public event LibManItemEventHandler ItemAdded
		{
			// Adding the same handler twice leaves one registration, so one `Remove` fully
			// unsubscribes it.
			add { _ehItemAdded = WeakMulticastDelegate.CombineUnique(_ehItemAdded, value); }
			remove { _ehItemAdded = WeakMulticastDelegate.Remove(_ehItemAdded, value); }
		}
		private WeakMulticastDelegate _ehItemRemoved;
		/// <summary>
		/// occurs when a child is going to detach
		/// </summary>
		public event LibManItemEventHandler ItemRemoved
		{
			add { _ehItemRemoved = WeakMulticastDelegate.CombineUnique(_ehItemRemoved, value); }
			remove { _ehItemRemoved = WeakMulticastDelegate.Remove(_ehItemRemoved, value); }
		}
		private WeakMulticastDelegate _ehItemChanged;
        /// <summary>
        /// occurs when a child has changed its state, its version info, or its filetime
        /// </summary>
		public event LibManItemEventHandler ItemChanged
		{
			add { _ehItemChanged = WeakMulticastDelegate.CombineUnique(_ehItemChanged, value); }
			remove { _ehItemChanged = WeakMulticastDelegate.Remove(_ehItemChanged, value); }
		}
		private WeakMulticastDelegate _ehItemContentChanged;
        /// <summary>
        /// occurs when the content of a child has changed
        /// </summary>
		public event LibManItemEventHandler ItemContentChanged
		{
			add { _ehItemContentChanged = WeakMulticastDelegate.CombineUnique(_ehItemContentChanged, value); }
			remove { _ehItemContentChanged = WeakMulticastDelegate.Remove(_ehItemContentChanged, value); }
		}
		
		#endregion

		#region IObject2 members
        /// <summary>
        /// checks whether a certain child is allowed
        /// </summary>
		public int CheckRelationships(IObject parentObject, IObject[] childObjects)
		{
            // Needs `_metaObject` for the project handle; it is dereferenced without a null check.
            return Common.CheckRelationships(_metaObject.ProjectHandle, parentObject, childObjects);
		}

        /// <summary>
        /// defines whether a call to <see cref="IGenericObject.Rename(string,int)">Rename</see> Is allowed
        /// </summary>
		public bool CanRename { get { return false; } }

        /// <summary>
        /// returns whether the given type is able to be a child of <see cref="LibManObject"/> object
        /// </summary>
		public bool AcceptsChildObject(Type childObjectType)
		{
			// The decision lies entirely in `Common.AcceptsChildObject`.
			return Common.AcceptsChildObject(childObjectType);
		}

        /// <summary>
        /// no effect
        /// </summary>
		public Guid Namespace { get { return Guid.Empty; } }
        /// <summary>
        /// no effect
        /// </summary>
		public void HandleRenamed() { }

		/// <summary>
        /// no effect (no cross file references)
		/// </summary>
		public string GetPositionText(long nPosition)
		{
			return null;
		}

        /// <summary>
        /// meta object, owning this object
        /// </summary>
		public IMetaObject MetaObject
		{
			// Assigning a new meta object re-stamps every item's root handle and guid through
			// `AttachItem` with `bOwnerOnly` true. This avoids a second subscription to item
			// events. Items are stamped only when the new meta object belongs to the primary
			// project.
			get { return _metaObject; }
            set
            {
				_metaObject = value;
				foreach (ILibManItem item in _items)
				{
#pragma warning disable 0618
					AttachItem(item, true);
#pragma warning restore 0618
				}
			}
		}

		/// <summary>
		/// not used
		/// </summary>
		public bool CheckName(string stName)
		{
			return true;
		}

		/// <summary>
		/// returns no embedded objects
		/// </summary>
		public IEmbeddedObject[] EmbeddedObjects
		{
			get { return null; }
		}
        
		/// <summary>
		/// returns no unique id generator
		/// </summary>
		public IUniqueIdGenerator UniqueIdGenerator
		{
			get { return null; }
		}
		
		#endregion
			
		#region IGenericObject members
        /// <summary>
        /// not used
        /// </summary>
		public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
		{
            return null;
		}

		#endregion

        /// <summary>
        /// returns whether the given object is allowed to be the parent object of the <see cref="LibManObject"/> object
        /// </summary>
		public bool AcceptsParentObject(IObject parentObject)
		{
		    // The project handle comes from the parent's meta object if there is one, otherwise
		    // from the primary project. If neither exists it stays -1.
		    var nProjectHandle = -1;
		    if (parentObject != null && parentObject.MetaObject != null)
		        nProjectHandle = parentObject.MetaObject.ProjectHandle;
		    else if (APEnvironment.Engine.Projects.PrimaryProject != null)
		        nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;

            // A handle of -1 accepts any parent without asking `Common`.
            return nProjectHandle < 0 || Common.AcceptsParentObject(nProjectHandle, parentObject);
		}

        /// <summary>
        /// returns true if <see cref="LibManObject"/> is able to be a top-level object 
        /// </summary>
        public bool AcceptsTopLevel(int nProjectHandle)
        {
            // Passes null as the parent, so top-level placement follows the same check as having
            // no parent.
            return Common.AcceptsParentObject(nProjectHandle, null);
        }

		/// <summary>
		/// Gets some additional attributes of LibManItems
		/// </summary>
		private void GetLibManItemInfo(ILibManItem libmanItem, ILibraryResolutionContext ctx, out ExtendedLibManItemAttributes attributes, out Dictionary<string, IExpression> parameters)
		{
			// Attributes always come from the item. Parameters use the most capable interface:
			// `ILibManItem4` with the context, otherwise `ILibManItem3` without it, otherwise
			// null.
			attributes = ExtendedLibManItemAttributes.CreateFromItem(libmanItem);

			if (libmanItem is ILibManItem4)
			{
				parameters = ((ILibManItem4) libmanItem).GetParameterValues(ctx);
			}
			else if (libmanItem is ILibManItem3)
			{
				parameters = ((ILibManItem3)libmanItem).GetParameterValues();
			}
			else
			{
				parameters = null;
			}
		}

		/// <summary>
		/// Out parameters are filled in this order: placeholder name, default library id,
		/// namespace, resolver guid, attributes, parameters. Callers that use other variable names
		/// still receive values in this order.
		/// </summary>
		private void GetPlaceholderInfo(IPlaceholderLibManItem placeholder, ILibraryResolutionContext ctx, out string stName, out string stDefaultLibraryId,
										out string stNamespace, out Guid guidResolver, out ExtendedLibManItemAttributes attributes,
										out Dictionary<string, IExpression> parameters)
		{
			stName = placeholder.PlaceholderName;

			// Items lacking `IPlaceholderLibManItem2` fall back to the standard
			// `PlaceholderResolution` resolver.
			if (placeholder is IPlaceholderLibManItem2)
				guidResolver = ((IPlaceholderLibManItem2)placeholder).ResolverGuid;
			else
				guidResolver = PlaceholderResolution.TypeGuid;

			stNamespace = placeholder.Namespace;

			stDefaultLibraryId = placeholder.DefaultResolution;

			GetLibManItemInfo(placeholder, ctx, out attributes, out parameters);
		}

		public ILanguageModel GetStructuredLanguageModel(ILanguageModelBuilder lmbuilder)
		{
			if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 3, 0))
				return null;

			ILanguageModelBuilder10 lmbuilder10 = lmbuilder as ILanguageModelBuilder10;
			if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0) || lmbuilder10 == null)
				return GetStructuredLanguageModelWithPlaceholdersUnresolved(lmbuilder);

			return GetStructuredLanguageModelWithPlaceholdersResolved(lmbuilder);
		}

		public ILanguageModel GetStructuredLanguageModelWithPlaceholdersUnresolved(ILanguageModelBuilder lmbuilder)
		{
			if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 3, 0))
				return null;

			#region Intro
			// Without a meta object there is neither project handle nor object guid, so the method
			// refuses to run.
			if (_metaObject == null)
				throw new InvalidOperationException("This object does not belong to a meta object.");

			// PlcLogicGuid
			Guid guidPlcGuid = Guid.Empty;
			// Application-Guid
			Guid guidAppGuid = Guid.Empty;

			// Read once here. Later it lets the managed-as-placeholder branch use the library's
			// display name even on compilers below 3.5.4.40.
			bool bUnconditionalFixOfFENVAVEL39236 = Common.UnconditionalFixOfFENVAVEL39236();

			// The parent decides what the model is bound to: PLC logic, an application, or
			// neither. If the parent is neither kind, both guids stay empty.
			if (_metaObject.ParentObjectGuid != Guid.Empty)
			{
				IMetaObjectStub mostub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
				Debug.Assert(mostub != null);

				if (typeof (IPlcLogicObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidPlcGuid = mostub.ObjectGuid;
				}
				else if (typeof (IApplicationObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidAppGuid = mostub.ObjectGuid;
				}
			}

			// create new language model
			// Project handle given by metalibman stream to get since projectinfo isn't added in library phase
			IProject iprojLibrary = APEnvironment.Engine.Projects.GetProjectByHandle(_metaObject.ProjectHandle);
			Debug.Assert(iprojLibrary != null);
			string stLibraryPackageID = string.Empty;
			// Only library projects carry a package id; for ordinary projects it stays empty.
			if (iprojLibrary.Library)
			{
				// set libraryId because of library packages,
				// available as project attribute in settings of library projects.
				stLibraryPackageID = iprojLibrary.Id;
			}

			// Model and library list are tied to this object's guid, and the list is attached to
			// the model before it is filled.
			ILanguageModel lmlib = lmbuilder.CreateLanguageModel(guidAppGuid, guidPlcGuid, _metaObject.ObjectGuid, stLibraryPackageID);
			ILMLibraryList lmliblist = lmbuilder.CreateLibraryList(_metaObject.ObjectGuid);
			lmlib.LMLibraryList = lmliblist;

			List<ILibManItem> libList = new List<ILibManItem>();
			// Top-level items only. Dependencies are not expanded on this path.
			libList.AddRange(GetAllLibraries(false));

            if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
			{
				libList.AddRange(GetAllInheritedPoolPlaceholderLibraries(false));
			}
			#endregion

			// resolve library information
			ILibraryResolutionContext ctx = CreateResolutionContext();
		    // One iteration per item. Placeholders, managed items treated as placeholders, and all
		    // other items each take their own branch below.
		    foreach (ILibManItem libmanItem in libList)
		    {
		        // Any exception skips the current item and moves on. What the builder received
		        // before the throw stays in the list.
		        try
		        {
                    string stLibraryId;
                    string stLibraryDefaultNamespace;
                    string stLibraryNamespace;
                    Guid guidLibraryResolver;
		            ExtendedLibManItemAttributes libAttr;

		            bool linkInSimulation = false;
                    if (libmanItem is IPlaceholderLibManItem)
                    {
                        // Placeholder

                        IPlaceholderLibManItem libmanAsPlc = libmanItem as IPlaceholderLibManItem;

                        // By `GetPlaceholderInfo`'s order, `stLibraryId` receives the placeholder
                        // name, `stLibraryDefaultNamespace` the default library id, and
                        // `stLibraryNamespace` the namespace. They are passed to the builder in
                        // that same order.
                        GetPlaceholderInfo(libmanAsPlc, ctx, out stLibraryId, out stLibraryDefaultNamespace,
                            out stLibraryNamespace, out guidLibraryResolver, out libAttr, out var parameters);

                        ILMPlaceholderInfo lmplaceholderInfo;
                        if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 9, 0))
                        {
                            IManagedLibrary effRes = libmanAsPlc.EffectiveResolution;
                            if (effRes != null)
                            {
                                // Only a boxed boolean `true` counts; a string such as "true" is
                                // ignored.
                                if (effRes.ProjectInfo.ContainsValue("LinkInSimulation"))
                                {
                                    object attributeObj = effRes.ProjectInfo.GetValue("LinkInSimulation");
                                    if ((attributeObj is bool) && (((bool) attributeObj)))
                                        linkInSimulation = true;
                                }
                                
                                if (effRes.ProjectInfo.ContainsValue("LanguageModelAttribute"))
                                {
                                    object attributeObj = effRes.ProjectInfo.GetValue("LanguageModelAttribute");
                                    // Qualified-only is set only on an exact string match with the
                                    // compile attribute constant. `libAttr` is a local copy, so
                                    // the item's stored attributes are not touched.
                                    if (attributeObj is string && ((string)attributeObj) == CompileAttributes.ATTRIBUTE_QUALIFIED_ACCESS_ONLY)
                                        libAttr.QualifiedOnly = true;
                                }
                                   
                            }
                        }

                        lmplaceholderInfo = lmbuilder.CreateLibraryPlaceholder(stLibraryId, stLibraryDefaultNamespace, stLibraryNamespace,
							                                libAttr.PublishSymbolsInContainer, libAttr.LinkAllContent, linkInSimulation, guidLibraryResolver);
                        // A null parameter value makes `ToString` throw. The item is then dropped
                        // by the catch below, because it is added to the list only at the end of
                        // this branch.
                        if (parameters != null)
                        {
                            ILibParameterTable lPT = lmbuilder.CreateLibraryParameterTable();

                            foreach (string stParamName in parameters.Keys)
                            {
                                lPT.AddParameter(stParamName, parameters[stParamName].ToString());
                            }
                            lmplaceholderInfo.ParamTable = lPT;
                        }

                        // The extra flags are set only when the builder's placeholder object
                        // supports the newer interfaces; otherwise they are lost silently.
                        if (lmplaceholderInfo.PlaceholderInfo is ILibraryPlaceholder2)
                            ((ILibraryPlaceholder2)lmplaceholderInfo.PlaceholderInfo).QualifiedOnlyLocal = libAttr.QualifiedOnly;
                        if (lmplaceholderInfo.PlaceholderInfo is ILibraryPlaceholder3)
                            ((ILibraryPlaceholder3)lmplaceholderInfo.PlaceholderInfo).Optional = libAttr.Optional;

                        lmliblist.AddPlaceholderInfo(lmplaceholderInfo);
                    }
		            else if (Common.TreatManagedLibManItemsAsPlaceholders && libmanItem is IManagedLibManItem)
		            {
		                stLibraryId = null;
		                if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 40) || bUnconditionalFixOfFENVAVEL39236)
		                {
		                    IManagedLibrary res = ((IManagedLibManItem)libmanItem).ManagedLibrary;
		                    if (res != null)
		                        stLibraryId = res.DisplayName;
		                }
                        // Reached when the version check failed or no managed library is attached.
                        if (stLibraryId == null)
                        {
                            stLibraryId = libmanItem.Name;
                            // A name containing "*" is looked up in the library manager, and the
                            // concrete display name replaces it when a match is found. If nothing
                            // matches, the wildcard name is kept.
                            if (stLibraryId.Contains("*"))
                            {
                                IManagedLibraryRepository repository;
                                IManagedLibrary lib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, stLibraryId, out repository);
                                if (lib != null)
                                    stLibraryId = lib.DisplayName;
                            }
                        }

                        // Placeholder name and default library are both the resolved id.
                        // Resolution goes through `MappingResolution` rather than a placeholder
                        // resolver.
                        stLibraryDefaultNamespace = stLibraryId;
		                stLibraryNamespace = libmanItem.Namespace;
		                guidLibraryResolver = MappingResolution.TypeGuid;

		                GetLibManItemInfo(libmanItem, ctx, out libAttr, out var parameters);

                        ILMPlaceholderInfo lmplaceholderInfo = lmbuilder.CreateLibraryPlaceholder(stLibraryId, stLibraryDefaultNamespace, stLibraryNamespace,
                                                                        libAttr.PublishSymbolsInContainer, libAttr.LinkAllContent, linkInSimulation, guidLibraryResolver);
                        if (lmplaceholderInfo.PlaceholderInfo is ILibraryPlaceholder2)
                            ((ILibraryPlaceholder2)lmplaceholderInfo.PlaceholderInfo).QualifiedOnlyLocal = libAttr.QualifiedOnly;
                        if (lmplaceholderInfo.PlaceholderInfo is ILibraryPlaceholder3)
                            ((ILibraryPlaceholder3)lmplaceholderInfo.PlaceholderInfo).Optional = libAttr.Optional;

                        if (parameters != null)
                        {
                            ILibParameterTable lPT = lmbuilder.CreateLibraryParameterTable();

                            foreach (string stParamName in parameters.Keys)
                            {
                                lPT.AddParameter(stParamName, parameters[stParamName].ToString());
                            }
                            lmplaceholderInfo.ParamTable = lPT;
                        }
		                lmliblist.AddPlaceholderInfo(lmplaceholderInfo);
		            }
		            else
		            {
		                // `TryLoad` returns non-null on failure. Such items are skipped completely
		                // and get no entry at all. Legacy items use `Load`, whose exceptions reach
		                // the catch below.
		                if (libmanItem is ILibManItem4)
		                {
		                    // On a failed load, `continue` skips the item entirely, so nothing is
		                    // added for it.
		                    if (((ILibManItem4)libmanItem).TryLoad(ctx) != null)
		                        continue;
		                }
		                else if (libmanItem is ILibManItem2)
                        {
                            if (((ILibManItem2)libmanItem).TryLoad() != null)
                                continue;
		                }
		                else
		                {
		                    // legacy code path
		                    libmanItem.Load();
		                }

                        string stLibrary;
		                stLibraryDefaultNamespace = null;
		                linkInSimulation = false;
		                bool systemApplicationLibrary = false;
		                bool bQualifiedAccessOnly = false;
		                if (libmanItem is IManagedLibManItem)
		                {
                            IManagedLibrary managedLibrary = libmanItem is IManagedLibManItem2
                                                                ? ((IManagedLibManItem2) libmanItem).GetManagedLibrary(ctx)
                                                                : ((IManagedLibManItem) libmanItem).ManagedLibrary;
                            
                            stLibrary = managedLibrary.DisplayName;
		                    stLibraryDefaultNamespace = Common.GetDefaultNamespace(managedLibrary);

                            if (managedLibrary.ProjectInfo.ContainsValue("LinkInSimulation"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("LinkInSimulation");
                                if ((attributeObj is bool) && (((bool) attributeObj)))
                                    linkInSimulation = true;
                            }

                            if (managedLibrary.ProjectInfo.ContainsValue("SystemApplicationLibrary"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("SystemApplicationLibrary");
                                if ((attributeObj is bool) && (((bool) attributeObj)))
                                    systemApplicationLibrary = true;
                            }
                            
                            if (managedLibrary.ProjectInfo.ContainsValue("LanguageModelAttribute"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("LanguageModelAttribute");
                                if (attributeObj is string && ((string)attributeObj) == CompileAttributes.ATTRIBUTE_QUALIFIED_ACCESS_ONLY)
                                    bQualifiedAccessOnly = true;
                            }
                        }
		                else
		                    stLibrary = libmanItem.Name;
		                // Library ids are lower-cased invariantly, so "Standard" becomes
		                // "standard".
		                stLibrary = stLibrary.ToLowerInvariant();

						GetLibManItemInfo(libmanItem, ctx, out var attr, out var parameters);

                        ILMLibraryInfo li = lmbuilder.CreateLibInfo(stLibrary, stLibraryDefaultNamespace, libmanItem.Namespace, attr.SystemLibrary, attr.PublishSymbolsInContainer, attr.LinkAllContent, linkInSimulation,
                            bQualifiedAccessOnly);
                        // The info is added before the optional flags and parameters are set. If a
                        // later step throws, the entry stays in the list without those extras.
                        lmliblist.AddLibraryInfo(li);

                        if(li is ILMLibraryInfo2)
                            ((ILMLibraryInfo2)li).QualifiedOnlyLocal = attr.QualifiedOnly;

		                if (systemApplicationLibrary)
		                    li.SystemApplication = systemApplicationLibrary;

                        if (li is ILMLibraryInfo4)
                            ((ILMLibraryInfo4) li).Optional = attr.Optional;
		               

		                if (parameters != null)
		                {
		                    ILibParameterTable lPT = lmbuilder.CreateLibraryParameterTable();

		                    foreach (string stParamName in parameters.Keys)
                            {
                                if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0))
                                {
                                    if (parameters[stParamName] != null)
                                        lPT.AddParameter(stParamName, parameters[stParamName].ToString());
                                }
                                else
                                {
                                    lPT.AddParameter(stParamName, parameters[stParamName].ToString());
                                }
		                    }
		                    li.ParamTable = lPT;
		                }

		            }
		        }
                catch
                {
                } // do not prevent other libs
            }

		    // Runs after every item has been tried, whatever individual items did.
		    APEnvironment.LibraryLoader.UpdateLibrariesPerApplication(ctx, this);

			return lmlib;
		}

		/// <summary>
		/// introduced with ELREVIA V3.5.5.0 to cope with placeholder redirections at Pool.
		/// </summary>
		internal ILanguageModel GetStructuredLanguageModelWithPlaceholdersResolved(ILanguageModelBuilder lmbuilder)
		{
			// Builds one library list per origin. The project list gets the top-level and pool
			// items; each reachable managed or resolved library gets a list of its dependencies.
			// Placeholders are resolved here, preferring device resolutions from the pool.
			// `GetStructuredLanguageModel` calls this only when the cast below succeeds.
			ILanguageModelBuilder10 lmbuilder10 = lmbuilder as ILanguageModelBuilder10;

			#region Intro
			if (_metaObject == null)
				throw new InvalidOperationException("This object does not belong to a meta object.");

			// PlcLogicGuid
			Guid guidPlcGuid = Guid.Empty;
			// Application-Guid
			Guid guidAppGuid = Guid.Empty;

			if (_metaObject.ParentObjectGuid != Guid.Empty)
			{
				IMetaObjectStub mostub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
				Debug.Assert(mostub != null);

				if (typeof (IPlcLogicObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidPlcGuid = mostub.ObjectGuid;
				}
				else if (typeof (IApplicationObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidAppGuid = mostub.ObjectGuid;
				}
			}

			// create new language model
			// Project handle given by metalibman stream to get since projectinfo isn't added in library phase
			IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(_metaObject.ProjectHandle);
			Debug.Assert(project != null);
			// When this project and application should not carry a model, null is returned, as if
			// nothing had been provided.
			if (!ProvideLanguageModel(project, guidAppGuid))
				return null;

			// Unlike the unresolved path, the package id is always empty here. Model and list are
			// used through their newer interfaces.
			ILanguageModel3 lmlib = lmbuilder.CreateLanguageModel(guidAppGuid, guidPlcGuid, _metaObject.ObjectGuid, string.Empty) as ILanguageModel3;
			ILMLibraryList2 lmliblistProject = lmbuilder10.CreateLibraryList(_metaObject.ObjectGuid, string.Empty) as ILMLibraryList2;
			#endregion

			// resolve library information
			ILibraryResolutionContext ctx = CreateResolutionContext();
			// Keyed by library id. The project list is stored under its own `LibraryId`, and each
			// dependency list under the display name of the library that owns it.
			LDictionary<string, ILMLibraryList2> dictionaryPerOriginLib = new LDictionary<string, ILMLibraryList2>();
			
			// the top-level library list contains all library placeholders and libraries resembled by LibManItems other than subordinate trees behind managed libraries.
			// The placeholder-resolutions contain the subordinate library trees (being applcable in the meantime) in yet separated libraries.
			dictionaryPerOriginLib.Add(lmliblistProject.LibraryId, lmliblistProject);
			// Top-level items go into the project list marked as non-pool.
			AddLibsToLm(lmbuilder, GetAllLibraries(false), ctx, lmliblistProject, project, false);

			// Pool items are clones stamped with this object's root handle and guid, and they are
			// marked as pool libraries.
			AddLibsToLm(lmbuilder, _GetAllPoolLibraries(false), ctx, lmliblistProject, project, true);

			// the resolution of library references (the LibManItems) to specific IManagedLibrary objects has to respect placeholder redirections defined by Pool objects:
			ResolvePlaceholder resolver = placeholderName =>
			{
				string stNamespace;
				ExtendedLibManItemAttributes attributes;
				Dictionary<string, IExpression> parameters;
				// With no pool meta object, placeholders resolve against this object alone.
				// Namespace, attributes and parameters are thrown away, because only the resolved
				// name is needed.
				return ResolvePlaceholderRespectingPoolRedirections(placeholderName, ctx, project, _metaObject, null, out stNamespace, out attributes, out parameters); // no migration case
			};

			// collect subordinate libraries for libraries
			HashSet<string> alreadyVisitedLibs = new HashSet<string>();

			// The full tree, keyed as in `GetAllLibraries(true)` and using each placeholder's own
			// effective resolution.
			LDictionary<string, ILibManItem> dict = new LDictionary<string, ILibManItem>();
			CollectAllItems(ctx, dict);

            // `alreadyVisitedLibs` is shared with the pool pass below, so a library expanded here
            // is not expanded again unless the keys include the pool flag.
            AddSubLibrariesToLm(dict, ctx, lmbuilder10, project, alreadyVisitedLibs, dictionaryPerOriginLib, resolver, false);

			IMetaObject poolLibManMetaObject;
			// Returns true when there is no pool. Either way the out value tells whether the pool
			// pass below runs.
			GetPoolLibmanObject(_metaObject, out poolLibManMetaObject);
			// The pool pass runs only when a top-level library manager was found in the same
			// project.
			if (poolLibManMetaObject != null)
			{
				ResolvePlaceholder resolver2 = placeholderName =>
				{
					string stNamespace;
					ExtendedLibManItemAttributes attributes;
					Dictionary<string, IExpression> parameters;
					return ResolvePlaceholderRespectingPoolRedirections(placeholderName, ctx, project, _metaObject, poolLibManMetaObject, out stNamespace, out attributes, out parameters);
				};

				// The same dictionary is reused. After clearing, it holds the pool's own tree,
				// collected with the redirecting resolver.
				dict.Clear();
                ((LibManObject) poolLibManMetaObject.Object).CollectAllItems(ctx, resolver2, dict);
				// Dependencies found through the pool are marked as pool libraries.
				AddSubLibrariesToLm(dict, ctx, lmbuilder10, project, alreadyVisitedLibs, dictionaryPerOriginLib, resolver2, true);
			}

			// Runs once, after both the application pass and the pool pass.
			APEnvironment.LibraryLoader.UpdateLibrariesPerApplication(ctx, this);

            // Every collected list, the project list and each per-library list, becomes part of
            // the model.
            lmlib.LMLibraryList2 = dictionaryPerOriginLib.Values;
            return lmlib;
		}

        /// <summary>
        /// determines whether the language model is provided for the given project and application
        /// </summary>
        private bool ProvideLanguageModel(IProject project, Guid appGuid)
        {
            // Library projects never provide a model here. Other projects do so when an
            // application guid exists, when the primary project's file extension contains
            // "library", or when there are no objects to update.
            bool bProvides = false;
            if (!project.Library)
            {//we are saving an project:
                // A non-empty application guid means the parent is an application object, which
                // alone is enough.
                if (appGuid != Guid.Empty)
                {
                    bProvides = true; // definitly attach language model in case we have no invisible wrapper application
                }
                else
                {
                    // The null-conditional covers a path without an extension, but
                    // `PrimaryProject` itself is not checked.
                    string type = Path.GetExtension(APEnvironment.Engine.Projects.PrimaryProject.Path)?.ToLowerInvariant(); 
                    // For example, a primary project at "X.library" gives ".library", which
                    // contains "library", so a model is provided.
                    if (type != null && type.Contains("library"))
                    {
                        bProvides = true;
                    }
                    else if (ObjectsToUpdate.Length == 0)
                    {
                        // whenever we are compiling a pure library project for the stand-alone compiler, this condition will fire:
                        // There is no wrapper application object, so we are still at top level.
                        bProvides = true;
                    }
                }
            }

            return bProvides;
        }

		/// <param name="bPoolLibs">True if the LibManItems in "dict" belong to the Pool application, otherwise false.</param>
		private void AddSubLibrariesToLm(LDictionary<string, ILibManItem> dict, ILibraryResolutionContext ctx, ILanguageModelBuilder10 lmbuilder, IProject project, ISet<string> alreadyVisitedLibs, IDictionary<string, ILMLibraryList2> libList, ResolvePlaceholder placeholderResolver, bool bPoolLibs)
		{
			bool bNamespacePerAppOrPool = APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 15, 0);

			#region foreach
			// The dictionary holds the whole tree, so every reachable library gets its own
			// dependency list, not just the top-level ones.
			foreach (KeyValuePair<string, ILibManItem> entry in dict)
			{
				string stLibName = string.Empty;
                ILibManItem[] dependencies = null;

                ILibManItem libmanItem = entry.Value;
				// Managed items are named by their managed library. Placeholders are named only if
				// the given resolver yields a name that the library manager finds.
				if (libmanItem is IManagedLibManItem2 && ((IManagedLibManItem2)libmanItem).GetManagedLibrary(ctx) != null)
				{
					stLibName = ((IManagedLibManItem2) libmanItem).GetManagedLibrary(ctx).DisplayName;
				}
				else if (libmanItem is IManagedLibManItem && ((IManagedLibManItem)libmanItem).ManagedLibrary != null)
				{
					stLibName = ((IManagedLibManItem)libmanItem).ManagedLibrary.DisplayName;
                }
                else if (libmanItem is IPlaceholderLibManItem)
                {
                    // Which resolver is used decides whether pool redirections apply; see the two
                    // lambdas in the calling method.
                    string placeholderResolution = placeholderResolver((IPlaceholderLibManItem) libmanItem);

                    if (!string.IsNullOrEmpty(placeholderResolution))
                    {
                        IManagedLibraryRepository repository;
                        IManagedLibrary managedLib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, placeholderResolution, out repository);
                        if (managedLib != null)
                        {
                            stLibName = managedLib.DisplayName;
                            // For placeholders, dependencies come from the library loader by the
                            // resolved library's path, not from the item.
                            dependencies = APEnvironment.LibraryLoader.GetDependencies(ctx, ((ManagedLibrary)managedLib).Path, _metaObject.ProjectHandle, _metaObject.ObjectGuid);
                        }
                    }
                }

                // Items with no name here, such as unresolved placeholders and unmanaged items,
                // get no dependency list.
                if (!string.IsNullOrEmpty(stLibName))
				{
                    string uniqueKey = bNamespacePerAppOrPool ? string.Format("{0}:{1}", stLibName, bPoolLibs) : stLibName;
                    if (!alreadyVisitedLibs.Contains(uniqueKey))
					{
						alreadyVisitedLibs.Add(uniqueKey);

						// For managed items, the item supplies its own dependencies, through the
						// context-aware call when it supports it.
						if (dependencies == null)
						{
							if (libmanItem is ILibManItem5 asLmi5)
								dependencies = asLmi5.GetDependencies(ctx);
							else
								dependencies = libmanItem.GetDependencies();
						}

						ILMLibraryList2 liblist = null;
                        // Lists are keyed by library name alone, not by the visited key. The
                        // application and pool expansions of one library therefore add into the
                        // same list.
                        if (!libList.TryGetValue(stLibName, out liblist))
                        {
							liblist = lmbuilder.CreateLibraryList(_metaObject.ObjectGuid, stLibName) as ILMLibraryList2;
                            libList.Add(stLibName, liblist);
                        }

                        // Dependencies go in flat, as direct entries. Deeper levels come from
                        // their own entries in the dictionary, not from recursion here.
                        AddLibsToLm(lmbuilder, dependencies, ctx, liblist, project, bPoolLibs);
                    }
				}
			}
			#endregion
		}

        /// <summary>
        /// Adds each item to `lmliblist` as resolved library info, or as an unresolved entry when
        /// it cannot be resolved or loaded. Each item has its own try block, so failures stay local
        /// to that item.
        /// </summary>
        private void AddLibsToLm(ILanguageModelBuilder lmbuilder, IEnumerable<ILibManItem> items, ILibraryResolutionContext ctx, ILMLibraryList lmliblist, IProject project, bool bPoolLibs)
		{
			IMetaObject poolLibManObject = null;
			// The pool is looked up only for pool items, so placeholder redirection through the
			// pool applies only to them.
			if (bPoolLibs)
				GetPoolLibmanObject(_metaObject, out poolLibManObject);

            foreach (ILibManItem libmanItem in items)
            {
                try
                {
                    bool linkInSimulation = false;
					string stLibraryId;
					string stLibraryDefaultNamespace;
					string stLibraryNamespace;
					Guid guidLibraryResolver;
	                ExtendedLibManItemAttributes libAttr;
					if (libmanItem is IPlaceholderLibManItem)
					{
						IPlaceholderLibManItem libmanAsPlc = libmanItem as IPlaceholderLibManItem;


						// The namespace out value is the placeholder's namespace; it becomes the
						// default namespace of the entry built below.
						string placeholderResolution = ResolvePlaceholderRespectingPoolRedirections(libmanAsPlc, ctx, project, _metaObject, poolLibManObject, out string stExtendedLibManItemsAttributes, out libAttr, out var parameters);

						// An empty resolution is recorded under the placeholder name as an
						// unresolved reference rather than dropped.
						if (!string.IsNullOrEmpty(placeholderResolution))
						{
							
							IManagedLibraryRepository repository;
							var managedLib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, placeholderResolution, out repository);
							// A resolution naming a library the manager cannot find is recorded
							// under that resolution name as an unresolved reference.
							if (managedLib != null)
							{
								bool bQualifiedAccessOnly;
								GetLibProperties(managedLib, out linkInSimulation, out bQualifiedAccessOnly);

								AddLibToLM(lmbuilder, managedLib.DisplayName, stExtendedLibManItemsAttributes, libmanItem, libAttr, linkInSimulation, bQualifiedAccessOnly,
									lmliblist, bPoolLibs, parameters);
							}
							else
							{
								//::FENVAVEL-10958 begin
								AddMissingLibToLM(lmbuilder, placeholderResolution, stExtendedLibManItemsAttributes, libAttr, lmliblist, bPoolLibs);
							}
						}
						else
						{
							// Attributes still come from the placeholder, so `Optional` is kept on
							// the unresolved entry.
							AddMissingLibToLM(lmbuilder, libmanAsPlc.PlaceholderName, stExtendedLibManItemsAttributes, libAttr, lmliblist, bPoolLibs);
							//::FENVAVEL-10958 end
						}
						
					}
					else if (Common.TreatManagedLibManItemsAsPlaceholders && libmanItem is IManagedLibManItem)
					{
						// Unlike the unresolved path, the display name is used here on every
						// compiler version.
						stLibraryId = null;
						IManagedLibrary res = ((IManagedLibManItem)libmanItem).ManagedLibrary;
						if (res != null)
							stLibraryId = res.DisplayName;
						if (stLibraryId == null)
						{
							stLibraryId = libmanItem.Name;
							if (stLibraryId.Contains("*"))
							{
								IManagedLibraryRepository repository;
								IManagedLibrary lib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, stLibraryId, out repository);
								if (lib != null)
									 stLibraryId = lib.DisplayName;
							}
						}

						// The id serves as both placeholder name and default library when it is
						// passed to `Common.ResolvePlaceholderLibrary` below.
						stLibraryDefaultNamespace = stLibraryId;
						stLibraryNamespace = libmanItem.Namespace;
						guidLibraryResolver = MappingResolution.TypeGuid;

                        // plc-object is not available for managed libraries in this compile phase, neither an app object ptr

						string defaultResolution = Common.ResolvePlaceholderLibrary(ctx, project.Handle, _metaObject.ObjectGuid, stLibraryDefaultNamespace, stLibraryId, true, guidLibraryResolver, out string extendedLibManAttr, out var fDeviceApp, out string resolverNamespace);

						IManagedLibrary managedLib = null;
						// An empty resolution leaves `managedLib` null. The item is then recorded
						// as missing under that empty or null resolution.
						if (!string.IsNullOrEmpty(defaultResolution))
						{

							IManagedLibraryRepository repository;
							managedLib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, defaultResolution, out repository);
						}

						GetLibManItemInfo(libmanItem, ctx, out libAttr, out var parameters);

						// On success the resolved name, not the item's own id, becomes the library
						// id, and the item's namespace becomes the default namespace.
						if (managedLib != null)
						{
                            bool bQualifiedAccessOnly;
                            GetLibProperties(managedLib, out linkInSimulation, out bQualifiedAccessOnly);
							AddLibToLM(lmbuilder, defaultResolution, stLibraryNamespace, libmanItem, libAttr, linkInSimulation, bQualifiedAccessOnly, lmliblist, bPoolLibs, parameters);
						}
						else
						{
							//::FENVAVEL-10958 begin
							AddMissingLibToLM(lmbuilder, defaultResolution, stLibraryNamespace, libAttr, lmliblist, bPoolLibs);
							//::FENVAVEL-10958 end
						}
					}
					else
					{
						// A failed load is recorded as an unresolved entry with default
						// attributes. The unresolved path instead drops such items. Because the
						// attributes are new defaults, `Optional` is false here.
						if (libmanItem is ILibManItem4)
						{
							// `TryLoad` returns non-null on failure, matching its use elsewhere in
							// this class.
							if (((ILibManItem4) libmanItem).TryLoad(ctx) != null)
							{
								libAttr = new ExtendedLibManItemAttributes();
								AddMissingLibToLM(lmbuilder, libmanItem.Name, libmanItem.Namespace, libAttr, lmliblist, bPoolLibs);
								continue;
							}
						}
						else if (libmanItem is ILibManItem2)
						{
							if (((ILibManItem2) libmanItem).TryLoad() != null)
							{
								libAttr = new ExtendedLibManItemAttributes();
								AddMissingLibToLM(lmbuilder, libmanItem.Name, libmanItem.Namespace, libAttr, lmliblist, bPoolLibs);
								continue;
							}
						}
						else
						{
							// legacy code path
							libmanItem.Load();
						}

                        // For items other than managed ones, the default namespace stays null and
                        // both flags stay false.
                        string stLibrary;
                        stLibraryDefaultNamespace = null;
                        linkInSimulation = false;
                        bool bQualifiedAccessOnly = false;
                        if (libmanItem is IManagedLibManItem)
                        {
							IManagedLibrary managedLibrary = libmanItem is IManagedLibManItem2
																? ((IManagedLibManItem2)libmanItem).GetManagedLibrary(ctx)
																: ((IManagedLibManItem)libmanItem).ManagedLibrary;

							stLibrary = managedLibrary.DisplayName;
							stLibraryDefaultNamespace = Common.GetDefaultNamespace(managedLibrary);
							GetLibProperties(managedLibrary, out linkInSimulation, out bQualifiedAccessOnly);
						}
						else
							stLibrary = libmanItem.Name;

						GetLibManItemInfo(libmanItem, ctx, out libAttr, out var parameters);

						// `AddLibToLM` lower-cases the id, so casing differences in display names
						// do not matter.
						AddLibToLM(lmbuilder, stLibrary, stLibraryDefaultNamespace, libmanItem, libAttr, linkInSimulation, bQualifiedAccessOnly, lmliblist, bPoolLibs, parameters);
					}
				}
                catch
                {
                } // do not prevent other libs
            }
		}

		/// <summary>
		/// resolves a placeholder and gives the resulting namespace back. Also extended information attributes (according to older language model builds)
		/// and parameters.
		/// </summary>
		private string ResolvePlaceholderRespectingPoolRedirections(IPlaceholderLibManItem placeholder, ILibraryResolutionContext ctx, IProject project, IMetaObject appLibManObject, IMetaObject poolLibManMetaObject, out string stNamespace, out ExtendedLibManItemAttributes attributes, out Dictionary<string, IExpression> parameters)
		{
			// Resolves in two steps. When a pool meta object is given, the pool's resolution is
			// kept only if `fDeviceApp` is true; otherwise the placeholder resolves against the
			// application object. For example, a pool result with `fDeviceApp` false is discarded
			// and replaced by the application's result.
			string stName, stDefaultLibraryId;
			Guid guidResolver;
			GetPlaceholderInfo(placeholder, ctx, out stName, out stDefaultLibraryId, out stNamespace,
								out guidResolver, out attributes, out parameters);

			string defaultResolution;
			bool fDeviceApp;
			string resolverNamespace;
			string resolvedLibName = string.Empty;
			// A null pool meta object skips the first step entirely.
			if (poolLibManMetaObject != null)
			{
				resolvedLibName = Common.ResolvePlaceholderLibrary(ctx, project.Handle, poolLibManMetaObject.ObjectGuid, stName, stDefaultLibraryId, true, guidResolver, out defaultResolution, out fDeviceApp, out resolverNamespace);

				// Setting the name to null forces the application lookup below.
				if (!fDeviceApp) //we look for placeholder resolution in explicitly in the pool; if we cant find one, we set the resolution from the application:
					resolvedLibName = null;
			}

			// An empty pool result also falls through to the application, so an empty string
			// counts as "no resolution".
			if (string.IsNullOrEmpty(resolvedLibName))
			{
				resolvedLibName = Common.ResolvePlaceholderLibrary(ctx, project.Handle, appLibManObject.ObjectGuid, stName, stDefaultLibraryId, true, guidResolver, out defaultResolution, out fDeviceApp, out resolverNamespace);
			}

			return resolvedLibName;
		}

		/// <summary>
		/// Both flags start false. Each is set only when the library's project info holds the
		/// matching key with an exact value: boolean `true` for link-in-simulation, the
		/// qualified-access constant for the attribute.
		/// </summary>
		private static void GetLibProperties(IManagedLibrary managedLibrary, out bool bLinkInSimulation, out bool bQualifiedOnly)
		{
				bLinkInSimulation = false;
				bQualifiedOnly = false;
				if (managedLibrary.ProjectInfo.ContainsValue("LinkInSimulation"))
				{
					object attributeObj = managedLibrary.ProjectInfo.GetValue("LinkInSimulation");
					if ((attributeObj is bool) && (((bool) attributeObj)))
						bLinkInSimulation = true;
				}

				// Any other string value, or a non-string value, leaves qualified-only false.
				if (managedLibrary.ProjectInfo.ContainsValue("LanguageModelAttribute"))
				{
					object attributeObj = managedLibrary.ProjectInfo.GetValue("LanguageModelAttribute");
					if (attributeObj is string && ((string)attributeObj) == CompileAttributes.ATTRIBUTE_QUALIFIED_ACCESS_ONLY)
						bQualifiedOnly = true;
				}
		}

		/// <summary>
		/// Builds one resolved entry. The id is lower-cased, and the item supplies the namespace.
		/// The entry also carries the qualified-only, pool and optional flags and, when present, a
		/// parameter table.
		/// </summary>
		private static void AddLibToLM(ILanguageModelBuilder lmbuilder, string stLibraryId, string stLibraryDefaultNamespace, ILibManItem item, ExtendedLibManItemAttributes attributes, bool bLinkInSimulation, bool bQualifiedAccessOnly, ILMLibraryList lmliblist, bool bPoolLib, Dictionary<string, IExpression> parameters)
		{
            // For example, "Standard" becomes "standard". The builder's result is used through
            // `ILMLibraryInfo5`.
            ILMLibraryInfo5 lmlibinfo = lmbuilder.CreateLibInfo(stLibraryId.ToLowerInvariant(), stLibraryDefaultNamespace, item.Namespace, attributes.SystemLibrary, attributes.PublishSymbolsInContainer,
						attributes.LinkAllContent, bLinkInSimulation, bQualifiedAccessOnly) as ILMLibraryInfo5;
			lmliblist.AddLibraryInfo(lmlibinfo);
			// These flags are set after the entry has been added to the list.
			lmlibinfo.QualifiedOnlyLocal = attributes.QualifiedOnly;
			lmlibinfo.PoolLibrary = bPoolLib;
			lmlibinfo.Optional = attributes.Optional;

            // Null parameter values are skipped rather than written as empty.
            if (parameters != null)
            {
                ILibParameterTable lPT = lmbuilder.CreateLibraryParameterTable();

                foreach (string stParamName in parameters.Keys)
                {
                    if (parameters[stParamName] != null)
                        lPT.AddParameter(stParamName, parameters[stParamName].ToString());
                }

				lmlibinfo.ParamTable = lPT;
            }
        }

		//::FENVAVEL-10958
		private static void AddMissingLibToLM(ILanguageModelBuilder lmbuilder, string stLibraryId, string stLibraryDefaultNamespace,
												ExtendedLibManItemAttributes attributes, ILMLibraryList lmliblist, bool bPoolLib)
		{
			// The id is not lower-cased here. The default namespace fills both namespace slots,
			// and every linking and access flag is false.
			ILMLibraryInfo5 lmlibinfo = lmbuilder.CreateLibInfo(stLibraryId, stLibraryDefaultNamespace, stLibraryDefaultNamespace, false, false, false, false, false) as ILMLibraryInfo5;
			lmliblist.AddLibraryInfo(lmlibinfo);
			lmlibinfo.PoolLibrary = bPoolLib;
			lmlibinfo.Optional = attributes.Optional;
			// Marks the entry as a dangling reference. Only `Optional` is carried over from the
			// attributes.
			lmlibinfo.UnresolvedReference = true;
		}



        /// <summary>
        /// produces XML containing all generic and placeholder libraries for <see cref="IStandalonePou"/> 
        /// </summary>
        public string GetLanguageModel()
		{
			#region Intro
			// Writes the top-level items as XML: a root element "language-model" holding one
			// "library-list", and in it a "placeholder" or "library" element per item. Failed
			// items are left out.
			if (_metaObject == null)
				throw new InvalidOperationException("This object does not belong to a meta object.");

			// PlcLogicGuid
			Guid guidPlcGuid = Guid.Empty;
			// Application-Guid
			Guid guidAppGuid = Guid.Empty;
            
            bool bUnconditionalFixOfFENVAVEL39236 = Common.UnconditionalFixOfFENVAVEL39236();

			if (_metaObject.ParentObjectGuid != Guid.Empty)
			{
				IMetaObjectStub mostub = APEnvironment.ObjectMgr.GetMetaObjectStub(_metaObject.ProjectHandle, _metaObject.ParentObjectGuid);
				Debug.Assert(mostub != null);

				if (typeof (IPlcLogicObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidPlcGuid = mostub.ObjectGuid;
				}
				else if (typeof (IApplicationObject).IsAssignableFrom(mostub.ObjectType))
				{
					guidAppGuid = mostub.ObjectGuid;
				}
			}
           
			// retrieve all libraries
			ILibManItem[] itemArray = GetAllLibraries(false);

            // build language model
		    StringWriter stringWriter = new StringWriter();
		    // The root writer collects the whole document. Each item gets its own writer below.
		    XmlTextWriter lmWriter = new XmlTextWriter(stringWriter);
		    // The root element's attributes are set just after it is opened: PLC logic id,
		    // application id and library id, each only when it applies.
		    lmWriter.WriteStartElement("language-model");

		    // Guids are written in their default `ToString` format. The resolver ids below use
		    // `XmlConvert` instead.
		    if (guidPlcGuid != Guid.Empty)
            {
                lmWriter.WriteAttributeString("plclogic-id", guidPlcGuid.ToString());
            }

            if (guidAppGuid != Guid.Empty)
            {
                lmWriter.WriteAttributeString("application-id", guidAppGuid.ToString());
            }

            // Project handle given by metalibman stream to get since projectinfo isn't added in library phase
            IProject prLibrary = APEnvironment.Engine.Projects.GetProjectByHandle(_metaObject.ProjectHandle);
            Debug.Assert(prLibrary != null);
		    // "library-id" appears only for library projects, using the project's id.
		    if (prLibrary.Library)
		    {
		        lmWriter.WriteAttributeString("library-id", prLibrary.Id);
		    }


        
            // The library list is identified by this object's guid.
            lmWriter.WriteStartElement("library-list");
		    lmWriter.WriteAttributeString("id", _metaObject.ObjectGuid.ToString());

            #endregion

			// resolve library information
			ILibraryResolutionContext ctx = CreateResolutionContext();

            // Only top-level items are written; dependencies are not expanded.
            foreach (ILibManItem libmanItem in itemArray)
            {
                // A fresh writer for every item.
                StringWriter itemStringWriter = new StringWriter();
                XmlTextWriter writer = new XmlTextWriter(itemStringWriter);
                try
                {

					if (libmanItem is IPlaceholderLibManItem)
					{
						IPlaceholderLibManItem libmanAsPlc = libmanItem as IPlaceholderLibManItem;

						// Each item is written to its own writer and copied into the model only
						// when it completes, so an exception part-way through an element leaves
						// nothing of that item behind.
						writer.WriteStartElement("placeholder");
						writer.WriteAttributeString("name", libmanAsPlc.PlaceholderName);
						// Without `IPlaceholderLibManItem2`, the standard placeholder resolver
						// guid is written.
						if (libmanItem is IPlaceholderLibManItem2)
						{
							writer.WriteAttributeString("library_resolution_id", XmlConvert.ToString(((IPlaceholderLibManItem2) libmanItem).ResolverGuid));
						}
						else
						{
							writer.WriteAttributeString("library_resolution_id", XmlConvert.ToString(PlaceholderResolution.TypeGuid));
						}
						writer.WriteAttributeString("namespace", libmanItem.Namespace);
						// The default library is written as stored, unresolved.
						writer.WriteAttributeString("default-library", ((IPlaceholderLibManItem) libmanItem).DefaultResolution);
						if (libmanItem is IExtendedLibManItemAttributes)
						{
							writer.WriteAttributeString("publish-symbols-in-container", ((IExtendedLibManItemAttributes)libmanItem).PublishSymbolsInContainer ? "true" : "false");
						}
                        if (libmanItem is AbstractLibManItem)
                            writer.WriteAttributeString("link-all-content", ((AbstractLibManItem)libmanItem).LinkAllContent ? "true" : "false");
                        if (libmanItem is IExtendedLibManItemAttributes2 && ((IExtendedLibManItemAttributes2) libmanItem).SystemLibrary)
                            writer.WriteAttributeString("system-library", "true");

                        // Parameters are picked as in `GetLibManItemInfo`, most capable interface
                        // first.
                        Dictionary<string, IExpression> parameters;
                        if (libmanItem is ILibManItem4)
                        {
                            parameters = ((ILibManItem4) libmanItem).GetParameterValues(ctx);
                        }
                        else if (libmanItem is ILibManItem3)
                        {
                            parameters = ((ILibManItem3)libmanItem).GetParameterValues();
                        }
                        else
                        {
                            parameters = null;
                        }

						// An empty or null parameter set writes no "parameter-list". A null value
						// throws in `ToString` and drops the whole item.
						if (parameters != null && parameters.Count > 0)
                        {
                            writer.WriteStartElement("parameter-list");
                            foreach (string stName in parameters.Keys)
                            {
                                writer.WriteStartElement("parameter");
                                writer.WriteAttributeString("name", stName);
                                writer.WriteAttributeString("value", parameters[stName].ToString());
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
					}
					else if (Common.TreatManagedLibManItemsAsPlaceholders && libmanItem is IManagedLibManItem)
					{
						string stDefaultResolution = null;
                        if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 4, 40) || bUnconditionalFixOfFENVAVEL39236)
						{
							IManagedLibrary res = ((IManagedLibManItem)libmanItem).ManagedLibrary;
							if (res != null)
								stDefaultResolution = res.DisplayName;
						}
						// A wildcard name that finds no library is written as it is.
						if (stDefaultResolution == null)
						{
							stDefaultResolution = libmanItem.Name;
							if (stDefaultResolution.Contains("*"))
							{
								IManagedLibraryRepository repository;
								IManagedLibrary lib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, stDefaultResolution, out repository);
								if (lib != null)
									 stDefaultResolution = lib.DisplayName;
							}
						}

					    // "name" and "default-library" both carry the resolved name, and the
					    // resolver is `MappingResolution`.
					    writer.WriteStartElement("placeholder");
						writer.WriteAttributeString("name", stDefaultResolution);
					    writer.WriteAttributeString("library_resolution_id", XmlConvert.ToString(MappingResolution.TypeGuid));
					    writer.WriteAttributeString("namespace", libmanItem.Namespace);
					    writer.WriteAttributeString("default-library", stDefaultResolution );
						if (libmanItem is IExtendedLibManItemAttributes)
						{
							writer.WriteAttributeString("publish-symbols-in-container", ((IExtendedLibManItemAttributes)libmanItem).PublishSymbolsInContainer ? "true" : "false");
						}
                        if (libmanItem is AbstractLibManItem)
						{
                            writer.WriteAttributeString("link-all-content", (libmanItem as AbstractLibManItem).LinkAllContent ? "true" : "false");
						}
                        if (libmanItem is IExtendedLibManItemAttributes2 && (libmanItem as IExtendedLibManItemAttributes2).SystemLibrary)
                            writer.WriteAttributeString("system-library", "true");

					    #region parameter list
						Dictionary<string, IExpression> parameters;
                        if (libmanItem is ILibManItem4)
                        {
                            parameters = ((ILibManItem4) libmanItem).GetParameterValues(ctx);
                        }
                        else if (libmanItem is ILibManItem3)
                        {
                            parameters = ((ILibManItem3)libmanItem).GetParameterValues();
                        }
                        else
                        {
                            parameters = null;
                        }

						if (parameters != null && parameters.Count > 0)
						{
							writer.WriteStartElement("parameter-list");
							foreach (string stName in parameters.Keys)
							{
								writer.WriteStartElement("parameter");
								writer.WriteAttributeString("name", stName);
								writer.WriteAttributeString("value", parameters[stName].ToString());
								writer.WriteEndElement();
							}
							writer.WriteEndElement();
					    }
					    #endregion
						writer.WriteEndElement(); // placeholder element
					}
					else
					{
                        // Items whose load fails are left out; nothing of them reaches the model.
                        if (libmanItem is ILibManItem4)
                        {
                            if (((ILibManItem4)libmanItem).TryLoad(ctx) != null)
                                continue;
						}
						else if (libmanItem is ILibManItem2)
                        {
                            if (((ILibManItem2) libmanItem).TryLoad() != null)
                                continue;
                        }
                        else
                        {
                            // legacy code path
                            libmanItem.Load();
                        }

                        // Each flag starts false and is set only from the managed library's
                        // project info.
                        string stLibrary;
                        string stDefaultNamespace = null;
                        bool linkInSimulation = false;
                        bool systemApplicationLibrary = false;
                        bool bQualifiedAccessOnly = false;

                        if (libmanItem is IManagedLibManItem)
                        {
                            IManagedLibrary managedLibrary = libmanItem is IManagedLibManItem2
                                                                ? ((IManagedLibManItem2) libmanItem).GetManagedLibrary(ctx)
                                                                : ((IManagedLibManItem) libmanItem).ManagedLibrary;

                            stLibrary = managedLibrary.DisplayName;
                            stDefaultNamespace = Common.GetDefaultNamespace(managedLibrary);

                            if (managedLibrary.ProjectInfo.ContainsValue("LinkInSimulation"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("LinkInSimulation");
                                if ((attributeObj is bool) && (((bool)attributeObj)))
                                    linkInSimulation = true;
                            }

                            if (managedLibrary.ProjectInfo.ContainsValue("SystemApplicationLibrary"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("SystemApplicationLibrary");
                                if ((attributeObj is bool) && (((bool)attributeObj)))
                                    systemApplicationLibrary = true;
                            }
                            
                            if (managedLibrary.ProjectInfo.ContainsValue("LanguageModelAttribute"))
                            {
                                object attributeObj = managedLibrary.ProjectInfo.GetValue("LanguageModelAttribute");
                                if (attributeObj is string && ((string)attributeObj) == CompileAttributes.ATTRIBUTE_QUALIFIED_ACCESS_ONLY)
                                    bQualifiedAccessOnly = true;
                            }
                        }
                        else
                            stLibrary = libmanItem.Name;

						// Unlike placeholder elements, library elements carry a lower-cased
						// "library-id".
						writer.WriteStartElement("library");
						writer.WriteAttributeString("library-id", stLibrary.ToLowerInvariant());
						writer.WriteAttributeString("namespace", libmanItem.Namespace);
					    // "default-namespace" is written only for managed items.
					    if (stDefaultNamespace != null)
					    {
							writer.WriteAttributeString("default-namespace", stDefaultNamespace);
					    }
                        if (libmanItem is IExtendedLibManItemAttributes)
                        {
							writer.WriteAttributeString("publish-symbols-in-container", ((IExtendedLibManItemAttributes)libmanItem).PublishSymbolsInContainer ? "true" : "false");
                        }
                        if (libmanItem is AbstractLibManItem)
                            writer.WriteAttributeString("link-all-content", (libmanItem as AbstractLibManItem).LinkAllContent ? "true" : "false");
                        // These flags are written only when true; a missing attribute means false.
                        if (linkInSimulation)
                            writer.WriteAttributeString("LinkInSimulation", "true");
                        if (systemApplicationLibrary)
                            writer.WriteAttributeString("system-application", "true");
                        if (bQualifiedAccessOnly)
                            writer.WriteAttributeString("qualified-access-only", "true");
                        if (libmanItem is IExtendedLibManItemAttributes2 && ((IExtendedLibManItemAttributes2) libmanItem).SystemLibrary)
                            writer.WriteAttributeString("system-library", "true");
                        Dictionary<string, IExpression> parameters;
                        if (libmanItem is ILibManItem4)
                        {
                            parameters = ((ILibManItem4) libmanItem).GetParameterValues(ctx);
                        }
                        else if (libmanItem is ILibManItem3)
                        {
                            parameters = ((ILibManItem3) libmanItem).GetParameterValues();
                        }
                        else
                        {
                            parameters = null;
                        }
                        // Same parameter handling as the placeholder branches.
                        if (parameters != null && parameters.Count > 0)
                        {
                            writer.WriteStartElement("parameter-list");
                            foreach (string stName in parameters.Keys)
                            {
                                writer.WriteStartElement("parameter");
                                writer.WriteAttributeString("name", stName);
                                writer.WriteAttributeString("value", parameters[stName].ToString());
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
						}
						writer.WriteEndElement();
					}
					// Closing flushes the item writer, so the string below holds the complete
					// element.
					writer.Close();
					// Copied as raw text, so the item's markup lands inside "library-list"
					// unchanged.
					lmWriter.WriteRaw(itemStringWriter.ToString());
				}
                catch
                {
                } // do not prevent other libs
            }

            // The first call closes "library-list", the second closes "language-model".
            lmWriter.WriteEndElement();
            lmWriter.WriteEndElement();
		    lmWriter.Close();

            // Runs after all items, as in the builder-based paths.
            APEnvironment.LibraryLoader.UpdateLibrariesPerApplication(ctx, this);
            return stringWriter.ToString();
        }

		/// <summary>
		/// Always true, telling callers that building this model needs its surrounding context.
		/// </summary>
		public bool NeedsContextForLanguageModelProvision { get { return true; } }

		/// <summary>
		/// Collects all LibManItems in the referenced-items
		/// dictToFill contains the collected items.
		/// Keys are the ids of the libmanitems.
		/// </summary>
		private void CollectAllItemsById(ILibraryResolutionContext ctx, IDictionary<long, ILibManItem> dictToFill)
		{
			// Starts from the top-level items.
			CollectAllItemsById(ctx, _items, dictToFill);
		}

		/// <summary>
		/// Collects all LibManItems in the items dictionary
		/// dictToFill contains the collected items.
		/// Keys are the ids of the libmanitems.
		/// </summary>
		private void CollectAllItemsById(ILibraryResolutionContext ctx, ICollection items, IDictionary<long, ILibManItem> dictToFill)
		{
			// Keyed by id, and the first item seen for an id is kept. Dependencies are followed
			// only for items that load. Exceptions are caught per item so that other libraries are
			// still collected.
			Debug.Assert(items != null);
			Debug.Assert(dictToFill != null);

			// An id that is already present is skipped before recursion, which also stops cycles.
			foreach (ILibManItem libmanItem in items)
			{
				// The item is stored before loading, so even an item that fails to load can be
				// found by id.
				if (!dictToFill.ContainsKey(libmanItem.Id))
				{
					dictToFill[libmanItem.Id] = libmanItem;

					// A load or dependency failure stops only this item's subtree.
					try
					{
						// `ILibManItem5` items are loaded through `ILibManItem4` and then asked
						// for context-aware dependencies.
						if (libmanItem is ILibManItem5)
						{
							if (((ILibManItem4)(ILibManItem5)libmanItem).TryLoad(ctx) == null)
								CollectAllItemsById(ctx, ((ILibManItem5) libmanItem).GetDependencies(ctx), dictToFill);
						}
						else if (libmanItem is ILibManItem4)
						{
							// `TryLoad` returning null means success; only then is the subtree
							// walked.
							if (((ILibManItem4) libmanItem).TryLoad(ctx) == null)
								CollectAllItemsById(ctx, libmanItem.GetDependencies(), dictToFill);
						}
						else if (libmanItem is ILibManItem2)
						{
							if (((ILibManItem2) libmanItem).TryLoad() == null)
								CollectAllItemsById(ctx, libmanItem.GetDependencies(), dictToFill);
						}
						else
						{
							// legacy code path
							libmanItem.Load();

							// Legacy items are walked after `Load`. If `Load` throws, the catch
							// skips their subtree.
							CollectAllItemsById(ctx, libmanItem.GetDependencies(), dictToFill);
						}
					}
					catch
					{
					} // do not prevent other libs

					// If we are disposed we simply return
					// because all items are disposed and that causes
					// an infinit loop
					if (_bDisposed)
						return;
				}
			}
		}

		/// <summary>
		/// Collects all LibManItems in the items dictionary
		/// dictToFill contains the collected items.
		/// Keys are the names of the libmanitems.
		/// </summary>
        private void CollectAllItems(ILibraryResolutionContext ctx, IDictionary<string, ILibManItem> dictToFill)
        {
			// by default, just resolve the placeholder on its own. However, there are contexts where other resolveres are necessary!
			ResolvePlaceholder placeholderResolver = placeholderName =>
				placeholderName.EffectiveResolution?.DisplayName;

			// The default resolver takes each placeholder's own effective resolution, or null.
			// There are no pool redirections here.
			CollectAllItems(ctx, placeholderResolver, _items, dictToFill);
		}

		/// <summary>
		/// collects all LibManItems with their resolved placeholders
		/// </summary>
		private void CollectAllItems(ILibraryResolutionContext ctx, ResolvePlaceholder placeholderResolver, IDictionary<string, ILibManItem> dictToFill)
		{
			// Same walk as above, with a resolver chosen by the caller, for example one that
			// prefers the pool's resolutions.
			CollectAllItems(ctx, placeholderResolver, _items, dictToFill);
		}

		/// <summary>
		/// collects all LibManItems in the items dictionary
		/// dictToFill contains the collected items.
		/// Keys are the names of the libmanitems.
		/// </summary>
		private void CollectAllItems(ILibraryResolutionContext ctx, ResolvePlaceholder placeholderResolver, ICollection items, IDictionary<string, ILibManItem> dictToFill)
		{
			// The key is the display name for managed items, "placeholder = resolution" for
			// placeholders, the path for unmanaged items, and otherwise the item's name. The first
			// item per key is kept, and its dependencies are walked recursively.
			Debug.Assert(items != null);
			Debug.Assert(dictToFill != null);

			// Load results are not checked here, unlike in the id-based walk; keys and
			// dependencies are read whatever the outcome.
			foreach (ILibManItem libmanItem in items)
			{
				// Only the legacy `Load` is wrapped in a try block; exceptions from the `TryLoad`
				// calls are not caught here.
				if (libmanItem is ILibManItem4)
				{
					((ILibManItem4) libmanItem).TryLoad(ctx);
				}
				else if (libmanItem is ILibManItem2)
				{
					((ILibManItem2) libmanItem).TryLoad();
				}
				else
				{
					try
					{
						// legacy code path
						libmanItem.Load();
					}
					catch
					{
					} // do not prevent other libs
				}

				// determine key
				string stLib;
				ILibManItem[] dependencies = null;

				// The context-aware lookup is preferred; the plain property is used only when it
				// yields nothing.
				if (libmanItem is IManagedLibManItem2 && ((IManagedLibManItem2) libmanItem).GetManagedLibrary(ctx) != null)
				{
					stLib = ((IManagedLibManItem2) libmanItem).GetManagedLibrary(ctx).DisplayName;
                }
				else if (libmanItem is IManagedLibManItem && ((IManagedLibManItem)libmanItem).ManagedLibrary != null)
				{
					stLib = ((IManagedLibManItem)libmanItem).ManagedLibrary.DisplayName;
                }
                 
                else if (libmanItem is IPlaceholderLibManItem)
                {
                    // The resolver decides the text after " = ".
                    string stResolution = placeholderResolver((IPlaceholderLibManItem) libmanItem);
                    // For example, placeholder "Foo" resolving to "Bar" gives the key "Foo = Bar",
                    // and an unresolved "Foo" gives "Foo = ". Two placeholders with one name but
                    // different resolutions therefore stay separate.
                    stLib = string.Format("{0} = {1}", ((IPlaceholderLibManItem) libmanItem).PlaceholderName, stResolution ?? string.Empty);

                    // An unresolved placeholder keeps its key, and its dependencies come from the
                    // item below.
                    if (!string.IsNullOrEmpty(stResolution))
                    {
                        IManagedLibraryRepository repository;
                        IManagedLibrary resolvedLib = APEnvironment.ManagedLibraryMgr.FindLibrary(ctx, stResolution, out repository);
                        // A resolution the library manager cannot find skips the item entirely; it
                        // gets no key and no dependencies.
                        if (resolvedLib == null)
                            continue;

                        // Dependencies come from the loader by the resolved library's path, in the
                        // context of this object.
                        dependencies = APEnvironment.LibraryLoader.GetDependencies(ctx, ((ManagedLibrary)resolvedLib).Path, _metaObject.ProjectHandle, _metaObject.ObjectGuid);
                    }
                }
                else if (libmanItem is IUnmanagedLibManItem)
				{
					// Unmanaged items are keyed by path, so two items with one path collapse into
					// one entry.
					stLib = ((IUnmanagedLibManItem)libmanItem).Path;
				}
                else
                    stLib = null;

                // use name if no path available (should only happen in some error cases)
                if (stLib == null)
                    stLib = libmanItem.Name;

                // A known key is neither stored again nor recursed into, which ends cycles and
                // shared subtrees.
                if (!dictToFill.ContainsKey(stLib))
                {
                    // add to dictionary ...

                    // ... get dependencies ...
                    if (dependencies == null)
                    {
                        // Dependencies are fetched only when the placeholder branch did not
                        // already supply them.
                        if (libmanItem is ILibManItem5)
                        {
                            dependencies = ((ILibManItem5) libmanItem).GetDependencies(ctx);
                        }
                        else
                        {
                            dependencies = libmanItem.GetDependencies();
                        }
                    }

                    // dont forget dependencies and itself ...'
                    dictToFill[stLib] = libmanItem;

                    // recursive collection of libraries
                    CollectAllItems(ctx, placeholderResolver, dependencies, dictToFill);

                    // If we are disposed we simply return
                    // because all items are disposed and that causes
                    // an infinit loop
                    if (_bDisposed)
                        return;
                }

            }
        }
		
        /// <summary>
        /// attach to each <see cref="ILibManItem"/> 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="bOwnerOnly">If true only reassigns project handle/guid</param>
        private void AttachItem(ILibManItem item, bool bOwnerOnly)
        {
            // `bOwnerOnly` true skips the event subscriptions and only refreshes the root handle
            // and guid. `MetaObject` uses this to avoid subscribing twice.
            Debug.Assert(item != null);

            // Subscribing once per attach matters, because `DetachItem` removes only one
            // subscription per call.
            if (!bOwnerOnly)
            {
                item.Changed += OnItemChanged;
                item.ContentChanged += OnItemContentChanged;
            }

            // Items are stamped only when this object belongs to the primary project. Items of
            // other projects keep whatever root they had.
            if (_metaObject != null && APEnvironment.Engine.Projects.PrimaryProject != null && _metaObject.ProjectHandle == APEnvironment.Engine.Projects.PrimaryProject.Handle)
            {
                if (item is AbstractLibManItem)
                {
                    ((AbstractLibManItem) item).RootLibManProjectHandle = _metaObject.ProjectHandle;
                    ((AbstractLibManItem) item).RootLibManObjectGuid = _metaObject.ObjectGuid;
                }
            }
        }

        /// <summary>
        /// detach to each <see cref="ILibManItem"/>
        /// </summary>
		private void DetachItem(ILibManItem item)
		{
			// Undoes `AttachItem`. Items in the primary project get their root reset to -1 and an
			// empty guid.
			Debug.Assert(item != null);

			item.Changed -= OnItemChanged;
			item.ContentChanged -= OnItemContentChanged;

            // This uses the same primary-project test as `AttachItem`. When the object's project
            // differs from the primary one at detach time, the item keeps its root unchanged.
            if(_metaObject != null && APEnvironment.Engine.Projects.PrimaryProject != null && _metaObject.ProjectHandle == APEnvironment.Engine.Projects.PrimaryProject.Handle)
            {
                if (item is AbstractLibManItem)
                {
                    ((AbstractLibManItem) item).RootLibManProjectHandle = -1;
                    ((AbstractLibManItem) item).RootLibManObjectGuid = Guid.Empty;
                }
            }
		}

		#region IEnumerable

        /// <summary>
        /// enumerator
        /// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumerates top-level items only.
			return _items.GetEnumerator();
		}

		#endregion

		#region Event handlers

		private void OnItemChanged(object sender, EventArgs e)
		{
			// Forwards with the sending item as payload. The sender must be an `ILibManItem`, or
			// the cast throws.
			OnItemChanged(new LibManItemEventArgs((ILibManItem) sender));
		}

		private void OnItemContentChanged(object sender, EventArgs e)
		{
            // reset the _idToItem dictionary because changes in the content may lead to changes in the libraryId
            // e.g. because you have changed parameters for a placeholder library
		    _idToItem = null;

			// Announced after the cache is cleared, so a handler calling `Find` gets a rebuilt
			// map.
			OnItemContentChanged(new LibManItemEventArgs((ILibManItem) sender));
		}
		
		#endregion
		
		#region Implementation

		/// <summary>
		/// mapping from ID to item
		/// </summary>
		private LDictionary<long, ILibManItem> _idToItem;

        /// <summary>
		/// meta object, containing the current object
		/// </summary>
		private IMetaObject _metaObject;

        /// <summary>
		/// is true, if object has been disposed
		/// </summary>
		private bool _bDisposed;
		#endregion

		#region IHasLocalizedDisplayName члены
		/// <summary>
		/// Gets the localized name.
		/// </summary>
		/// <value>The localized name.</value>
		public string LocalizedDisplayName
		{
			// The localized name comes from the resource key "LibManObjectName".
			get { return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibManObjectName"); }
		}
		#endregion

		#region IPlaceholderRedirection
		public string[] GetRedirectedPlaceholderNames()
		{
			// Returns a snapshot array; later changes to the table do not affect it.
			string[] names = new string[_placeholderRedirectionTable.Count];
			_placeholderRedirectionTable.Keys.CopyTo(names, 0);
			return names;
		}

		public string GetRedirectedPlaceholderResolution(string stPlaceholderName)
		{
			string stResolution;
			// Null when the placeholder has no redirection.
			_placeholderRedirectionTable.TryGetValue(stPlaceholderName, out stResolution);
			return stResolution;
		}

		public void SetRedirectedPlaceholderResolution(string stPlaceholderName, string stPlaceholderResolution)
		{
			// Null means remove, so there is no way to store a null resolution. Neither path
			// raises an event or refreshes the language model.
			if (stPlaceholderResolution == null)
				_placeholderRedirectionTable.Remove(stPlaceholderName);
			else
				_placeholderRedirectionTable[stPlaceholderName] = stPlaceholderResolution;
		}


		public IPlaceholderRedirection PlaceholderRedirection
		{
			// This object is its own redirection provider.
			get { return this; }
		}
		#endregion
		#region ILibManObject7
		/// <summary>
        /// return all <see cref="ILibManItem"/> children and lazily builds the tree of <see cref="ILibManNode"/>
		/// </summary>
		public IEnumerable<ILibManNode> GetLibraryHierarchy()
		{
		    // Same as the dynamic variant: nodes are created lazily, one per top-level item.
		    return GetLibraryHierarchyDynamic();
		}

	    public IEnumerable<ILibManNode> GetLibraryHierarchyDynamic()
	    {
            // Cache for all <see cref="LibManItem"/> instances
            Dictionary<string, IManagedLibrary> managedLibraryCache = new Dictionary<string, IManagedLibrary>();
            // Cache for dependencies of <see cref="LibManItem"/> instances
            Dictionary<string, ILibManItem[]> dependencyCache = new Dictionary<string, ILibManItem[]>();

            // The caches are created anew on each enumeration and shared by every node it yields,
            // so a library is loaded once per enumeration.
            var ctx = CreateResolutionContext();
            var contextInfo = new LibManNodeContextInformation();
            contextInfo.managedLibraryCache = managedLibraryCache;
            contextInfo.dependencyCache = dependencyCache;
            contextInfo.ctx = ctx;


	        // Nothing runs until enumeration; the list is read item by item as the caller pulls.
	        for (int i = 0; i < _items.Count; i++)
	        {
	            // The top-level nodes have no parent.
	            yield return CreateLibManNode(contextInfo, null, _items[i]);
	        }
        }

        /// <summary>
        /// return all <see cref="ILibManItem"/> beyond children and ignoring duplicates, at once. 
        /// </summary>
        public IEnumerable<ILibManNode> GetLibraryHierarchyCompact()
        {
            // Produces a breadth-first tree in which each library id appears once, at the
            // shallowest level where it is met. Top-level items come first and are never repeated
            // below.
            LList<LibManNodeStatic> libManNodeStatics = new LList<LibManNodeStatic>();
            var libManNodeDynamics = GetLibraryHierarchyDynamic();
            LHashSet<long> visitedLibs = new LHashSet<long>();

            // The dynamic enumeration runs here, once, and is fully consumed.
            foreach (LibManNode node in libManNodeDynamics)
            {
                LibManNodeStatic lmns = new LibManNodeStatic(node);
                // Top-level ids are marked before the walk, so a dependency equal to a top-level
                // item is not repeated.
                visitedLibs.Add(node.Item.Id);

                libManNodeStatics.Add(lmns);
            }

            // The static nodes are filled in place, so the list returned below already holds the
            // whole tree.
            WalkDependenciesCompact(libManNodeStatics, visitedLibs);

            return libManNodeStatics;
        }

        /// <summary>
        /// walk dependency tree and recursively add all libraries (children and grand children) to currentLevel.
        /// </summary>
        internal void WalkDependenciesCompact(LList<LibManNodeStatic> currentLevel, LHashSet<long> visitedLibraries)
        {
            // Handles one level per call. A child already seen anywhere, at an earlier level or
            // earlier in this level, is skipped. For example, if A and B both depend on C, C
            // appears only under A.
            LList<LibManNodeStatic> childLevel = new LList<LibManNodeStatic>();

            foreach (LibManNodeStatic parentNode in currentLevel)
            {
                // The children come from each node's dynamic original, which builds them lazily
                // from that node's shared caches.
                foreach (LibManNode child in parentNode.LMOrg.ChildNodes)
                {
                    // Marking the id right after adding is what keeps a later sibling from adding
                    // the same library again.
                    if (!visitedLibraries.Contains(child.Item.Id))
                    {
                        var childNode = new LibManNodeStatic(child);
                        childNode.ParentNode = parentNode;
                        parentNode.AddChildNode(childNode);
                        childLevel.Add(childNode);
                        visitedLibraries.Add(child.Item.Id);
                    }
                }
            }

            // Recursion ends when a level adds no new node, so cycles end too.
            if (childLevel.Count > 0)
            {
                WalkDependenciesCompact(childLevel, visitedLibraries);
            }
        }

        /// <summary>
        /// create a <see cref="LibManNode"/> from a <see cref="ILibManItem"/>
        /// </summary>
	    internal static LibManNode CreateLibManNode(LibManNodeContextInformation ci, LibManNode parentNode, ILibManItem item)
		{
			// Looks up the managed library by item name, through the shared cache. A miss loads
			// the item once: managed items give their library, placeholders their effective
			// resolution, and any other kind gives null.
			IManagedLibrary managedLibrary;

            // The cache is keyed by item name, so two items with one name share one lookup result.
            if (!ci.managedLibraryCache.TryGetValue(item.Name, out managedLibrary))
            {
                // Exact class checks, not interface checks: other implementations get a null
                // library.
                if (item is ManagedLibManItem)
                {
                    ((ManagedLibManItem)item).TryLoad(ci.ctx);
                    managedLibrary = ((ManagedLibManItem)item).GetManagedLibrary(ci.ctx);
                }
                else if (item is PlaceholderLibManItem)
                {
                    PlaceholderLibManItem asPlc = ((PlaceholderLibManItem) item);
                    asPlc.TryLoad(ci.ctx);
                    managedLibrary = asPlc.EffectiveResolution;
                }
                else
                    managedLibrary = null;

                // A null result is cached too, so a failed lookup is not retried in this
                // enumeration.
                ci.managedLibraryCache[item.Name] = managedLibrary;
            }

			// The node receives the context so its children can use the same caches.
			return new LibManNode(parentNode, managedLibrary, item, ci);
		}

        /// <summary>
        /// Creation of a resolution context for library resolution and placeholder library resolution
        /// </summary>
        public ILibraryResolutionContext CreateResolutionContext()
        {
            // A new, empty context is created on every call; callers pass one context through a
            // whole operation to share its state.
            return new LibraryResolutionContext();
        }

		/// <summary>
		/// Yields clones of the pool's libraries, stamped with this object as their root;
		/// placeholder clones are loaded first. Nothing is yielded when there is no pool.
		/// </summary>
		internal IEnumerable<ILibManItem> _GetAllPoolLibraries(bool recurse)
		{
			IMetaObject poolLibManObject;
			// True here means no pool library manager was found, so the iteration ends at once.
			if (GetPoolLibmanObject(_metaObject, out poolLibManObject))
				yield break;

			// The pool's own list, flattened when `recurse` is true.
			ILibManItem[] items = ((ILibManObject)poolLibManObject.Object).GetAllLibraries(recurse);
			ILibraryResolutionContext contextRes = CreateResolutionContext();

			foreach (ILibManItem item in items)
			{
				// Cloning keeps the pool's items unchanged while this object's root values are set
				// on the copies.
				ILibManItem item1 = CloneAndAssignContainingLibManObject(contextRes, item);
				// Only placeholder clones are loaded here; other clones are yielded as they come.
				if (item1 is PlaceholderLibManItem)
					((PlaceholderLibManItem)item1).TryLoad(contextRes);
				yield return item1;
			}
		}
		#endregion

		#region ILibManObject3.

		/// <summary>
		/// Same as the placeholder-only variant; other kinds of pool items are not included.
		/// </summary>
		public IEnumerable<ILibManItem> GetAllInheritedPoolLibraries(bool recurse)
		{
			return GetAllInheritedPoolPlaceholderLibraries(recurse);
		}

		public IEnumerable<ILibManItem> GetAllInheritedPoolPlaceholderLibraries(bool recurse)
		{
            IMetaObject metaObject = _metaObject;
			IMetaObject poolLibManObject;
			// No pool means an empty sequence.
			if (GetPoolLibmanObject(metaObject, out poolLibManObject))
				yield break;

            // all libmanitems (not ILibManItem, but only PlaceholderLibManItem) which are inherited by the Pool
            IEnumerable<PlaceholderLibManItem> libManItems = ((ILibManObject)poolLibManObject.Object).GetAllLibraries(recurse).OfType<PlaceholderLibManItem>();
        	// One context serves every item in this enumeration.
        	ILibraryResolutionContext ctx = CreateResolutionContext();

			foreach (PlaceholderLibManItem item in libManItems)
            {
                // Only placeholders that `Common` reports as device placeholders for this object
                // pass; others stay with the pool.
                if(Common.IsDevicePlaceholder(ctx, metaObject.ProjectHandle, metaObject.ObjectGuid, item.PlaceholderName, item.ResolverGuid))
                {
					// The clone is stamped with this object's handle and guid, then loaded before
					// it is yielded.
					PlaceholderLibManItem item1 = CloneAndAssignContainingLibManObject(ctx, item);
					item1.TryLoad(ctx);
					yield return item1;
                }
            }
        }

		private static bool GetPoolLibmanObject(IMetaObject metaObject, out IMetaObject poolLibManMetaObject)
		{
			// Returns true when no pool exists: no meta object, a top-level meta object, or no
			// top-level library manager in the project. Returns false, with the pool meta object
			// set, when one is found.
			poolLibManMetaObject = null;

			// Without a meta object there is no project to search.
			if (metaObject == null)
				return true;

			// bail out if it is the Dependencies object, not the POU's LibMans object
			if (metaObject.ParentObjectGuid == Guid.Empty)
				return true;

			// retrieve parentobject
			poolLibManMetaObject = APEnvironment.ObjectMgr.GetAllObjects(metaObject.ProjectHandle)
				.Select(objectGuid => APEnvironment.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, objectGuid))
				.Where(mos => mos.ParentObjectGuid == Guid.Empty)
				.Where(mos => typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
				.Select(mos => APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid)).FirstOrDefault();

			// The first top-level `ILibManObject` in the project is taken. Because this object has
			// a parent here, it cannot pick itself.
			return !(poolLibManMetaObject?.Object is ILibManObject);
		}

		/// <summary>
		/// Clones LibManItem and assignes internal LibManObject state such
		/// as project guid and project handle.
		/// </summary>
		private T CloneAndAssignContainingLibManObject<T>(ILibraryResolutionContext ctx, T item )
			where T : class, ILibManItem
		{
			// Clones the item, stamps the clone with this object's handle and guid when it is an
			// `AbstractLibManItem`, and returns it as `T`.
			ILibManItem item1;
			// `ILibManItem5` items clone with the context; others must implement `ICloneable`, or
			// the cast throws.
			if (item is ILibManItem5)
				item1 = (ILibManItem) ((ILibManItem5) item).Clone(ctx);
			else
				item1 = (ILibManItem) ((ICloneable) item).Clone();

			// Other implementations are returned unstamped.
			if (item1 is AbstractLibManItem)
			{
				((AbstractLibManItem)item1).RootLibManProjectHandle = _metaObject.ProjectHandle;
				((AbstractLibManItem)item1).RootLibManObjectGuid = _metaObject.ObjectGuid;
			}

			// `as T` yields null if the clone's type is not `T`.
			return item1 as T;
		}

		#endregion

		public bool DeferLanguageModelProvision()
		{
			if (!APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
				return false;

			// Returns true as soon as one project that provides a language model has not finished
			// loading.
			foreach (var project in APEnvironment.Engine.Projects.Projects)
			{
				if (project.HasAttribute(ProjectAttributes.ProvidesLanguageModel))
				{
					// Projects that have finished loading are skipped; the out value is not used.
					if (APEnvironment.ObjectMgr.IsLoadProjectFinished(project.Handle, out _))
						continue;

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Maps a placeholder item to the name of the library it resolves to, or null or empty when
		/// it is unresolved. `CollectAllItems` and `AddSubLibrariesToLm` use it to build keys and
		/// to find dependencies.
		/// </summary>
		private delegate string ResolvePlaceholder(IPlaceholderLibManItem lmi);
	}
}
