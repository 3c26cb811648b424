namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
    /// <summary>
    /// One block of a station's real port data (record 0xF841) as the topology import reads it: the
    /// interface block (the station's own name) or a port's block (its subslot and the peers
    /// that the port sees).
    /// </summary>
    internal class PDRealData
    {
        internal PDInterfaceDataReal pdInterface;
        internal PDPortDataReal portData;
    }

    internal class PDInterfaceDataReal
    {
        internal string OwnStationName;
    }

    internal class PDPortDataReal
    {
        internal ushort subslot;
        internal PeerData[] peers;
    }

    /// <summary>A peer that a port sees: its port ("port-001") and station, and the line delay in ns.</summary>
    internal class PeerData
    {
        internal string PeerPortID;
        internal string PeerChassisID;
        internal uint LineDelay;
    }
}
