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

        /// <summary>Parameters of the master's bus connector: the bus cycle time in µs, and the auto-configuration (bit 0: the slaves' addresses follow their place on the bus).</summary>
        public const int ETC_MASTER_CYCLETIME = 1001;
        public const int ETC_AUTOCONFIG = 1002;

        /// <summary>Parameters of a slave's EtherCAT connector (section "General").</summary>
        public const int ETC_PHYSADRPARAADR = 1;
        public const int ETC_AUTOINCPARAADR = 2;
        public const int ETC_EXPERTSETTINGS = 3;
        public const int ETC_CHECKVENDORID = 4;
        public const int ETC_CHECKPRODUCTID = 5;
        public const int ETC_CHECKREVISIONNBR = 6;
        public const int ETC_SDOTIMEOUT = 7;
        public const int ETC_INITPREOPTIMEOUT = 8;
        public const int ETC_PREOPOPTIMEOUT = 9;
        public const int ETC_OPTIONAL = 10;
        public const int ETC_DEVICEIDENTMODE = 11;
        public const int ETC_DEVICEIDENTADO = 12;
        public const int ETC_STATIONALIAS = 13;
        public const int ETC_WATCHDOG_REG0400 = 14;
        public const int ETC_WATCHDOG_REG0410 = 15;
        public const int ETC_WATCHDOG_REG0420 = 16;
        public const int ETC_DOWNLOADSLOTCONFIG = 17;
        public const int ETC_MODULARDEVICE = 18;

        /// <summary>Distributed clock parameters of a slave (section "Distributed_Clocks"); times in µs, factors as texts "x N" or "/ N".</summary>
        public const int ETC_DC_ENABLE = 20;
        public const int ETC_ENABLE_SYNC0 = 21;
        public const int ETC_ENABLE_SYNC1 = 22;
        public const int ETC_DC_SYNC0CYCLETIME = 23;
        public const int ETC_DC_SYNC1CYCLETIME = 24;
        public const int ETC_DC_SYNC0SHIFTTIME = 25;
        public const int ETC_DC_SYNC1SHIFTTIME = 26;
        public const int ETC_DC_SYNC0CYCLEFACTOR = 27;
        public const int ETC_DC_SYNC1CYCLEFACTOR = 28;
        public const int ETC_DC_SYNC0SHIFTFACTOR = 29;
        public const int ETC_DC_SYNC1SHIFTFACTOR = 30;
        public const int ETC_DC_SETTING = 31;
        public const int ETC_DC_CYCLICUNITCONTROL = 32;

        /// <summary>The counts of the slave's I/O channels: inputs ETC_INP + 1 ..., outputs ETC_OUT + 1 ...</summary>
        public const int ETC_MAPNUMBEROFINPUTS = 40;
        public const int ETC_MAPNUMBEROFOUTPUTS = 41;
        public const int ETC_BUSTASKGUID = 42;
        public const int ETC_FMMUTASKLIST = 43;
        public const int ETC_FMMUTASKUSAGE = 44;
        public const int ETC_INP = 0x10000;
        public const int ETC_OUT = 0x20000;

        /// <summary>The slave's sync managers (ETC_SYNCMAN + n) and process data objects (ETC_PDO + n), as the description gives them.</summary>
        public const int ETC_SYNCMAN = 0x800;
        public const int ETC_PDO = 0x1000;

        /// <summary>The slave's startup parameters (ETC_STARTUP + line - 1, as SDOITEM keeps them).</summary>
        public const int ETC_STARTUP = 0x3000;

        public const string ETC_DEFAULTSYNC0FACTOR = "'x 1'";

        public const string ETC_NAME_DC_SYNC0_FACTOR = "Sync0 cycle factor";
        public const string ETC_NAME_DC_SYNC1_FACTOR = "Sync1 cycle factor";
        public const string ETC_NAME_DC_SHIFT0_FACTOR = "Sync0 shift factor";
        public const string ETC_NAME_DC_SHIFT1_FACTOR = "Sync1 shift factor";
        public const string ETC_NAME_DC_SYNC1CYCLETIME = "Sync1 cycle time";
        public const string ETC_NAME_DC_SYNC0SHIFTTIME = "Sync0 shift time";
        public const string ETC_NAME_DC_SYNC1SHIFTTIME = "Sync1 shift time";
        public const string ETC_NAME_DC_SYNC1_ENABLE = "Sync1 enable";
        public const string ETC_NAME_DC_CYCLICUNITCONTROL = "Cyclic unit control";

        public const string ETC_DESCR_PRODUCTCODECHECK = "Check product code";
        public const string ETC_DESCR_VENDORCODECHECK = "Check vendor id";
        public const string ETC_DESCR_REVISIONNBRCHECK = "Check revision number";
        public const string ETC_DESCR_OPTIONAL = "Optional";
        public const string ETC_DESCR_STATIONALIAS = "Station alias";
        public const string ETC_DESCR_DEVICEIDENTMODE = "Identification mode";
        public const string ETC_DESCR_DEVICEIDENTADO = "Identification register";
        public const string ETC_DESCR_WATCHDOG_REG0400 = "Watchdog divider";
        public const string ETC_DESCR_WATCHDOG_REG0410 = "Watchdog PDI";
        public const string ETC_DESCR_WATCHDOG_REG0420 = "Watchdog SM";

        /// <summary>How an optional slave is identified (the value of ETC_DEVICEIDENTMODE).</summary>
        public enum ETC_IDENTIFICATION : byte
        {
            None = 0,
            StationAlias = 1,
            ExplicitDeviceIdentification = 2,
            AdoDeviceIdentification = 3,
        }
    }
}
