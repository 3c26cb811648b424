/*
 * Holds one user group's settings (name, description, auto-logoff with its time value and unit,
 * and the right to change user) together with the ids of its member users. Members are kept as
 * plain integer ids in an ArrayList rather than as user objects, so GetAllUserMembers needs a user
 * list to turn them back into users. The fields carry serialization attributes, and Id starts at
 * -1 until an owning group list assigns a real id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;


namespace PELTELOR.ElreVia.VisualObject.VisualUserManagement
{
       [StorageVersion("3.5.2.0")]
       [TypeGuid("{CBDFD22D-3118-4CD3-9DE0-6AD5F85C196B}")]
       public class VisuGroup : GenericObject2, IVisuGroup
       {
		#region Construction



		public VisuGroup()
		{
		}

		/// <summary>
		/// Only the name is set; every other field keeps its declared default, such as a one-minute
		/// logoff time and an id of -1.
		/// </summary>
		public VisuGroup(string stName)
		{
			this.Name = stName;
		}

		/// <summary>
		/// The name and description go through their property setters, so a null for either throws
		/// ArgumentNullException before the group is usable.
		/// </summary>
		public VisuGroup(string stName, bool bAutoLogOff, int iLogOffTime, TimeUnit eTimeUnit, bool bRightChangeUser, string stDescription)
		{
			Name = stName;
			AutoLogOff = bAutoLogOff;
			LogOffTimeValue = iLogOffTime;
			LogOffTimeUnit = eTimeUnit;
			RightToChangeUser = bRightChangeUser;
			Description = stDescription;
		}
	
	#endregion

		#region Properties

		/// <summary>
		/// Stays -1 until set; VisuGroupList.AddGroupToObject treats -1 as "no id yet" and asks the
		/// user management for a new one.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Name
		{
			get{ return _stName; }
			set
			{
				// Null is rejected, so IsEmpty can only become true through an empty string.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_stName = value;
			}
		}
		public bool AutoLogOff
		{
			get{ return _bAutoLogOff; }
			set{ _bAutoLogOff = value; }
		}
		/// <summary>
		/// Read together with LogOffTimeUnit; the defaults give 1 and Minute, meaning one minute.
		/// </summary>
		public int LogOffTimeValue
		{
			get{ return _iLogOffTimeValue; }
			set{ _iLogOffTimeValue = value; }
		}
		public TimeUnit LogOffTimeUnit
		{
			get{ return _iLogOffTimeUnit; }
			set{ _iLogOffTimeUnit = value; }
		}
		public bool RightToChangeUser
		{	
			get{ return _bRightToChangeUser; }
			set{ _bRightToChangeUser = value;}
		}
		public string Description
		{
			get{ return _stDescription; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_stDescription = value;
			}

		}
		/// <summary>
		/// Like Name and Description, this property rejects null but accepts an empty string.
		/// </summary>
		public string GroupNameIndex
		{
			get{ return _stGroupNameIndex; }
			set
			{
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				_stGroupNameIndex = value;
			}

		}

		#endregion

		#region Methodes

		/// <summary>
		/// Only the user's id is stored, not the user object.
		/// </summary>
		public void AddMember(IVisuUser user)
		{
			if(user != null)
			{
				// Removing before adding means an id is never stored twice and a re-added member
				// moves to the end, e.g. adding id 5 to [5, 7] gives [7, 5].
				if(_userMemberList.Contains(user.Id))
				{
					_userMemberList.Remove(user.Id);
				}
				_userMemberList.Add(user.Id); // add to list
			}
			else
			{
				throw new ArgumentNullException("UserValueisNotCorrect");
			}
		}

		/// <summary>
		/// An id that is not a member raises an exception instead of being ignored, so callers
		/// should check IsMember first when membership is uncertain.
		/// </summary>
		public void RemoveMember(int userId)
		{
			if (_userMemberList.Contains(userId))
			{
				_userMemberList.Remove(userId);
			}
			else
			{
				throw new ArgumentNullException("RemoveMemberUserNotInGroup");
			}
		}

		public bool IsMember(int userId)
		{
			return _userMemberList.Contains(userId);	
		}

		/// <summary>
		/// Each stored id is looked up through the given list's indexer, and ids for which that
		/// lookup returns null are skipped, so the result can be shorter than the member count.
		/// </summary>
		public IVisuUser[] GetAllUserMembers(IVisuUserList userList)
		{
			ArrayList tempUserList = new ArrayList();
			foreach (int part in _userMemberList)
			{
				if(userList[part] != null)
				{
					tempUserList.Add(userList[part]);
				}
			}
			// The ArrayList is copied into a new typed array, so the caller gets a separate array
			// it can change without touching the group.
			IVisuUser[] array = new IVisuUser[tempUserList.Count];
			tempUserList.CopyTo(array);
			return array;
		}

		#endregion

		#region Properties
		/// <summary>
		/// True for a newly constructed group, because the name starts as an empty string.
		/// </summary>
		public bool IsEmpty { get { return String.IsNullOrEmpty(_stName); } }
		
		#endregion
		
		#region Methodes
		public bool HasUserMembers()
		{
			if(_userMemberList.Count > 0)
			{
				return true;
			}
			return false;
		}
		public void DeleteAllUserMember()
		{
			_userMemberList.Clear();
		}

		#endregion

		#region Members


		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("AutoLogOff")]
		[StorageVersion("3.5.2.0")]
		private Boolean _bAutoLogOff;

		[StorageVersion("3.5.2.0")]
		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("RightToChangeUser")]
		private Boolean _bRightToChangeUser;

		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("Id")]
		[StorageVersion("3.5.2.0")]
		private int _id = -1;

		[DefaultSerialization("Name")]
		[DefaultDuplication(DuplicationMethod.None)]
		[StorageVersion("3.5.2.0")]
		private string _stName = String.Empty;

		[StorageVersion("3.5.2.0")]
		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("LogOffTimeValue")]
		private int _iLogOffTimeValue = 1;

		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("LogOffTimeUnit")]
		[StorageVersion("3.5.2.0")]
		private TimeUnit _iLogOffTimeUnit = TimeUnit.Minute;

		[StorageVersion("3.5.2.0")]
		[DefaultDuplication(DuplicationMethod.None)]
		[DefaultSerialization("Description")]
		private string _stDescription = String.Empty;

		[DefaultSerialization("GroupNameIndex")]
		[StorageVersion("3.5.2.0")]
		[DefaultDuplication(DuplicationMethod.None)]
		private string _stGroupNameIndex = String.Empty;

		/// <summary>
		/// Stores user ids (ints), not user objects; AddMember keeps each id unique in the list.
		/// </summary>
		[StorageVersion("3.5.2.0")]
		[DefaultSerialization("UserMembers")]
		[DefaultDuplication(DuplicationMethod.None)]
		private ArrayList _userMemberList = new ArrayList();

		#endregion 
	}

}
