// Stand-in for the IDE platform: an application as its controller runs it.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineApplication
    {
        bool IsLoggedIn { get; }
        OperatingState OperatingState { get; }

        ApplicationState ApplicationState { get; }

        /// <summary>Writes the prepared values of the watches to the controller.</summary>
        void WriteVariables(IOnlineVarRef[] watches);
    }
}
