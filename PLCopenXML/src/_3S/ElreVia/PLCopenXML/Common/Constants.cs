using System;

namespace PELTELOR.ElreVia.PLCopenXML.Common
{
    /// <summary>
    /// Stores the guids of all code blocks.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// "AND" Operand block
        /// </summary>
        public const string BoxType_AND = "AND";
        /// <summary>
        /// "OR" Operand block
        /// </summary>
        public const string BoxType_OR = "OR";
        /// <summary>
        /// "BOOL" operand type
        /// </summary>
        public const string OperandType_Bool = "BOOL";

        /// <summary>
        /// IBTB block definition
        /// </summary>
        public static readonly Guid IBTB_GUID = new Guid(0xacfc6f68, 0x8e3a, 0x4af5, 0xbf, 0x81, 0x3d, 0xd5, 0x12, 0x9, 0x5a, 0x46);

        /// <summary>
        /// IBTO Block definition
        /// </summary>
        public static readonly Guid IBTO_GUID = new Guid(0x9de7f100, 0x1b87, 0x424c, 0xa6, 0x2e, 0x45, 0xb0, 0xcf, 0xc8, 0x5e, 0xd2);

        /// <summary>
        /// Network definition
        /// </summary>
        public static readonly Guid NETWORK_GUID = new Guid(0xd9a99d73, 0xb633, 0x47db, 0xb8, 0x76, 0xa7, 0x52, 0xac, 0xb2, 0x58, 0x71);

        /// <summary>
        /// BTASSIGN Block definition
        /// </summary>
        public static readonly Guid BTASSIGN_GUID = new Guid(0x9873c309, 0x1f09, 0x4ebf, 0x90, 0x78, 0x42, 0xd8, 0x5, 0x7e, 0xf1, 0x1b);

        /// <summary>
        /// Output coil
        /// </summary>
        public static readonly Guid O_GUID = new Guid(0xc9b2f165, 0x48a2, 0x4a45, 0x83, 0x26, 0x39, 0x52, 0xd8, 0xa3, 0xd7, 0x8);

        /// <summary>
        /// ILS Label block definition (jump label)
        /// </summary>
        public static readonly Guid ILS_GUID = new Guid(0x6a53a656, 0xed2, 0x439d, 0x97, 0x98, 0xf1, 0x1d, 0xa8, 0x6e, 0x9f, 0x5e);

        /// <summary>
        /// BTB Block definition (conditional branch a network, without 'IBTB' keyword)
        /// Is a referenz to IBTB!
        /// </summary>
        public static readonly Guid BTB_GUID = new Guid(0xacfc6f68, 0x8e3a, 0x4af5, 0xbf, 0x81, 0x3d, 0xd5, 0x12, 0x9, 0x5a, 0x46);

        /// <summary>
        /// Ein boolean-Variable
        /// </summary>
        public static readonly Guid VARIABLE_GUID = new Guid(0x1cf06df3, 0xa230, 0x4b74, 0x89, 0xc8, 0x47, 0xfc, 0xfa, 0x9a, 0xa3, 0xa2);


        /// <summary>
        /// LDImplementationObj
        /// </summary>
        public static readonly Guid NWLImplementaionObject_GUID = new Guid(0x25e509de, 0x33d4, 0x4447, 0x93, 0xf8, 0xc9, 0xe4, 0xea, 0x38, 0x1c, 0x8b);


        /// <summary>
        /// GUID of Graphical Element DEMUX
        /// </summary>
        public static readonly Guid DEMUX_GUID = new Guid(0xB1D55618, 0x017C, 0x4bC5, 0x99, 0x0A, 0x55, 0xC2, 0xF2, 0x7D, 0x9D, 0x3A);


        //////---------------------------------------------------------
        //// Konstanten für die Plugin

        /// <summary>
        /// Reserved Id of the left power rail (must be 0)
        /// </summary>
        public static readonly ulong ReservedIdLeftPowerRail = 0;

        /// <summary>
        /// Reserved Id of the right power rail
        /// </summary>
        public static readonly ulong ReservedIdRightPowerRail = Int32.MaxValue - 1;

        /// <summary>
        /// Reserved Id of the dummy contact. For BTB connections to avoid that two BTBs connect to each other (infinity loop).
        /// </summary>
        public static readonly ulong DummyContact = Int32.MaxValue - 2;
        /// <summary>
        /// Reserved Id of the Network for imported networks.
        /// </summary>
        public static readonly ulong SubTreeTempNetworkId = Int32.MaxValue;

        /// <summary>
        /// Namespace of The Branch ID.
        /// Extended attribute for POI node.
        /// </summary>
        public static readonly string DataNameBranchId = "http://www.3s-software.com/plcopenxml/ldbranchid";
    }
}
