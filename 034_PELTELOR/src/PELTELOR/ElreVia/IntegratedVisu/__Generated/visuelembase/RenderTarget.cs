namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The client's paint buffer (ClientData2.PaintBuffer, the callers' old field cb), which the element code writes its paint commands into
    /// and the host reads through __PaintResultClass. Its read side follows ByteBufferWriter (left out until ClientData2 builds), whose
    /// Storage holds the busy flag (PrimaryValue), the command count (SecondaryValue), the used size (TertiaryValue) and the bytes (Payload).
    /// </summary>
    public class RenderTarget : IAnyObject
    {
        public ClientState Storage;

        public RenderTarget(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            Storage = new ClientState(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            RenderTarget copy = new RenderTarget(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Storage = (ClientState)((RenderTarget)obj).Storage.__getDeepCopy(GlobalContext);
        }

        /// <summary>ByteBufferWriter.IsIdle: the host has released the commands, the buffer is free for the next paint.</summary>
        public virtual bool p(IGlobalContext GlobalContext)
        {
            return Storage.PrimaryValue == 0;
        }

        public virtual byte[] pv(IGlobalContext GlobalContext)
        {
            return Storage.Payload;
        }

        public virtual int pt(IGlobalContext GlobalContext)
        {
            return (int)Storage.SecondaryValue;
        }

        public virtual int azp(IGlobalContext GlobalContext)
        {
            return (int)Storage.TertiaryValue;
        }

        public virtual bool Release(IGlobalContext GlobalContext)
        {
            Storage.PrimaryValue = 0;
            return false;
        }
    }
}
