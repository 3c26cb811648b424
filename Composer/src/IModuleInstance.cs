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

        /// <summary>The module instance that holds this one (null for a top-level instance).</summary>
        IModuleInstance Parent { get; }

        /// <summary>The slots of the instance with the module instances in them.</summary>
        System.Collections.Generic.IEnumerable<ISlot> Slots { get; }
    }
}
