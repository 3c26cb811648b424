// Stand-in for the IDE platform: the groups of the project's user management, second version.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IGroupList2 : IGroupList
    {
    }
}
