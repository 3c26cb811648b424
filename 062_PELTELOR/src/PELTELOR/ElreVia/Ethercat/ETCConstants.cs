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

        /// <summary>Module types of the master's bus connector and of a slave's connector, as the controller's log names them.</summary>
        public const int ETCMASTER_MODULETYPE = 0x40;
        public const int ETCNODE_MODULETYPE = 0x41;

        /// <summary>Parameter of the master's bus connector: TRUE shows a log page on the master and its slaves.</summary>
        public const int ETC_MASTER_SHOWLOGGERPAGE = 1300;

        /// <summary>Module type of a safety logic terminal's connector that its logical safety devices go below.</summary>
        public const int SAFETY_MODULETYPE = 1067;

        /// <summary>Parameter of that connector: the terminal's serial number, proposed at login.</summary>
        public const int ETC_SERIALOFSLAVE = 1310;

        /// <summary>A slave's version is this text followed by its revision number in hex.</summary>
        public const string REVISIONSTART = "Revision=16#";
    }
}
