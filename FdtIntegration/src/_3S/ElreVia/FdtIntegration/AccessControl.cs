/*
 * Tracks which user is logged into a project's user-management session and reports that user to
 * subscribers as FDT container user information, with a role derived from group membership. Init
 * binds the class to a project handle: it moves the login and logout subscriptions to that
 * project's session, reads the logged-on user, computes the users-defined flag, raises UserChanged
 * and, when FDT user management is on, makes sure the six DTM groups exist. Later login and logout
 * events update the current user and raise UserChanged again. The user management component is
 * fetched lazily and cached, and Dispose only removes the session subscriptions.
 */
using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.FdtIntegration;

namespace PELTELOR.ElreVia.FdtIntegration
{
	internal class AccessControl : IDisposable
	{
		internal delegate void UserInformationEventHandler(OEMFDTContainer.Runtime.UserInformation userInfo);
		/// <summary>
		/// Raised by Init, by OnLogin, and by OnLogout only when a user had been tracked; the
		/// argument is CurrentUserInfo as computed at that moment.
		/// </summary>
		internal event UserInformationEventHandler UserChanged;

		/// <summary>
		/// Group names that UpdateGroups creates when missing and that GetUserRole matches by
		/// exact, case-sensitive equality; the Observer and OEM names are created but never
		/// matched, since Observer is the fallback role.
		/// </summary>
		private const string Observer = "DTM Observer";
		private const string Operator = "DTM Operator";
		private const string Maintenance = "DTM Maintenance";
		private const string Engineer = "DTM Planning Engineer";
		private const string Admin = "DTM Administrator";
		private const string OEM = "DTM OEM Service";
		private PELTELOR.ElreVia.UserManagement.IUser _currentUser;
		private PELTELOR.ElreVia.UserManagement.ISession _session;
		private int _nProjectHandle;
		private bool _bUsersDefined;
		private FdtIntegration _fdt;
		private PELTELOR.ElreVia.UserManagement.IUserManagement _userManagement;

		public int ProjectHandle
		{
			get { return _nProjectHandle; }
		}

		private bool UsersDefined
		{
			get { return _bUsersDefined; }
		}

		public OEMFDTContainer.Runtime.UserInformation CurrentUserInfo
		{
			get
			{
				// With nobody logged on the result is the default info with no name, unless users
				// are defined and FDT user management is on, in which case it is reported as an
				// observer.
				if (_currentUser == null)
				{
					OEMFDTContainer.Runtime.UserInformation ret = FdtHelper.CreateDefaultUserInfo(null);
					if (_bUsersDefined && _fdt.UseFdtUserManagement)
					{
						ret.UserName = Strings.UserRoleObserver;
						ret.UserRole = OEMFDTContainer.Runtime.UserRoleEnum.Observer;
						return ret;
					}
					return ret;
				}
				return CreateUserInfo(_currentUser);
			}
		}

		internal AccessControl(FdtIntegration fdt)
		{
			_fdt = fdt;
		}

		internal OEMFDTContainer.Runtime.UserInformation GetUserInfo()
		{
			return new OEMFDTContainer.Runtime.UserInformation();
		}

		private OEMFDTContainer.Runtime.UserInformation CreateUserInfo(PELTELOR.ElreVia.UserManagement.IUser iUser)
		{
			if (iUser != null)
			{
				OEMFDTContainer.Runtime.UserInformation ret = FdtHelper.CreateDefaultUserInfo(iUser.Name);
				// The role is only overridden when FDT user management is on; otherwise it keeps
				// whatever CreateDefaultUserInfo set.
				if (_fdt.UseFdtUserManagement)
				{
					OEMFDTContainer.Runtime.UserRoleEnum eRole = GetUserRole(iUser);
					ret.UserRole = eRole;
				}
				return ret;
			}
			return null;
		}

		private OEMFDTContainer.Runtime.UserRoleEnum GetUserRole(PELTELOR.ElreVia.UserManagement.IUser iUser)
		{
			// Groups are tested from highest to lowest privilege, so a user in both the
			// Maintenance and Operator groups gets Maintenance, and a user in none of the four
			// gets Observer.
			PELTELOR.ElreVia.UserManagement.IGroup[] iGroups = UserManagement.GetGroupsOfUser(ProjectHandle, iUser.Id);
			if (CheckContainsRole(iGroups, Admin))
			{
				return OEMFDTContainer.Runtime.UserRoleEnum.Admin;
			}
			if (CheckContainsRole(iGroups, Engineer))
			{
				return OEMFDTContainer.Runtime.UserRoleEnum.Engineer;
			}
			if (CheckContainsRole(iGroups, Maintenance))
			{
				return OEMFDTContainer.Runtime.UserRoleEnum.Maintenance;
			}
			if (CheckContainsRole(iGroups, Operator))
			{
				return OEMFDTContainer.Runtime.UserRoleEnum.Operator;
			}
			return OEMFDTContainer.Runtime.UserRoleEnum.Observer;
		}

