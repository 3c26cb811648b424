// Stand-in for the IDE platform: whether a watched value could be read.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum VarRefState
    {
        /// <summary>Not logged in, or the controller does not know the variable.</summary>
        NOT_AVAILABLE,
        OK,
        Blocked,
        /// <summary>The watch is made and no value was read yet.</summary>
        CREATED,
        GOOD = OK,
        Ok = OK,
        /// <summary>A value was read from the controller (OK under the name some callers use).</summary>
        IntialFetched = OK,
        /// <summary>Reading the value failed.</summary>
        Error = CREATED + 1,
        /// <summary>The value's size varies, so it did not fit what was read.</summary>
        Variant = CREATED + 2,
    }
}
