namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public partial class __GlobalContext
    {
        public __Standard Standard;

        /// <summary>
        /// The IEC standard library's functions that the generated code calls on the holder
        /// (created by the constructor beside Cmpdynamictext).
        /// </summary>
        public partial class __Standard
        {
            /// <summary>
            /// RIGHT: the last length characters of text (all of it when it is shorter). The callers
            /// take a name's part after its last dot, or the last two digits of a number.
            /// </summary>
            public __IecString ht(__IecString text, short length, IGlobalContext GlobalContext)
            {
                return __IecString.__RIGHT(text, length);
            }
        }
    }
}
