/*
 * Keeps an ordered collection of user groups and hands out new VisuGroup instances through its
 * Create methods. A created group only joins the list through AddGroupToObject, which rejects a
 * name that is already present in the user management's groups and gives the group a fresh id if
 * it has none. Lookups by id or name scan the list in order and return the first match or null,
 * and enumeration runs over a copied array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject.VisualUserManagement
{
	[StorageVersion("3.5.2.0")]
	[TypeGuid("{52CD9B36-C895-43A1-810E-C0AFB1947CEB}")]
	public class VisuGroupList : GenericObject2, IVisuGroupList
	{
		#region Methoden
		
		/// <summary>
		/// The returned group is not yet in any list and still has id -1; AddGroupToObject adds it
		/// and assigns the id.
		/// </summary>
		public IVisuGroup Create(string stName)
		{
			return new VisuGroup(stName);
		}

		public IVisuGroup Create(String stName, bool bAutoLogOff, int iLogOffTime, TimeUnit eTimeUnit, bool bRightChangeUser, string stDescription)
		{
			return new VisuGroup(stName, bAutoLogOff, iLogOffTime, eTimeUnit, bRightChangeUser, stDescription);
		}

		#endregion
		
		#region Methoden
		
		public IVisuGroup this[int id]
		{
			get 
			{
				// Linear search in list order; the first group whose Id matches wins and null
				// means not found.
				foreach (IVisuGroup group in _grouplist)
					if(group.Id.Equals(id))
						return group;
				return null;
			}
		}

		public IVisuGroup this[string stName]
		{
			get
			{
				// Name comparison uses string.Equals, so it is case-sensitive.
				foreach (IVisuGroup group in _grouplist)
					if (group.Name.Equals(stName))
						return group;
				return null;
			}
		}

		/// <summary>
		/// Add the Group to the according VisuUserManagement, but set the group id. This MUST be called
		/// immediately after Create().
		/// </summary>
		/// <param name="group">Group to add</param>
		/// <param name="Index">Index at wich the group should be added or -1 for end of table</param>
		/// <param name="userMgmt">The VisuUserManagement to add the group</param>
		public void AddGroupToObject(IVisuGroup group, int Index, IVisuUserManagement userMgmt)
		{
			// The duplicate check runs against the groups returned by userMgmt, not against this
			// list, and on a clash the user is only informed and nothing is added.
			if (userMgmt.GetGroups()[group.Name] != null)
			{
				SystemInstances.MessageService.Information(PELTELOR.ElreVia.VisualObject.Strings.NameAlreadyExists, "VisualObject_NameAlreadyExists_Info", new object[0]);
				return;
			}

			// Only a group that still has the default id gets a new one; an existing id is kept.
			if (group.Id == -1)
				group.Id = userMgmt.GetNewGroupId();

			if (Index == -1)
				_grouplist.Add(group);
			else
				_grouplist.Insert(Index, group);
		}

		public void RemoveGroupByIndex(int index)
		{
			// An out-of-range index throws from the ArrayList before the null check, and the cast
			// expects the entry to be a VisuGroup.
			VisuGroup group = (VisuGroup)this._grouplist[index];
			if (group == null)
				throw new ArgumentNullException("GroupIndexNotInList");

			this._grouplist.RemoveAt(index);
		}

		public void RemoveGroupById(int id)
		{
			VisuGroup group = this[id] as VisuGroup;
			if (group == null)
				throw new ArgumentNullException("GroupIdNotInList");

			this._grouplist.Remove(group);
		}
 
		/// <summary>
		/// The new index applies to the list after removal, e.g. moving index 0 to 2 in [A, B, C]
		/// removes A giving [B, C], then inserts at 2 giving [B, C, A].
		/// </summary>
		public void MoveGroup(int iOldIndex, int iNewIndex)
		{
			VisuGroup group = (VisuGroup)this._grouplist[iOldIndex];
			if (group != null)
			{
				this._grouplist.RemoveAt(iOldIndex);
				this._grouplist.Insert(iNewIndex, group);
			} 
		}

		/// <summary>
		/// A null or empty name gives an empty string without touching the global text list;
		/// otherwise the result of Utilities.AddTextToGlobalTextList is returned.
		/// </summary>
		public string AddGroupNameToGlobalTextList(Guid searchingObject, string name)
		{
			string myName = string.Empty;

			if (name != null && name != "")
			{
				myName = PELTELOR.ElreVia.VisualObject.Utilities.AddTextToGlobalTextList(searchingObject, name, null);
			}
			return myName;
		}

		public IVisuGroup[] GetAll()
		{
			IVisuGroup[] array = new IVisuGroup[_grouplist.Count];
			_grouplist.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Enumerating a copied array means adding or removing groups during a foreach does not
		/// affect the running enumeration.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.GetAll().GetEnumerator();
		}
		
		public void ClearGroupList()
		{
			_grouplist.Clear();
		}
		
		#endregion

		#region Members

		[StorageVersion("3.5.2.0")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		[DefaultSerialization("Groups")]
		private ArrayList _grouplist = new ArrayList();

		#endregion
	}
}
