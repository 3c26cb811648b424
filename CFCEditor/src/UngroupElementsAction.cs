/*
 * Removes the selected group's id from every item that carries it, and puts the id back on undo.
 * The group id is captured once in the constructor, so later selection changes don't affect the
 * action. Each Redo records the member ids and Undo replays them, so Undo needs a Redo to have run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>Dissolves the element group that is selected in the editor; undo makes it again.</summary>
	internal class UngroupElementsAction : AbstractAction
	{
		private readonly Guid? _groupId;
		/// <summary>
		/// Empty until Redo runs, so an Undo before any Redo changes nothing and returns an empty
		/// array.
		/// </summary>
		private long[] _memberIds = new long[0];

		public UngroupElementsAction(IHost host) : base(host)
		{
			_groupId = host.SelectedGroup;
		}

		public override string Description
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// Skips items that don't implement ICFCItem5, since only those carry ElementGroupId.
		/// </summary>
		private static IEnumerable<ICFCItem5> AllItems(ICFCItemList list)
		{
			foreach (ICFCItem item in list)
			{
				if (item is ICFCItem5)
					yield return (ICFCItem5)item;
			}
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			// A null group id matches nothing, so Redo then changes no item and records an empty
			// id list.
			List<ICFCItem5> members = AllItems(implObj.Items).Where(item => _groupId.HasValue && item.ElementGroupId == _groupId).ToList();
			foreach (ICFCItem5 item in members)
				item.ElementGroupId = null;
			_memberIds = members.Select(item => item.Id).ToArray();
			return _memberIds;
		}

		public override object Undo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			foreach (long id in _memberIds)
			{
				// Ids that Find no longer resolves, or that resolve to an item without ICFCItem5,
				// are skipped.
				ICFCItem5 item = implObj.Find(id) as ICFCItem5;
				if (item != null)
					item.ElementGroupId = _groupId;
			}
			return _memberIds;
		}
	}
}
