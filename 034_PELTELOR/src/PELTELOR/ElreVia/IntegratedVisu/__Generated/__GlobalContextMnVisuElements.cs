namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>
    /// The global context of the MnVisuElements library: the host creates it with the main
    /// context (as the other version's __PublicObjectFactoryMnVisuElements.CreateGlobalContext
    /// does) and registers it there under "MnVisuElements", where the elements find it through
    /// GetGlobalInstances. Like the main context, it creates its library's holders and then
    /// runs each holder's __Init once.
    /// </summary>
    public partial class __GlobalContextMnVisuElements : PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
    {
        public __Mnvisuelem Mnvisuelem;

        public __GlobalContextMnVisuElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Mnvisuelem = new __Mnvisuelem();
            this.Mnvisuelem.Cby = new mnvisuelem.Cby(GlobalContext);
            this.Mnvisuelem.Ceq = new mnvisuelem.Ceq(GlobalContext);
            this.Mnvisuelem.Cby.__Init(GlobalContext);
            this.Mnvisuelem.Ceq.__Init(GlobalContext);
        }

        /// <summary>The mnvisuelem library's globals that the constructor creates.</summary>
        public partial class __Mnvisuelem
        {
            public mnvisuelem.Cby Cby;
            public mnvisuelem.Ceq Ceq;
        }
    }
}
