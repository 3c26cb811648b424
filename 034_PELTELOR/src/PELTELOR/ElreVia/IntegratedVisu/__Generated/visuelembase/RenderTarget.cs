namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The client's paint buffer (ClientData2.PaintBuffer, the callers' old field cb), which the element code writes its paint commands into; its callers so far only create and copy it.
    /// </summary>
    public class RenderTarget : IAnyObject
    {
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
        }
    }
}
