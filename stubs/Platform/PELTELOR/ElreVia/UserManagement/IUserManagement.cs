// Stand-in for the IDE platform: the user-management system instance (users, groups, rights).
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IUserManagement
    {
        ISession GetSession(int nProjectHandle);

        IUsers GetUsers(int nProjectHandle);

        IGroupList GetGroups(int nProjectHandle);

        IGroup[] GetGroupsOfUser(int nProjectHandle, string stUserId);
    }
}
