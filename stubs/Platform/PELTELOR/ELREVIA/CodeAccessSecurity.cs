// Stand-in for the IDE platform: the check that the calling assembly is signed with a platform key
// that carries a given flag. No assembly here is signed with the platform's keys, so no caller has
// any key flag.
namespace PELTELOR.ELREVIA
{
    public static class CodeAccessSecurity
    {
        public static bool AssertCallerHasKeyFlag(string stFlag)
        {
            return false;
        }
    }
}
