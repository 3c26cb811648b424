/*
 * Holds the look of a trace in three objects and hands out copies of them: a FilledColorScheme in
 * Source, and ElementLook objects in Entry and Output. The constructor runs Reset, and Reset's
 * __init puts new objects in all three fields. Initialize then writes colors and values into those
 * objects, so it must come after construction or Reset; a later Reset throws away what Initialize
 * wrote. __getDeepCopy builds a fresh instance and lets __MOVE fill its fields from the
 * __getDeepCopy results of the source's fields.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class TraceState 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Source;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Entry;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Output;
		
		
		/// <summary>
		/// Reset runs here so all three fields are non-null as soon as the object exists. The cast
		/// throws InvalidCastException if GlobalContext is not a __GlobalContext.
		/// </summary>
		public TraceState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			// Each call makes new objects, so references a caller took earlier still point at the
			// old ones.
			Source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			Entry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			Output = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			// The constructor has already filled the new instance with fresh objects; __MOVE
			// replaces them.
			TraceState	__res = new TraceState(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// obj must be a TraceState or the cast throws. A null field in the source makes its
			// __getDeepCopy call below throw NullReferenceException.
			TraceState	__source = (TraceState)obj;
			Source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__source.Source.__getDeepCopy(GlobalContext);
			Entry = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__source.Entry.__getDeepCopy(GlobalContext);
			Output = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__source.Output.__getDeepCopy(GlobalContext);
		}
		
		
		/// <summary>
		/// Both flags are ignored and the result is always false; the only effect is __init
		/// replacing the three fields.
		/// </summary>
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	traceState_Funktion = false;
			return traceState_Funktion;
		}
		
		
		public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			// The AND keeps only the low 32 bits as a non-negative long; for example, a value of
			// -1 becomes 4294967295.
			Source.SecondaryColor = (long)(__globalContext.Visuelembase.Constants2.ColorWhite & 4294967295L);
			Source.PrimaryColor = (long)(__globalContext.Visuelembase.Constants2.ColorArgbRed & 4294967295L);
			// Entry and Output get the same settings: Version 1 and both values zero.
			Entry.Version = 1;
			Entry.ValueA = 0;
			Entry.ValueB = 0;
			Output.Version = 1;
			Output.ValueA = 0;
			Output.ValueB = 0;
		}
		
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	CopyOutput(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	traceState_CopyOutput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	__INTERNAL_TEMP_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			// The result is built by calling __getDeepCopy on Output, then calling __getDeepCopy
			// again on that result; Output itself is never handed out.
			__INTERNAL_TEMP_1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) this.Output.__getDeepCopy(GlobalContext);
			traceState_CopyOutput = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __INTERNAL_TEMP_1.__getDeepCopy(GlobalContext);
			return traceState_CopyOutput;
		}
		
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme	CopySource(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme	traceState_CopySource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme	__INTERNAL_TEMP_2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			// Built the same way as CopyOutput, from Source.
			__INTERNAL_TEMP_2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) this.Source.__getDeepCopy(GlobalContext);
			traceState_CopySource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) __INTERNAL_TEMP_2.__getDeepCopy(GlobalContext);
			return traceState_CopySource;
		}
		
		
		/// <summary>
		/// Has an empty body, so calling it leaves all three fields as they are.
		/// </summary>
		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	CopyEntry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	traceState_CopyEntry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook	__INTERNAL_TEMP_3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			// Built the same way as CopyOutput, from Entry.
			__INTERNAL_TEMP_3 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) this.Entry.__getDeepCopy(GlobalContext);
			traceState_CopyEntry = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __INTERNAL_TEMP_3.__getDeepCopy(GlobalContext);
			return traceState_CopyEntry;
		}
		
	}
}
