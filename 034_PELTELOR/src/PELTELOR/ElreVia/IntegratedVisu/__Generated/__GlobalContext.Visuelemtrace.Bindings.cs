namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The trace library's functions on the variable bindings (BoolVariable, OnlineVariableBinding), apart
        /// from __GlobalContext.Visuelemtrace.cs until the bindings compile.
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
        }
    }
}
