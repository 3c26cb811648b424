// Stand-in for the IDE platform: a user of the project's user management.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IUser
    {
        string Id { get; }

        string Name { get; }
    }
}
