using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalraVan.Interface
{
    /// <summary>
    /// Represents a physical machine used for installing products matching
    /// the certain hardware. To be more concrete, some products are only
    /// installable for i.e. x86 machines while others could be installed
    /// to both x86 or x64.
    /// </summary>
    /// <remarks>
    /// Exposure of the local machine for remote calls.
    /// </remarks>
    public interface IInstallationTarget
    {
        /// <summary>
        /// Returns the installations found on the local machine.
        /// </summary>
        IEnumerable<Installation> GetLocalInstallations();

        /// <summary>
        /// The task result reports whether the start succeeded; pidFile is optional.
        /// </summary>
        Task<bool> Start(Installation installation, string profile, string projectPath, string startArgs, string pidFile = null);

        string CreateStartArguments(Installation installation, string profile, string projectPath, string startArgs);
    }
}
