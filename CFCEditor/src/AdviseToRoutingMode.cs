using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>Specifies if and how the user is advised to enable rerouting.</summary>
    public enum AdviseToRoutingMode : byte {

        /// <summary>Do not advise the user to enable rerouting.</summary>
        None = 0,

        /// <summary>Advise the user to enable rerouting.</summary>
        AdviseUser = 1

    }
}
