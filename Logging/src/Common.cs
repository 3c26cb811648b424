/*
 * Resolves the user-management component through the component manager by its interface's full
 * type name on every access, and offers a variant that turns lookup failure into null.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UserManagement;

namespace PELTELOR.ElreVia.Logging
{
    public static class Common
    {
        public static IUserManagement UserManagement
        {
            get
            {
                return (IUserManagement)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IUserManagement).FullName);
            }
        }

        public static IUserManagement UserManagementSafe
        {
            get
            {
                try
                {
                    return UserManagement;
                }
                catch
                {
                    // Failed lookups and failed casts both end here, so callers test for null.
                    return null;
                }
            }
        }
    }
}
