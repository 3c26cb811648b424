/*
 * Wraps clipboard items in one serializable object. The constructor copies the given array, and
 * Items returns a new array on every read, so callers cannot change the stored list.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The items put on the clipboard, as one archived object.</summary>
	internal class CFCClipboardItemList : GenericObject2
	{
		[DefaultSerialization("Items")]
		private List<ICFCItem> _items = new List<ICFCItem>();

		private CFCClipboardItemList()
		{
		}

		internal CFCClipboardItemList(ICFCItem[] items)
		{
			_items.AddRange(items);
		}

		internal ICFCItem[] Items
		{
			get { return _items.ToArray(); }
		}
	}
}
