/*
 * Keeps the header texts of the network scan's columns as constants, so every use of a column
 * shows the same words.
 */
namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
    /// <summary>The texts of the network scan's columns.</summary>
    internal static class ScanRes
    {
        internal const string ColumnStationName = "Station name";
        internal const string ColumnMAC = "MAC address";
        internal const string ColumnIP = "IP address";
        internal const string ColumnSubnetMask = "Subnet mask";
        internal const string ColumnIdentNr = "Ident number";
    }
}
