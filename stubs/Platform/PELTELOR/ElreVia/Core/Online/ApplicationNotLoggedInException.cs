// Stand-in for the IDE platform: a service needs the application to be logged in, and it is not.
namespace PELTELOR.ElreVia.Core.Online
{
    public class ApplicationNotLoggedInException : OnlineManagerException
    {
        public ApplicationNotLoggedInException(string stMessage)
            : base(stMessage)
        {
        }
    }
}
