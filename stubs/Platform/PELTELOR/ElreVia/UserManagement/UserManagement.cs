// Stand-in for the IDE platform: the project user management, as a project has it before anyone defines
// users: no users, nobody logged on; the groups that a plug-in creates are kept per project.
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.UserManagement
{
    [TypeGuid("{3E7A1C94-5B2D-4F60-A8C3-9D41E7F2B605}")]
    [SystemInterface("PELTELOR.ElreVia.UserManagement.IUserManagement")]
    public class UserManagement : IUserManagement
    {
        private readonly Dictionary<int, Session> _sessions = new Dictionary<int, Session>();
        private readonly Dictionary<int, GroupList> _groups = new Dictionary<int, GroupList>();

        public ISession GetSession(int nProjectHandle)
        {
            if (!_sessions.TryGetValue(nProjectHandle, out Session session))
                _sessions[nProjectHandle] = session = new Session();
            return session;
        }

        public IUsers GetUsers(int nProjectHandle) => new Users();

        public IGroupList GetGroups(int nProjectHandle)
        {
            if (!_groups.TryGetValue(nProjectHandle, out GroupList groups))
                _groups[nProjectHandle] = groups = new GroupList();
            return groups;
        }

        public IGroup[] GetGroupsOfUser(int nProjectHandle, string stUserId) => new IGroup[0];

        private class Session : ISession
        {
            public string LoggedOnUserId => null;

            public event UserEventHandler LoggedIn { add { } remove { } }

            public event UserEventHandler LoggedOut { add { } remove { } }
        }

        private class Users : IUsers
        {
            public IUser[] GetAll() => new IUser[0];

            public IUser this[string stUserId] => null;
        }

        private class Group : IGroup
        {
            public string Name { get; set; }

            public string Description { get; set; }

            public bool IsOwnerGroup => false;

            public IUser[] GetAllUserMembers(bool bRecursive) => new IUser[0];
        }

        private class GroupList : List<IGroup>, IGroupList2
        {
            public IGroup this[string stName] => this.FirstOrDefault(g => g.Name == stName);

            public IGroup Create(string stName)
            {
                Group group = new Group { Name = stName };
                Add(group);
                return group;
            }
        }
    }
}
