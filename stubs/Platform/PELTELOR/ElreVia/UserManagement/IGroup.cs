// Stand-in for the IDE platform: a group of the project's user management.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface IGroup
    {
        string Name { get; }

        string Description { get; set; }

        /// <summary>Whether it is the group of the project's owners.</summary>
        bool IsOwnerGroup { get; }

        IUser[] GetAllUserMembers(bool bRecursive);
    }
}
