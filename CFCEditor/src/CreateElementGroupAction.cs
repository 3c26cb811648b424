using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Makes the given elements one element group (a new group id), together with the connections
	/// between them. The group that an item had before comes back on undo.
	/// </summary>
	internal class CreateElementGroupAction : AbstractAction
	{
		private readonly long[] _itemIds;
		private readonly Guid _groupId = Guid.NewGuid();
		private readonly Dictionary<long, Guid?> _oldGroupIds = new Dictionary<long, Guid?>();

		public CreateElementGroupAction(IHost host, long[] itemIds) : base(host)
		{
			if (itemIds == null)
				throw new ArgumentNullException("itemIds");
			_itemIds = itemIds;
		}

		public override string Description
		{
			get { return String.Empty; }
		}

		/// <summary>The selected elements and the connections whose both pins belong to them.</summary>
		private IEnumerable<ICFCItem5> Members(ICFCImplementationObject implObj)
		{
			List<ICFCItem5> elements = _itemIds.Select(id => implObj.Find(id)).OfType<ICFCElement>().OfType<ICFCItem5>().ToList();
			HashSet<ICFCItem> owners = new HashSet<ICFCItem>(elements.Cast<ICFCItem>());
			IEnumerable<ICFCItem5> connections = implObj.Items.OfType<ICFCConnection>()
				.Where(c => c.SourcePin != null && c.DestinationPin != null
					&& owners.Contains(c.SourcePin.OwningList.Owner as ICFCItem) && owners.Contains(c.DestinationPin.OwningList.Owner as ICFCItem))
				.OfType<ICFCItem5>();
			return elements.Concat(connections).ToList();
		}

		public override object Redo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			_oldGroupIds.Clear();
			foreach (ICFCItem5 item in Members(implObj))
			{
				_oldGroupIds[item.Id] = item.ElementGroupId;
				item.ElementGroupId = _groupId;
			}
			_host.SelectedGroup = _groupId;
			return _oldGroupIds.Keys.ToArray();
		}

		public override object Undo()
		{
			ICFCImplementationObject implObj = GetModifiableImplementationObject();
			foreach (KeyValuePair<long, Guid?> pair in _oldGroupIds)
			{
				ICFCItem5 item = implObj.Find(pair.Key) as ICFCItem5;
				if (item != null)
					item.ElementGroupId = pair.Value;
			}
			return _oldGroupIds.Keys.ToArray();
		}
	}
}
