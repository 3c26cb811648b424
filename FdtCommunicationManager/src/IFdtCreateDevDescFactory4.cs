using System.Collections.Generic;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Device description factory that names the bus types it serves.
    /// </summary>
    public interface IFdtCreateDevDescFactory4 : IFdtCreateDevDescFactory3
    {
        IList<int> SupportedBusTypes { get; }
    }
}
