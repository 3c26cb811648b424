// Stand-in for the IDE platform: the special values that may be prepared for a watched variable
// instead of a value (compared by reference with IOnlineVarRef.PreparedValue).
namespace PELTELOR.ElreVia.Core.Online
{
    public static class PreparedValues
    {
        public static readonly object Unforce = new object();

        public static readonly object UnforceAndRestore = new object();
    }
}
