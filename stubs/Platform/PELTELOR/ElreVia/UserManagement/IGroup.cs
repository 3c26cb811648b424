// Stand-in for the IDE platform: a group of the project's user management.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IGroup
    {
    }
}
