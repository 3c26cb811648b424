namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using __IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;

    public partial class __GlobalContext
    {
        /// <summary>
        /// The date/time library's style getters; their callers are the pickers'
        /// LoadParameters. As the callers do for the frame widths, only the element of index 0 reads the
        /// visualisation style; the others take the value that they pass in.
        /// </summary>
        public partial class __Visuelemsdatetime
        {
            /// <summary>
            /// A BOOL style setting: the DINT under key dd (default ki) is non-zero; for asv other than 0 the INT ns that
            /// the callers pass from their backup record (the field after the BOOL, as the setters type it) is.
            /// </summary>
            public bool zcq(short asv, __IecString dd, long ki, short ns, IGlobalContext GlobalContext)
            {
                if (asv != 0)
                    return ns != 0;
                return ((__GlobalContext)GlobalContext).Visuelembase.Commands.Style.GetDINT(dd.GetString(), (int)ki, null, GlobalContext) != 0;
            }

            /// <summary>An INT style setting under key dd, ns being its default; ns itself for asv other than 0.</summary>
            public short zcx(short asv, __IecString dd, short ns, IGlobalContext GlobalContext)
            {
                if (asv != 0)
                    return ns;
                return __Predefined.__ConversionFunctions.DINT_TO_INT(((__GlobalContext)GlobalContext).Visuelembase.Commands.Style.GetDINT(dd.GetString(), ns, null, GlobalContext));
            }
        }
    }
}
