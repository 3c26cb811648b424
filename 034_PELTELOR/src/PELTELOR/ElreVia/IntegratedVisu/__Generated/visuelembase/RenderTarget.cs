namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The client's paint buffer (ClientData2.PaintBuffer, the callers' old field cb), which the element code writes its paint commands into
    /// and the host reads through __PaintResultClass: the command bytes (little-endian), their count and size, until the host releases them.
    /// </summary>
    public class RenderTarget : IAnyObject
    {
        private System.IO.MemoryStream Commands = new System.IO.MemoryStream();
        private int CommandCount;

        public RenderTarget(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            RenderTarget copy = new RenderTarget(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            RenderTarget source = (RenderTarget)obj;
            Commands = new System.IO.MemoryStream();
            Commands.Write(source.pv(GlobalContext), 0, source.azp(GlobalContext));
            CommandCount = source.CommandCount;
        }

        /// <summary>True when the host has taken every command written so far: the buffer is free for the next paint.</summary>
        public virtual bool p(IGlobalContext GlobalContext)
        {
            return CommandCount == 0;
        }

        /// <summary>The commands written since the last release.</summary>
        public virtual byte[] pv(IGlobalContext GlobalContext)
        {
            return Commands.ToArray();
        }

        public virtual int pt(IGlobalContext GlobalContext)
        {
            return CommandCount;
        }

        /// <summary>The bytes used by the commands.</summary>
        public virtual int azp(IGlobalContext GlobalContext)
        {
            return (int)Commands.Length;
        }

        /// <summary>The host has read the commands: the buffer is emptied.</summary>
        public virtual void Release(IGlobalContext GlobalContext)
        {
            Commands.SetLength(0);
            CommandCount = 0;
        }
    }
}
