/*
 * Holds the fixed display texts for object dictionary entries and their subentries, as string
 * constants that other code looks up by constant name. Texts containing {0} are format patterns
 * that need a number filled in, for example through string.Format. A few texts are shared by more
 * than one constant, so text alone does not always tell which entry it came from.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class ODNames
    {
        public const string Obj1000 = "Device Type";
        public const string Obj1001 = "Error Register";
        public const string Obj1003 = "Predefined Error Field";
        public const string Obj1003_0 = "Number of Errors";
        /// <summary>
        /// Format pattern: filling {0} with 3 gives "Standard Error Field 3".
        /// </summary>
        public const string Obj1003_x = "Standard Error Field {0}";
        public const string Obj1005 = "Sync COB-ID";
        public const string Obj1006 = "Communication Cycle Period";
        public const string Obj1018 = "Identity Object";
        public const string Obj1018_1 = "Vendor Id";
        public const string Obj1018_2 = "Product Code";
        public const string Obj1018_3 = "Revision Number";
        public const string Obj100C = "Guard Time";
        public const string Obj100D = "Life Time Factor";
        public const string Obj1014 = "COB-ID EMCY";
        public const string Obj1016 = "Consumer Heartbeat Time";
        /// <summary>
        /// Same text as Obj1016, so the entry and its subentry display identically.
        /// </summary>
        public const string Obj1016_1 = "Consumer Heartbeat Time";
        public const string Obj1017 = "Producer Heartbeat Time";
        public const string Obj1200 = "ServerSdoParameter";
        public const string Obj1200_1 = "COB-ID Client->Server";
        public const string Obj1200_2 = "COB-ID Server->Client";
        /// <summary>
        /// Pattern for a numbered PDO; filling {0} with 2 gives "Receive PDO Communication
        /// Parameter 2". The four PDO patterns share the ObjPDOComm_ and ObjPDOMapping_x subentry
        /// texts.
        /// </summary>
        public const string ObjRxPDOComm = "Receive PDO Communication Parameter {0}";
        public const string ObjTxPDOComm = "Transmit PDO Communication Parameter {0}";
        public const string ObjPDOComm_1 = "COB-ID";
        public const string ObjPDOComm_2 = "Transmission Type";
        public const string ObjPDOComm_3 = "Inhibit Time";
        public const string ObjPDOComm_4 = "Reserved";
        public const string ObjPDOComm_5 = "Event Timer";
        public const string ObjRxPDOMapping = "Receive PDO Mapping Parameter {0}";
        public const string ObjTxPDOMapping = "Transmit PDO Mapping Parameter {0}";
        public const string ObjPDOMapping_x = "Mapping Entry";
        /// <summary>
        /// Generic subentry text, not tied to a single object.
        /// </summary>
        public const string NUMBER_OF_ENTRIES = "Number of Entries";
        public const string ObjSRDOComm = "SRDO Communication Parameter {0}";
        public const string ObjSRDOInformationDirection = "Information Direction";
        public const string ObjSRDORefreshTimeSCT = "Refresh Time / SCT";
        public const string ObjSRVT = "SRVT";
        /// <summary>
        /// Same text as ObjPDOComm_2.
        /// </summary>
        public const string ObjSRDOTransmissionType = "Transmission Type";
        public const string ObjSRDOCOBID1 = "COB-ID 1";
        public const string ObjSRDOCOBID2 = "COB-ID 2";
        public const string ObjSRDOMapping = "SRDO Mapping Parameter {0}";
        /// <summary>
        /// Each numbered mapping object has a plain text here and an inverted counterpart on the
        /// next line that reuses the same number.
        /// </summary>
        public const string ObjSRDOPlainMapping = "SRDO Mapping Object {0}";
        public const string ObjSRDOInverseMapping = "SRDO Mapping Object {0} (inverted)";
        public const string ObjSafetyCRC = "Safety Configuration Signature";
        public const string ObjSRDOCRCSubObj = "SRDO {0} signature";
        public const string ObjConfigurationValid = "Configuration valid";
    }
}
