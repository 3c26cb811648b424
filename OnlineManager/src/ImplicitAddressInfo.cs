namespace PELTELOR.ElreVia.OnlineManager
{
    /// <summary>
    /// The stored fields of an implicit address (area, offset, bit offset, size); the constructor
    /// and the properties are in ComplexTypes.cs.
    /// </summary>
    internal partial class ImplicitAddressInfo
    {
        private int _nArea;
        private int _nOffset;
        private byte _byBitOffset;
        private int _nSize;
    }
}
