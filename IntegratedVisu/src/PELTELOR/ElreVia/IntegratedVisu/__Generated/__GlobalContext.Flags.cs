namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// IGlobalContext3's flags, which the paint buffer (RenderTarget, ByteBufferWriter.cs) tests for bit 0, the swapped
        /// byte order. This assembly's paint result tells the host that its commands are always in Intel byte order
        /// (__PaintResultClass.IsIntelByteOrder), so its context sets no flag.
        /// </summary>
        public long GetFlags()
        {
            return 0;
        }
    }
}
