// Stand-in for the IDE platform: the application on the controller is missing or not the project's.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public class AppInvalidException : OnlineManagerException
    {
        public AppInvalidException(string stMessage, string stApplication)
            : base(stMessage)
        {
            Application = stApplication;
        }

        public string Application { get; }
    }
}
