// Stand-in for the IDE platform: whether a watched value could be read.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum VarRefState
    {
        /// <summary>Not logged in, or the controller does not know the variable.</summary>
        NOT_AVAILABLE,
        OK,
        Blocked,
        /// <summary>The first value was read from the controller.</summary>
        IntialFetched,
        /// <summary>The watch is made and no value was read yet.</summary>
        CREATED,
        GOOD = OK,
    }
}
