namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    /// <summary>
    /// The global context of the MnVisuElements library: the host creates it with the main
    /// context and registers it there under "MnVisuElements", where the elements find it through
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

        /// <summary>
        /// The wheel's default texts for the values 0..9 (__lit15..__lit24, SelectionWheelElement), shown in its slots while the
        /// visualisation is not running: the digits of the values that
        /// the wheel counts 0..9 as its rows.
        /// </summary>
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit15 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "0");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit16 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "1");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit17 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "2");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit18 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "3");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit19 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "4");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit20 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "5");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit21 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "6");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit22 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "7");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit23 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "8");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit24 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "9");

        /// <summary>
        /// The library's default image names (__lit0..__lit2: Bvw's defaults for its three states;
        /// __lit25..__lit28: Cwa's for its caption and its handle's three states, drawn through the renderer's ry by
        /// name in the visualisation's namespace where the element names none of its own) and the face name of
        /// Cii.ScaleAndLegend's background text (__lit14): empty names, as the library hides its strings and this build carries
        /// none of the library's images, so that no
        /// default image is drawn and the text takes the renderer's default face.
        /// </summary>
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit0 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit1 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit2 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit14 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit25 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit26 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit27 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __lit28 = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();

        /// <summary>The mnvisuelem library's globals that the constructor creates.</summary>
        public partial class __Mnvisuelem
        {
            public mnvisuelem.Cby Cby;
            public mnvisuelem.Ceq Ceq;
        }
    }
}
