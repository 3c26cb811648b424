namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// The device types of the EtherCAT descriptions and the form of their versions.
    /// </summary>
    internal static class ETCConstants
    {
        /// <summary>Device type of an EtherCAT slave (the master is type 64).</summary>
        public const int SLAVE_TYPE = 65;

        /// <summary>Device type of a module that plugs into a modular slave, and the module type of its connector.</summary>
        public const int MODULE_TYPE = 1066;

        /// <summary>A slave's version is this text followed by its revision number in hex.</summary>
        public const string REVISIONSTART = "Revision=16#";
    }
}
