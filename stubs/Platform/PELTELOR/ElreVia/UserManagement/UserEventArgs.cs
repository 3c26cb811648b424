// Stand-in for the IDE platform: names the user that logged in or out.
using System;

namespace PELTELOR.ElreVia.UserManagement
{
    public class UserEventArgs : EventArgs
    {
        public UserEventArgs(IUser user)
        {
            User = user;
        }

        public IUser User { get; }

        public string UserId => User?.Id;
    }
}
