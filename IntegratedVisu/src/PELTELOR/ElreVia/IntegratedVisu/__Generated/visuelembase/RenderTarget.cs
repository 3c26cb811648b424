namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The client's paint buffer (ClientData2.PaintBuffer): ByteBufferWriter.cs writes the element code's
    /// paint commands into Storage, and the host reads them through __PaintResultClass with these three: the command count
    /// (SecondaryValue), the used size (TertiaryValue) and the bytes (Payload); IsIdle is the busy flag (PrimaryValue 0).
    /// </summary>
    public partial class RenderTarget
    {
        public virtual byte[] pv(IGlobalContext GlobalContext)
        {
            return Storage.Payload;
        }

        public virtual int pt(IGlobalContext GlobalContext)
        {
            return (int)Storage.SecondaryValue;
        }

        public virtual int GetUsedBufferSize(IGlobalContext GlobalContext)
        {
            return (int)Storage.TertiaryValue;
        }

        /// <summary>
        /// Whether the cycle must end before its input and update steps:
        /// the element handler then writes only cdr's one result and marks the buffer busy. Nothing
        /// in the buffer holds a cycle back, so it reports false.
        /// </summary>
        public virtual bool fenvavel(IGlobalContext GlobalContext)
        {
            return false;
        }
    }
}
