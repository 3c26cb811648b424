namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The element library's functions that its elements call.
        /// </summary>
        public partial class __Visuelems
        {
            /// <summary>The controllers' shared binding flag, which the constructor creates.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementBinding ElementBinding;

            /// <summary>The library's data-source registries and handler, which the constructor creates as <c>new visuelems.ElementDataSources</c>.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementDataSources ElementDataSources;

            /// <summary>
            /// Grows an element's region by its frame line, as the surrounding rectangle needs:
            /// the callers pass the line width, the region and the line style. A visible line
            /// (style other than 5, no line) lies half inside and half outside the edge; a width of 0 counts
            /// as 1, and the outer half takes the odd pixel. WaitingFlowerElement and the XY chart run the
            /// same lines in their own GetCompleteSurroundingRect.
            /// </summary>
            public void jlo(short lineWidth, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region, short lineStyle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (lineStyle != 5)
                {
                    short inner = (short)(System.Math.Max((short)1, lineWidth) / 2);
                    short outer = (short)((System.Math.Max((short)1, lineWidth) + 1) / 2);
                    context.Visuelembase.DeflateRegion(region, -inner, -inner, -outer, -outer, GlobalContext);
                }
            }
        }
    }
}
