namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>One object of a safety terminal's project: its CoE index, sub-index and data.</summary>
    public class TwinCATSafetyData
    {
        public ushort usIndex;
        public byte bySubIndex;
        public byte[] byData;
    }
}
