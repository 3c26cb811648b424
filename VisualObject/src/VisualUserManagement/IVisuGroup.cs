/*
 * Describes one group of the user management: an id and name, automatic log-off as a value with a
 * unit, the right to change user, a description and a name index, and calls that change, test and
 * list its members.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A group of the visualisation user management; its members are kept by user id.</summary>
    public interface IVisuGroup
    {
        int Id { get; set; }

        string Name { get; set; }

        bool AutoLogOff { get; set; }

        int LogOffTimeValue { get; set; }

        TimeUnit LogOffTimeUnit { get; set; }

        bool RightToChangeUser { get; set; }

        string Description { get; set; }

        string GroupNameIndex { get; set; }

        bool IsEmpty { get; }

        void AddMember(IVisuUser user);

        void RemoveMember(int userId);

        bool IsMember(int userId);

        IVisuUser[] GetAllUserMembers(IVisuUserList userList);

        bool HasUserMembers();

        void DeleteAllUserMember();
    }
}
