// Stand-in for the IDE platform: the login session of a project.
namespace PELTELOR.ElreVia.UserManagement
{
    public interface ISession
    {
        string LoggedOnUserId { get; }

        event UserEventHandler LoggedIn;

        event UserEventHandler LoggedOut;
    }
}
