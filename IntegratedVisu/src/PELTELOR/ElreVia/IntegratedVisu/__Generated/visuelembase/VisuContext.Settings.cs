namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    /// <summary>
    /// The settings that VisuController reads once at its first run into the visualization's state, and the two
    /// flags that the element handler and the visu manager test. Each is typed by the value
    /// that its one writer stores.
    /// </summary>
    public partial class VisuContext {

        /// <summary>General.VisuAppname, the application's name ("Application" when unset).</summary>
        public __IecString gun = new __IecString();
        /// <summary>A copy of gun that VisuController hands to the string library to convert in place.</summary>
        public __IecString guo = new __IecString();
        /// <summary>General.NoPoolObjects.</summary>
        public bool eaq;
        /// <summary>General.PaintDeactiveElementsGrayedOut.</summary>
        public bool gxo;
        /// <summary>General.TouchhandlingFlags: the element handler routes touch input only while it is nonzero.</summary>
        public int gxp;
        /// <summary>General.MultitouchWithScrollbars (read through IsMultitouchWithScrollbars).</summary>
        public bool gxq;
        /// <summary>General.ResponsiveVisualizationSize.</summary>
        public bool gwy;
        /// <summary>
        /// While set, SetMainVisu switches no client and the element handler does not swallow a release after a
        /// view change. No line sets it: false, as it starts, unless the host sets it.
        /// </summary>
        public bool hsi;
        /// <summary>Whether the element handler runs the tooltip's step at the end of a cycle. No line sets it.</summary>
        public bool grk;
    }
}
