// Stand-in for the IDE platform: the groups of the project's user management.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IGroupList
    {
    }
}
