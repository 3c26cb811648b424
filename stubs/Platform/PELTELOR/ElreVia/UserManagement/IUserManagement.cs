// Stand-in for the IDE platform: the user-management system instance (users, groups, rights).
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IUserManagement
    {
    }
}
