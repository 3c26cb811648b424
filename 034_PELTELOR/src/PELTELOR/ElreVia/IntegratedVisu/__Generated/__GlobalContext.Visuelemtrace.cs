namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        public __Visuelemtrace Visuelemtrace;

        /// <summary>
        /// The trace library's colour function, moved out of __GlobalContext.6.cs (whose other
        /// members wait on the core), with its TraceSlotLimits, ValueCodeTable, TimeoutSettings and SizeSettings fields; the library field is moved here from
        /// __GlobalContext.7.cs.
        /// </summary>
        public partial class __Visuelemtrace
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSlotLimits TraceSlotLimits;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ValueCodeTable ValueCodeTable;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TimeoutSettings TimeoutSettings;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SizeSettings SizeSettings;

            public long TransparencyToAlpha(short transparencyInput, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                long RETVAL = 0L;
                long transparency = 0L;
                transparency = (long)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(transparencyInput)) & 4294967295L));
                // Shifts the 0..255 transparency into the top byte only: rotating left by 24 in 32
                // bits moves bits 0..7 to 24..31, and the 0xFF000000 mask drops every other bit,
                // so input 128 (0x80) gives 0x80000000 and input 0x1FF gives 0xFF000000.
                transparency = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__Rotate.rol(transparency, 24, 32) & 4278190080L & 4294967295L;
                RETVAL = transparency & 4294967295L;
                return RETVAL;
            }

            /// <summary>
            /// Sets the state of the trend's complex element call (TRENDENUMCOMPLEXELEMENTCALLSTATE:
            /// 0 Initial .. 9 Idle); the trend sets it before each call and reads it in its cycle.
            /// </summary>
            public void SetComplexCallState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceComplexElement callParam, short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                callParam.ComplexCallState = state;
            }
        }
    }
}
