// Stand-in for the IDE platform: a login or logout.
namespace PELTELOR.ElreVia.UserManagement
{
    public delegate void UserEventHandler(object sender, UserEventArgs e);
}
