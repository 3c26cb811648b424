// Stand-in for the IDE platform: an online device that writes the values prepared on its watches.
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.Core.VariableAccess
{
    public interface IOnlineDevice2 : IOnlineDevice
    {
        /// <summary>The watches of the device that have a prepared value.</summary>
        IOnlineVarRef[] PreparedVarRefs { get; }

        /// <summary>Writes the prepared values of the watches to the device.</summary>
        void WriteVariables(IOnlineVarRef[] varRefs);
    }
}
