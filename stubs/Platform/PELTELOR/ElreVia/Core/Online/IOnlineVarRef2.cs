// Stand-in for the IDE platform: a watched variable that the client may also write.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineVarRef2 : IOnlineVarRef
    {
        /// <summary>What the client keeps with the watch.</summary>
        object Tag { get; set; }
    }
}
