namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The client's global data (the callers' old ClientData field agg), a record of the client data; its callers so far only create and copy it.
    /// </summary>
    public class GlobalData : IVisuStructGlobalClientData
    {
        public GlobalData(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            GlobalData copy = new GlobalData(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
        }
    }
}
