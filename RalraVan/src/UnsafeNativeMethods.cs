/*
 * Reports whether the current Windows identity is in the built-in Administrators role, treating
 * any failure to query it as not elevated.
 */
using System.Security.Principal;
using System.Security.AccessControl;

namespace RalraVan
{
    static class UnsafeNativeMethods
    {
        internal static bool IsElevated()
        {
            try
            {
                var identity = WindowsIdentity.GetCurrent();
                var pricipal = new WindowsPrincipal(identity);
                return pricipal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch 
            {
                return false;
            }
        }
    }
}
