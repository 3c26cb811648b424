namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The trace library's functions that wait on left-out parts (the variable bindings BoolVariable and
        /// OnlineVariableBinding, Stringutils.Printf), apart from __GlobalContext.Visuelemtrace.cs until those compile.
        /// </summary>
        public partial class __Visuelemtrace
        {
            /// <summary>
            /// Loads a BOOL source of a trace binding: registers its variable for the element that the
            /// setter bound it to and tells whether it is good. TraceElement3.UpdateSources,
            /// TraceElementBinding.UpdateTraces and TraceValueBinding.UpdateTraces call it while online
            /// and keep a true result, calling again while it is false; a source that no setter bound
            /// has nothing to load.
            /// </summary>
            public bool LoadSource(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (ReferenceEquals(source, context.Visuelembase.Constants2.NullObject))
                    return true;
                return source.IsAttached(GlobalContext);
            }

            /// <summary>
            /// Loads the STRING source of a trace binding (the file name or text variable) as LoadSource
            /// does the BOOL one; the same callers latch the result.
            /// </summary>
            public bool LoadSecondarySource(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (ReferenceEquals(source, context.Visuelembase.Constants2.NullObject))
                    return true;
                return source.IsGood(GlobalContext);
            }

            /// <summary>
            /// A trace value as text, printed with the element's format text (setter key 1134531926, the legend's
            /// FormatText, the trend's ValueBuffer, which it hands to the legend) by the host's Printf, as
            /// AxisLabelFormatter prints an axis value (a REAL, argument type 14). TraceLegendElement appends it
            /// to the variable's name, TrendElement.GetLineText returns it; without a format text the value is
            /// written as REAL_TO_STRING writes it.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatTraceValue(float value, char[] format, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                if (format == null || format.Length == 0 || format[0] == '\0')
                    return PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_STRING(value);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString formatBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 17L, GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString outputBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 17L, GlobalContext);
                char[] text = new char[256];
                formatBuffer.SetBuffer(format, format.Length, 17L, GlobalContext);
                outputBuffer.SetBuffer(text, text.Length, 17L, GlobalContext);
                context.Stringutils.Printf(outputBuffer, formatBuffer, value, 14L, GlobalContext);
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(outputBuffer.GetChars(GlobalContext));
            }
        }
    }
}
