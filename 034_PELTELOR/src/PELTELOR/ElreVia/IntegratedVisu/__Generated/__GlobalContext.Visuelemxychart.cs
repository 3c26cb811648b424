namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The XY chart library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemxychart
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Trg Trg;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xdh Xdh;

            /// <summary>
            /// Compares two texts of the chart (labels, image paths, axis and curve names): 0 when
            /// they are equal, else the order that CompareStrings gives.
            /// </summary>
            public short CompareText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString first, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                return context.Stringutils.CompareStrings(first.value, second.value, GlobalContext);
            }

            /// <summary>
            /// Whether a REAL is a usable number (old name abiu, no other stands): the range pass skips samples
            /// that fail it, and an axis whose min or max limit fails it is not scaled.
            /// </summary>
            public bool abiu(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return !float.IsNaN(value) && !float.IsInfinity(value);
            }

            /// <summary>
            /// The same for an LREAL (old name abhi, no other stands): the axis layout stops when its
            /// computed min or max fails it, and the pixel-to-value pass keeps its old range then.
            /// </summary>
            public bool abhi(double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return !double.IsNaN(value) && !double.IsInfinity(value);
            }
        }
    }
}
