using System;
using PELTELOR.ElreVia.PLCopenXML.Common;

namespace PELTELOR.ElreVia.PLCopenXML.Ladder
{
    /// <summary>
    /// The constants of the ladder import: the reserved ids of Constants, and the type Guids of the
    /// network items that it creates (which Constants holds under other names).
    /// </summary>
    internal class Common : Constants
    {
        public static readonly Guid GUID_NETWORK = NETWORK_GUID;
        public static readonly Guid GUID_BOXTREEBOX = IBTB_GUID;
        public static readonly Guid GUID_BOXTREEOPERAND = IBTO_GUID;
        public static readonly Guid GUID_BOXTREEASSIGN = BTASSIGN_GUID;
        public static readonly Guid GUID_OPERAND = O_GUID;
        public static readonly Guid GUID_ILSTATEMENT = ILS_GUID;
        public static readonly Guid GUID_DEMUX = DEMUX_GUID;
        public static readonly Guid GUID_NWLIMPLEMENTATIONOBJECT = NWLImplementaionObject_GUID;
        public static readonly Guid GUID_ELEMENTEXPLORER = new Guid("{5E0C7A2B-83D4-4F19-B6E2-9A1D4C7F3B58}");
    }
}