		private bool CheckContainsRole(PELTELOR.ElreVia.UserManagement.IGroup[] groups, string roleName)
		{
			foreach (PELTELOR.ElreVia.UserManagement.IGroup group in groups)
			{
				if (group.Name == roleName)
				{
					return true;
				}
			}

			return false;
		}

		internal void Init(int projectHandle)
		{
			_nProjectHandle = projectHandle;
			// Detaching from the previous session first means a repeated Init leaves no handlers
			// on the old project's session; on the first call _session is still null.
			if (_session != null)
			{
				_session.LoggedIn -= new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogin);
				_session.LoggedOut -= new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogout);
			}
			_session = UserManagement.GetSession(ProjectHandle);
			_session.LoggedIn += new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogin);
			_session.LoggedOut += new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogout);
			string UserId = _session.LoggedOnUserId;
			PELTELOR.ElreVia.UserManagement.IUsers iUsers = UserManagement.GetUsers(ProjectHandle);
			_currentUser = iUsers[_session.LoggedOnUserId];
			// The users-defined flag is computed before subscribers are notified, as it shapes
			// the info that CurrentUserInfo produces for a null user.
			_bUsersDefined = CheckUsersDefined();
			FireUserChanged();

			// The DTM groups are ensured only after subscribers were notified, so the first
			// notification reflects the groups as they were.
			if (_fdt.UseFdtUserManagement)
			{
				UpdateGroups();
			}
		}

		internal void UpdateGroups()
		{
			PELTELOR.ElreVia.UserManagement.IGroupList2 groups = UserManagement.GetGroups(ProjectHandle) as PELTELOR.ElreVia.UserManagement.IGroupList2;

			// An existing group keeps its current description; only newly created groups receive
			// these texts.
			UpdateGroups(groups, Observer, Strings.FdtObserverDesc);
			UpdateGroups(groups, Operator, Strings.FdtOperatorDesc);
			UpdateGroups(groups, Maintenance, Strings.FdtMaintenanceDesc);
			UpdateGroups(groups, Engineer, Strings.FdtEngineerDesc);
			UpdateGroups(groups, Admin, Strings.FdtAdministratorDesc);
			UpdateGroups(groups, OEM, Strings.FdtOemServiceDesc);
		}

		/// <summary>
		/// True when some owner group has fewer user members than the project has users, e.g. 5
		/// users and 2 owner members gives true; a project with no owner group gives false.
		/// </summary>
		internal bool CheckUsersDefined()
		{
			PELTELOR.ElreVia.UserManagement.IGroupList2 groups = UserManagement.GetGroups(ProjectHandle) as PELTELOR.ElreVia.UserManagement.IGroupList2;

			foreach (PELTELOR.ElreVia.UserManagement.IGroup group in groups)
			{
				if (group.IsOwnerGroup)
				{
					if (UserManagement.GetUsers(ProjectHandle).GetAll().Length > group.GetAllUserMembers(true).Length)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void FireUserChanged()
		{
			if (UserChanged != null)
			{
				// CurrentUserInfo is evaluated on every firing, so subscribers always see the
				// present user and the users-defined flag.
				UserChanged(CurrentUserInfo);
			}
		}

		private PELTELOR.ElreVia.UserManagement.IGroup UpdateGroups(PELTELOR.ElreVia.UserManagement.IGroupList groups, string groupName, string description)
		{
			// Looks the group up by name and creates it, with the given description, only when the
			// lookup yields null.
			PELTELOR.ElreVia.UserManagement.IGroup group = groups[groupName];
			if (group == null)
			{
				group = groups.Create(groupName);
				group.Description = description;
			}
			return group;
		}

		private void OnLogin(object sender, PELTELOR.ElreVia.UserManagement.UserEventArgs e)
		{
			_currentUser = e.User;
			string userId = e.UserId;
			FireUserChanged();
		}

		private void OnLogout(object sender, PELTELOR.ElreVia.UserManagement.UserEventArgs e)
		{
			// A logout with no tracked user stays silent, so subscribers are not told twice about
			// the same logged-out state.
			if (_currentUser != null)
			{
				_currentUser = null;
				FireUserChanged();
			}
			else
			{
				_currentUser = null;
			}
		}

		private PELTELOR.ElreVia.UserManagement.IUserManagement UserManagement
		{
			get
			{
				if (_userManagement == null)
				{
					// Resolved by the interface's full type name; once found it is cached, and
					// every member that touches user management can throw the ApplicationException
					// below.
					_userManagement = (PELTELOR.ElreVia.UserManagement.IUserManagement)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(PELTELOR.ElreVia.UserManagement.IUserManagement).FullName);
				}
				if (_userManagement == null)
				{
					throw new ApplicationException("The user management component is missing in the current version profile.");
				}
				return _userManagement;
			}
		}

		public void Dispose()
		{
			if (_session != null)
			{
				_session.LoggedIn -= new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogin);
				_session.LoggedOut -= new PELTELOR.ElreVia.UserManagement.UserEventHandler(OnLogout);
			}
		}
	}
}
