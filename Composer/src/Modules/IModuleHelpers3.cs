using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's helpers over module instances.</summary>
    public interface IModuleHelpers3
    {
        /// <summary>The application that the module instance (and the instances above it) belongs to.</summary>
        Guid GetToplevelHome(IModuleInstanceObject mio);

        IModuleRepository GetModuleRepository();
    }
}
