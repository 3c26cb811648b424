// Stand-in for the IDE platform: the users of the project's user management.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IUsers
    {
        IUser[] GetAll();

        /// <summary>The user of that id; null where there is none.</summary>
        IUser this[string stUserId] { get; }
    }
}
