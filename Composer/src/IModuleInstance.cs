using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>An instance of a module that the composer composes.</summary>
    public interface IModuleInstance
    {
        Guid InstanceGuid { get; }

        string InstanceName { get; }

        /// <summary>The module the instance is made of (for example AC_DD.DeviceDiagnosis).</summary>
        string ModuleName { get; }
    }
}
