/*
 * Holds one topology scan entry: the device found, a validity flag, its real port data blocks, and
 * an error message.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.GsdmlDB;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.Topology
{
    public class TopoScanItem
    {
        internal PNScanSlave slave;
        internal bool valid;
        /// <summary>
        /// Starts as an empty list, so it is never null before any blocks are added.
        /// </summary>
        internal System.Collections.Generic.List<PDRealData> pdData = new List<PDRealData>();
        internal string errorMessage;
    }
}
