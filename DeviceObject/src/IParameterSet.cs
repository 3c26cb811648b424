using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The parameters of a device or of a connector's host, each under its numeric id.
    /// Enumerating yields the parameters in the order they were added.
    /// </summary>
    [ReleasedInterface]
    public interface IParameterSet : ICollection
    {
        /// <summary>Returns the parameter with the id, or null if there is none.</summary>
        /// <summary>The parameter at the position in the set (0 to Count - 1).</summary>
        IDataElement this[int nIndex] { get; }

        IParameter GetParameter(long lParameterId);

        bool Contains(long lParameterId);

        /// <summary>Adds a parameter of the given IEC type; the id must be new in this set.</summary>
        IParameter AddParameter(long lParameterId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType);

        /// <summary>Removes the parameter with the id; nothing happens if there is none.</summary>
        void RemoveParameter(long lParameterId);
    }
}
